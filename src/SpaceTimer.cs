/*
 * Runs the bar timer, where one bar is two seconds of counting. It drives four display digits
 * through the static number fields of BarHundreds, BarTens, BarUnits and BarCounts, then saves the
 * final time and compares it with the stored best. Start zeroes the digits, and timerDelay slides
 * the display in after four seconds and starts counting a quarter second later. Setting the static
 * prefsLocked true freezes the digits and triggers one save and best-time check. The statics
 * lerpType and alphaOff drive the display's movement and visibility.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SpaceTimer : MonoBehaviour
{
    [NonSerialized]
    public static bool alphaOff;
    [NonSerialized]
    public static bool updateTimer;
    /// <summary>
    /// Once true, the digits stop advancing and the next Update saves and checks the time once.
    /// </summary>
    [NonSerialized]
    public static bool prefsLocked;
    /// <summary>
    /// 0 holds position, 1 slides in to secondPos, 2 slides out to fourthPos; arrival resets it to
    /// 0.
    /// </summary>
    [NonSerialized]
    public static int lerpType;
    public BarHundreds barHundreds;
    public BarTens barTens;
    public BarUnits barUnits;
    public BarCounts barCounts;
    public BarColon barColon;
    public ScreenShake screenShake;
    public TextMesh bestTime;
    public GameObject barHundredsSprite;
    public GameObject barTensSprite;
    public GameObject barUnitsSprite;
    public GameObject barCountsSprite;
    public GameObject barColonSprite;
    public GameObject newBest;
    private float timer;
    private float timerEnd;
    private int timerTens;
    private int timerUnits;
    private int timerCounts;
    private int timerHundreds;
    private float timerHundredsDelta;
    private float timerTensDelta;
    private float timerUnitsDelta;
    private float timerCountsDelta;
    private Vector4 firstPos;
    private Vector4 secondPos;
    private Vector4 thirdPos;
    private Vector4 fourthPos;
    /// <summary>
    /// Set by the slide out so the move to thirdPos, started once hundreds reaches 1, stops pulling
    /// the other way.
    /// </summary>
    private bool retryOn;
    /// <summary>
    /// Makes the save and best-time check run only once after each Start.
    /// </summary>
    private bool timerChecked;
    /// <summary>
    /// Fraction of a bar in steps of 0.05, from 0 to 0.95.
    /// </summary>
    private float counts;
    public TextMesh lastTime;

    public virtual void Start()
    {
        this.ClickHundreds();
        this.ClickTens();
        this.ClickUnits();
        this.ClickCounts();
        this.firstPos = new Vector4(- 17.19233f, - 0.73675f, 7);
        this.secondPos = new Vector4(- 1.2f, 0, 7);
        this.thirdPos = new Vector4(0.9f, 0.005f, 7);
        this.fourthPos = new Vector4(22, 0.93f, 7);
        this.transform.position = this.firstPos;
        SpaceTimer.lerpType = 0;
        SpaceTimer.updateTimer = false;
        SpaceTimer.prefsLocked = false;
        this.timerChecked = false;
        this.retryOn = false;
        this.StartCoroutine(this.timerDelay());
        SpaceTimer.alphaOff = false;
    }

    public virtual void Update()
    {
        // Each digit keeps its own accumulator of elapsed seconds and takes its value from it,
        // with no carry from the digit below. The periods, 2, 20, 200 and 2000 seconds, are
        // multiples of each other.
        if (SpaceTimer.updateTimer && !SpaceTimer.prefsLocked)
        {
            this.timerCountsDelta += UnityEngine.Time.deltaTime;
            // Floor of delta * 10 counts tenths of a second, and halving and truncating makes the
            // digit step every 0.2 seconds and reach 10 at 2 seconds, where ClickCounts resets it.
            // For example, 1.37 seconds gives 13 tenths, digit 6 and counts 0.65.
            this.timerCounts = ((int)(UnityEngine.Mathf.Floor(this.timerCountsDelta * 10) / 2));
            BarCounts.number = this.timerCounts;
            this.counts = UnityEngine.Mathf.Floor(this.timerCountsDelta * 10) / 20;
            if (this.timerCounts >= 10f)
            {
                this.ClickCounts();
            }

            this.timerUnitsDelta += UnityEngine.Time.deltaTime;
            // Steps every 2 seconds, one bar, and resets at 20 seconds.
            this.timerUnits = ((int)(UnityEngine.Mathf.Floor(this.timerUnitsDelta) / 2));
            BarUnits.number = this.timerUnits;
            if (this.timerUnits >= 10f)
            {
                this.ClickUnits();
            }

            this.timerTensDelta += UnityEngine.Time.deltaTime;
            // Steps every 20 seconds and resets at 200.
            this.timerTens = ((int)(UnityEngine.Mathf.Floor(this.timerTensDelta / 10) / 2));
            BarTens.number = this.timerTens;
            if (this.timerTens >= 10f)
            {
                this.ClickTens();
            }

            this.timerHundredsDelta += UnityEngine.Time.deltaTime;
            // Steps every 200 seconds and resets at 2000.
            this.timerHundreds = ((int)(UnityEngine.Mathf.Floor(this.timerHundredsDelta / 100) / 2));
            BarHundreds.number = this.timerHundreds;
            if (this.timerHundreds >= 10f)
            {
                this.ClickHundreds();
            }

            // From 200 seconds on the display eases to thirdPos, unless the slide out has begun.
            if (this.timerHundreds >= 1f)
            {
                if (!this.retryOn)
                {
                    this.transform.position = Vector4.Lerp(this.transform.position, this.thirdPos, UnityEngine.Time.deltaTime * 8);
                    if (this.transform.position == (Vector3)this.thirdPos) SpaceTimer.lerpType = 0;
                }
            }
        }

        if (SpaceTimer.prefsLocked && !this.timerChecked)
        {
            int hundreds = this.timerHundreds * 100;
            int tens = this.timerTens * 10;
            int units = this.timerUnits;
            // The sum is the elapsed seconds halved. At 68.7 seconds, tens is floor(6.87) = 6
            // halved to 3, units is floor(8.7) = 8 halved to 4, and counts is 7 tenths, 0.35,
            // which gives 34.35.
            this.timerEnd = hundreds + tens + units + this.counts;
            PlayerPrefs.SetFloat("SpaceTiltEndTime", this.timerEnd);
            // This gives, for example, "Last: 34.65 bars".
            this.lastTime.text = "Last: " + this.timerEnd + " bars";
            this.CheckTime();
            this.timerChecked = true;
        }

        if (SpaceTimer.alphaOff)
        {
            // Hides all five digit sprites in one frame and clears the flag, so it acts once per
            // setting.
            Color hundredsColor = this.barHundredsSprite.GetComponent<SpriteRenderer>().color;
            hundredsColor.a = 0;
            this.barHundredsSprite.GetComponent<SpriteRenderer>().color = hundredsColor;
            Color tensColor = this.barTensSprite.GetComponent<SpriteRenderer>().color;
            tensColor.a = 0;
            this.barTensSprite.GetComponent<SpriteRenderer>().color = tensColor;
            Color unitsColor = this.barUnitsSprite.GetComponent<SpriteRenderer>().color;
            unitsColor.a = 0;
            this.barUnitsSprite.GetComponent<SpriteRenderer>().color = unitsColor;
            Color countsColor = this.barCountsSprite.GetComponent<SpriteRenderer>().color;
            countsColor.a = 0;
            this.barCountsSprite.GetComponent<SpriteRenderer>().color = countsColor;
            Color colonColor = this.barColonSprite.GetComponent<SpriteRenderer>().color;
            colonColor.a = 0;
            this.barColonSprite.GetComponent<SpriteRenderer>().color = colonColor;
            SpaceTimer.alphaOff = false;
        }

        // These slides run after the thirdPos move in the same frame, and retryOn, set during the
        // slide out, stops that move from the next frame on.
        if (SpaceTimer.lerpType == 1)
        {
            this.transform.position = Vector4.Lerp(this.transform.position, this.secondPos, UnityEngine.Time.deltaTime * 8);
            if (this.transform.position == (Vector3)this.secondPos) SpaceTimer.lerpType = 0;
        }
        else if (SpaceTimer.lerpType == 2)
        {
            // Factor 20 against 8 for the slide in, so the display leaves faster than it arrives.
            this.transform.position = Vector4.Lerp(this.transform.position, this.fourthPos, UnityEngine.Time.deltaTime * 20);
            this.retryOn = true;
            if (this.transform.position == (Vector3)this.fourthPos) SpaceTimer.lerpType = 0;
        }
    }

    /// <summary>
    /// Each Click method zeroes one digit's accumulator, its value and its static display number;
    /// Start calls all four so the display begins at zero.
    /// </summary>
    public virtual void ClickHundreds()
    {
        this.timerHundredsDelta = 0;
        BarHundreds.number = 0;
        this.timerHundreds = 0;
    }

    public virtual void ClickTens()
    {
        this.timerTensDelta = 0;
        BarTens.number = 0;
        this.timerTens = 0;
    }

    public virtual void ClickUnits()
    {
        this.timerUnitsDelta = 0;
        BarUnits.number = 0;
        this.timerUnits = 0;
    }

    public virtual void ClickCounts()
    {
        this.timerCountsDelta = 0;
        BarCounts.number = 0;
        this.timerCounts = 0;
    }

    /// <summary>
    /// The quarter-second gap lets the display slide in before the first digit moves.
    /// </summary>
    public virtual IEnumerator timerDelay()
    {
        yield return new WaitForSeconds(4);
        SpaceTimer.lerpType = 1;
        yield return new WaitForSeconds(0.25f);
        SpaceTimer.updateTimer = true;
    }

    /// <summary>
    /// Picks the stored best for control type 1 or 2. GetFloat returns 0 for a key never set, so
    /// the first positive time becomes the best. Only a strictly greater time replaces it, and for
    /// any other control type no best is shown or saved.
    /// </summary>
    public virtual void CheckTime()
    {
        float tiltHighTime = PlayerPrefs.GetFloat("SpaceTiltHighTime");
        float touchHighTime = PlayerPrefs.GetFloat("SpaceTouchHighTime");
        int controlType = PlayerPrefs.GetInt("ControlType");
        if (controlType == 1)
        {
            this.bestTime.text = "Best: " + tiltHighTime + " bars";
            if (this.timerEnd > tiltHighTime)
            {
                PlayerPrefs.SetFloat("SpaceTiltHighTime", this.timerEnd);
                SpaceGetHighTime.setNewPrefs = true;
                this.bestTime.text = "Best: " + this.timerEnd + " bars";
                this.StartCoroutine(this.NewBest());
            }
        }
        else if (controlType == 2)
        {
            this.bestTime.text = "Best: " + touchHighTime + " bars";
            if (this.timerEnd > touchHighTime)
            {
                PlayerPrefs.SetFloat("SpaceTouchHighTime", this.timerEnd);
                SpaceGetHighTime.setNewPrefs = true;
                this.bestTime.text = "Best: " + this.timerEnd + " bars";
                this.StartCoroutine(this.NewBest());
            }
        }
    }

    /// <summary>
    /// Because of the two-second wait, the prefab appears where the display has moved to by then,
    /// not where it was when the best was set.
    /// </summary>
    public virtual IEnumerator NewBest()
    {
        yield return new WaitForSeconds(2);
        Instantiate(this.newBest, this.transform.position, Quaternion.identity);
        ScreenShake.shake = 0.5f;
    }

    /// <summary>
    /// Fills the component fields from this same GameObject, replacing any inspector assignment; a
    /// component the GameObject lacks gives null.
    /// </summary>
    public virtual void Main()
    {
        this.barHundreds = (BarHundreds)this.gameObject.GetComponent(typeof(BarHundreds));
        this.barTens = (BarTens)this.gameObject.GetComponent(typeof(BarTens));
        this.barUnits = (BarUnits)this.gameObject.GetComponent(typeof(BarUnits));
        this.barCounts = (BarCounts)this.gameObject.GetComponent(typeof(BarCounts));
        this.barColon = (BarColon)this.gameObject.GetComponent(typeof(BarColon));
        this.screenShake = (ScreenShake)this.gameObject.GetComponent(typeof(ScreenShake));
    }
}
