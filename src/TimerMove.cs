/*
 * Runs an on-screen counter that slides into view. Start zeroes the digits, places the object off
 * to the left and starts timerDelay, which begins the slide after 18.5 seconds and enables
 * counting half a second later. While counting, Update turns three running totals into digits for
 * BarCounts, BarUnits and BarTens, and restarts a total through its Click method when its digit
 * reaches 10.
 */
using UnityEngine;
using System.Collections;

public class TimerMove : MonoBehaviour
{
    public BarTens barTens;
    public BarUnits barUnits;
    public BarCounts barCounts;
    public static bool updateTimer;

    private float timer;
    private float timerEnd;
    private int timerTens;
    private int timerUnits;
    private int timerCounts;
    private float timerTensDelta;
    private float timerUnitsDelta;
    private float timerCountsDelta;
    private Vector4 startPos;
    private Vector4 endPos;
    private bool lerpMove;
    public static bool prefsLocked;

    void Main()
    {
        barTens = GetComponent<BarTens>();
        barUnits = GetComponent<BarUnits>();
        barCounts = GetComponent<BarCounts>();
    }

    // Use this for initialization
    void Start()
    {                
        ClickTens();
        ClickUnits();
        ClickCounts();
        startPos = new Vector4(-17.19233f, -0.73675f, 7);
        endPos = new Vector4(-1.2f, 0, 7);

        transform.position = startPos;
        lerpMove = false;
        updateTimer = false;
        prefsLocked = false;
        
        StartCoroutine(timerDelay());
    }

    // Update is called once per frame
    void Update()
    {
        if (updateTimer == true) {
            timer += Time.deltaTime;
            timerEnd = (Mathf.Floor(timer * 5)) / 10;
            
            timerCountsDelta += Time.deltaTime;
            // Halving after flooring makes this digit step every 0.2 s. At 0.35 s, floor(3.5) = 3,
            // halved to 1.5 and cast to 1. The digit reaches 10 at 2 s, and ClickCounts restarts
            // it.
            timerCounts = (int)(Mathf.Floor(timerCountsDelta * 10)/2);
            BarCounts.number = timerCounts;
            if (timerCounts >= 10) {
                ClickCounts();
            }
            
            timerUnitsDelta += Time.deltaTime;
            // This digit steps every 2 s and reaches 10 at 20 s, while tens step every 20 s. Each
            // digit therefore rolls over as the one above it advances.
            timerUnits = (int)(Mathf.Floor(timerUnitsDelta)/2);
            BarUnits.number = timerUnits;
            if (timerUnits >= 10) {
                ClickUnits();
            }

            timerTensDelta += Time.deltaTime;
            timerTens = (int)(Mathf.Floor(timerTensDelta/10)/2);
            BarTens.number = timerTens;
            if (timerTens >= 10) {
                ClickTens();
            }
        }

        if (lerpMove == true) {
            transform.position = Vector4.Lerp(transform.position, endPos, Time.deltaTime * 8);

            // Unity's Vector3 equality is approximate, so the slide ends once it is within a tiny
            // distance of endPos.
            if (transform.position == (Vector3)endPos) {
                lerpMove = false;
            }
        }
    }

    public void ClickTens() 
    {
        timerTensDelta = 0;
        BarTens.number = 0;
        timerUnits = 0;
    }
    public void ClickUnits() 
    {
        timerUnitsDelta = 0;
        BarUnits.number = 0;
        timerUnits = 0;
    }
    public void ClickCounts() 
    {
        timerCountsDelta = 0;
        BarCounts.number = 0;
        timerCounts = 0;
    }

    IEnumerator timerDelay()
    {
        yield return new WaitForSeconds (18.5f);
        lerpMove = true;
        yield return new WaitForSeconds (0.5f);
        updateTimer = true;
    }
}
