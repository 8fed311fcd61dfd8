/*
 * Runs the game-over choice that reloads the "planet" scene. When a collider tagged "Fader" enters
 * this trigger, it plays two sounds and sets static flags so the fader locks, menu options lerp
 * back, and the edges, floor, spawners, score and timer fade, shrink or stop. It then loads the
 * scene after a 0.25 s coroutine delay. A private flag lets this happen only once per scene load.
 * Awake fills the reference fields from components on this same GameObject.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlanetGORightCollider : MonoBehaviour
{
    /// <summary>
    /// Played first; activeSound plays in the same frame right after it.
    /// </summary>
    public AudioClip inactiveSound;
    public AudioClip activeSound;
    public TextMesh menu;
    #region OBJECT BEING CALLED
    /// <summary>
    /// Filled in Awake, though the trigger code writes class-level static fields directly rather
    /// than going through these instances.
    /// </summary>
    public LeftFaderSlot leftFaderSlot;
    public RightFaderSlot rightFaderSlot;
    public Fader fader;
    public GOLeft goLeft;
    public GoRight goRight;
    public GameOverTitleText gameOverTitleText;
    public Barrier1 bar1;
    public Barrier2 bar2;
    public Barrier3 bar3;
    public Barrier4 bar4;
    public EdgeLeft edgeLeft;
    public EdgeRight edgeRight;
    public PlanetTimeAndScore planetTimeAndScore;
    public Floor floor;
    public PlanetArrowSpawner planetArrowSpawner;
    public Retry retry;
    public PlanetTimer planetTimer;
    #endregion
    #region allows planet scene to restart
    /// <summary>
    /// Set on the first Fader contact and reset only by Start, which blocks repeat sounds and
    /// repeat coroutines while the delay runs.
    /// </summary>
    private bool restartTriggered;
    public void Start (){
        restartTriggered = false;
    }
    public void OnTriggerEnter (Collider other){
        // if the fader hits the restart button
        if (other.tag == "Fader" && !restartTriggered){
            // play temporary inactive sound
            audio.PlayOneShot (inactiveSound);
            // Marks the right slot as chosen, mirroring the left collider's LeftFaderSlot writes.
            RightFaderSlot.pulse = true;
            RightFaderSlot.alphaIndex = 2;
            // game has been told to restart
            restartTriggered = true;
            // play valid sound
            audio.PlayOneShot(activeSound);
            // fade all restart objects out
            GoRight.lerpType = 2;
            GOLeft.lerpType = 2;
            GameOverTitleText.alphaType = 2;
            // don't restart immediately
            StartCoroutine(RestartDelay());
            // destroy faders
            Fader.faderLocked = true;
            // lerp all menu options back into place
            Fader.retryLerpType = 1;
            // lerp edges out
            EdgeLeft.alphaType = 2;
            // Both edges are set together, so neither stays visible while the other fades.
            EdgeRight.alphaType = 2;
            // shrink floor
            Floor.scaleType = 1;
            // destroy spawners
            PlanetArrowSpawner.spawnType = 2;
            // fade planet time and planet score out
            PlanetTimeAndScore.alphaOff = true;
            // destroy right and left fader slots
            Fader.retrySwipeActive = false;
            // lerp timer out
            PlanetTimer.lerpType = 2;
        }
    }
    /// <summary>
    /// The quarter-second wait uses scaled time, so it stalls if Time.timeScale is 0.
    /// </summary>
    public IEnumerator RestartDelay (){
        // load the planet scene
        yield return new WaitForSeconds(0.25f);
        // Reloading this scene rebuilds its objects, so their Start methods reset restartTriggered
        // and the other flags.
        Application.LoadLevel ("planet");
    }
    #endregion
    /// <summary>
    /// Runs before Start; any listed component missing from this GameObject leaves its field null.
    /// </summary>
    public void Awake (){
        leftFaderSlot = gameObject.GetComponent<LeftFaderSlot>();
        rightFaderSlot = gameObject.GetComponent<RightFaderSlot>();
        fader = gameObject.GetComponent<Fader>();
        goLeft = gameObject.GetComponent<GOLeft>();
        goRight = gameObject.GetComponent<GoRight>();
        gameOverTitleText = gameObject.GetComponent<GameOverTitleText>();
        bar1 = gameObject.GetComponent<Barrier1>();
        bar2 = gameObject.GetComponent<Barrier2>();
        bar3 = gameObject.GetComponent<Barrier3>();
        bar4 = gameObject.GetComponent<Barrier4>();
        edgeLeft = gameObject.GetComponent<EdgeLeft>();
        edgeRight = gameObject.GetComponent<EdgeRight>();
        planetTimeAndScore = gameObject.GetComponent<PlanetTimeAndScore>();
        floor = gameObject.GetComponent<Floor>();
        planetArrowSpawner = gameObject.GetComponent<PlanetArrowSpawner>();
        retry = gameObject.GetComponent<Retry>();
        planetTimer = gameObject.GetComponent<PlanetTimer>();
    }
}
