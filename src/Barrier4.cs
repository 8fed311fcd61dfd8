/*
 * Runs one barrier in a column, driven by public static command fields that code outside the class
 * writes and Update reads each frame, clearing each one-shot command once used. stateChange picks
 * one of four states, and ChangeState swaps the material by materialNumber, sets the z scale,
 * plays a sound and turns NearMiss4 and PlanetNearMiss4 nearActive on only for the active state.
 * animPosition picks a target column, movementType moves toward it, and delayIsOn pauses that
 * movement for yieldTime through delayTime. While active, touching a collider tagged Fader spawns
 * end effects and raises the game-over flags on the event handlers, once per barrier.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Barrier4 : MonoBehaviour {
    public GameEventHandler gameEventHandler;
    public SpaceEventHandler spaceEventHandler;
    public PlanetEventHandler planetEventHandler;
    public TutorialEventHandler2 tutorialEventHandler2;
    public NearMiss4 nearMiss4;
    public PlanetNearMiss4 planetNearMiss4;
    public GameObject flashActive;
    public GameObject barrierEndFlash1;
    public GameObject barrierEndFlash2;
    public GameObject barrierEndFlash3;
    public GameObject endBarrier1;
    public GameObject endBarrier2;
    public GameObject GameOverText;
    /// <summary>
    /// Holds the current state code, 1 to 4 as in the four fields below; the trigger handlers read
    /// it to tell whether the barrier is active.
    /// </summary>
    int state;
    int stateIdle = 1;
    int stateInactive = 2;
    int stateActive = 3;
    int stateBackIdle = 4;
    static public int lerpType;
    static public int alphaType;
    bool movementIsOn;
    /// <summary>
    /// Step factor for movementType moves. With Lerp (1) each frame covers deltaTime·10 of the
    /// remaining gap, about a sixth at 60 fps; with MoveTowards (2) it is a fixed 10 units a
    /// second, so a move from x 7.875 to -7.875 takes about 1.6 s.
    /// </summary>
    public static float speedMultiplier = 10;
    /// <summary>
    /// Selects the material set and end prefabs: 1 uses the first set, while 2 and 3 both use the
    /// second materials and endBarrier2 and differ only in the end flash. Any other value leaves
    /// the material as it is and spawns no end prefabs.
    /// </summary>
    static public int materialNumber;
    /// <summary>
    /// 1 eases with Lerp and 2 moves at constant speed; either clears itself on arrival, and 0
    /// leaves the barrier where it is.
    /// </summary>
    static public int movementType;
    Vector2 endPos;
    static public int animPosition;
    float height;
    bool pulseOne;
    /// <summary>
    /// One-shot state command: 1 idle, 2 inactive, 3 active, 4 back to idle; 0 means no command.
    /// </summary>
    static public int stateChange;
    static public bool delayIsOn;
    static public float yieldTime;
    /// <summary>
    /// Latches for the end sequence: both trigger handlers set both, so the effects and flags fire
    /// at most once per barrier, and nothing in this class clears them.
    /// </summary>
    bool enterOff;
    bool stayOff;
    static public bool triggerOff;
    /// <summary>
    /// Set once the alpha fade reaches 0, which ends the fade; Start clears it, so a new round can
    /// fade again.
    /// </summary>
    bool constantAlphaOff;
    Vector3 firstPos;
    Vector3 secondPos;
    public Material idleMaterial;
    public Material inactiveMaterial;
    public Material activeMaterial;
    public Material inactiveMaterial2;
    public Material activeMaterial2;
    public AudioClip soundInactive;
    public AudioClip soundActive;
    /// <summary>
    /// Waits off screen at y -8 until lerpType 1 slides it in to its column, x 7.875.
    /// </summary>
    public virtual void Start () {
        firstPos = new Vector3(7.875f, -8, 0);
        secondPos = new Vector3(7.875f, 0, 0);
        transform.position = firstPos;
        // The commands are static and outlive a scene load, so a new round starts with none.
        lerpType = 0;
        alphaType = 0;
        stateChange = 0;
        animPosition = 0;
        movementType = 0;
        delayIsOn = false;
        yieldTime = 0.5f;
        constantAlphaOff = false;
        ChangeState(stateIdle);
    }

    /// <summary>
    /// Carries out the handler's commands: each one-shot command is cleared once read.
    /// </summary>
    public virtual void Update () {
        // Clearing the flag right after starting keeps it to one coroutine per request. If
        // requests overlap, each coroutine runs on, and the first to end turns movement back on.
        if (delayIsOn) {
            StartCoroutine(delayTime());
            delayIsOn = false;
        }

        // Each case clears the command before acting, so ChangeState runs once per request rather
        // than every frame.
        switch (stateChange) {
        case 1:
            stateChange = 0;
            ChangeState(stateIdle);
            break;
        case 2:
            stateChange = 0;
            ChangeState(stateInactive);
            // The pulse: scale y drops from 3 by 0.2 a frame, then snaps to 2.
            height = 3;
            pulseOne = true;
            break;
        case 3:
            stateChange = 0;
            ChangeState(stateActive);
            break;
        case 4:
            stateChange = 0;
            ChangeState(stateBackIdle);
            break;
        }

        // The columns that a move can end in.
        switch (animPosition) {
        // endPos keeps the last column chosen until a new one arrives, and its y and z are always
        // 0.
        case 1:
            animPosition = 0;
            endPos = new Vector2(-7.875f, 0);
            break;
        case 2:
            animPosition = 0;
            endPos = new Vector2(-2.675f, 0);
            break;
        case 3:
            animPosition = 0;
            endPos = new Vector2(2.675f, 0);
            break;
        case 4:
            animPosition = 0;
            endPos = new Vector2(6.875f, 0);
            break;
        case 5:
            animPosition = 0;
            endPos = new Vector2(7.875f, 0);
            break;
        }

        // Nothing moves until delayTime has run once after a delayIsOn.
        if (movementIsOn) {
            switch (movementType) {
            case 1:
                // Assigning a Vector2 sets z to 0. Unity's Vector3 == is approximate, so the ease
                // counts as arrived once within about 1e-5 of endPos, and the check below then
                // ends it.
                transform.position = Vector2.Lerp(transform.position, endPos, Time.deltaTime * speedMultiplier);
                if (transform.position == (Vector3)endPos)
                    movementType = 0;
                break;
            case 2:
                transform.position = Vector2.MoveTowards(transform.position, endPos, Time.deltaTime * speedMultiplier);
                if (transform.position == (Vector3)endPos)
                    movementType = 0;
                break;
            }
        }

        // The shrink uses no deltaTime, so it lasts a fixed number of frames: 3, 2.8, 2.6, 2.4,
        // 2.2, then about 2.0, after which the snap sets exactly 2.
        if (pulseOne) {
            transform.localScale = new Vector3(transform.localScale.x, height, transform.localScale.z);
            height = height - 0.2f;
            if (height < 2.0f) {
                transform.localScale = new Vector3(transform.localScale.x, 2.0f, transform.localScale.z);
                pulseOne = false;
            }
        }

        // lerpType 1 slides in from off screen to the column, 2 slides back out.
        if (lerpType == 1) {
            // The speed here is fixed at deltaTime·10 and does not use speedMultiplier.
            transform.position = Vector3.Lerp(transform.position, secondPos, Time.deltaTime * 10);
            if (transform.position == secondPos)
                lerpType = 0;
        } else if (lerpType == 2) {
            transform.position = Vector3.Lerp(transform.position, firstPos, Time.deltaTime * 10);
            if (transform.position == firstPos)
                lerpType = 0;
        }

        // alphaType 1 fades the barrier out once, at 5 a second.
        if (alphaType == 1 && !constantAlphaOff) {
            // Alpha is clamped to 0..1, so the exact check on 0 is reached; at 60 fps each frame
            // removes about 0.083, so full alpha is gone in about 12 frames.
            Color color = renderer.material.color;
            color.a = Mathf.Clamp(color.a - Time.deltaTime * 5, 0, 1);
            renderer.material.color = color;
            if (color.a == 0)
                constantAlphaOff = true;
        }
    }

    /// <summary>
    /// Turns movementIsOn off, waits yieldTime seconds as read when the coroutine starts, then
    /// turns it back on; Update's movement block is its only reader.
    /// </summary>
    public IEnumerator delayTime() {
        movementIsOn = false;
        yield return new WaitForSeconds(yieldTime);
        movementIsOn = true;
    }
    /// <summary>
    /// Records the state first, then applies its look: idle, inactive and back-idle set z scale 0.5
    /// and clear nearActive on both near-miss scripts, while active ends at 0.75 and sets it. The
    /// state is kept even when active's visuals are skipped, so the trigger handlers still treat
    /// the barrier as active.
    /// </summary>
    public void ChangeState(int newState) {
        state = newState;
        Vector3 scale;
        if (state == stateIdle) {
            renderer.material = idleMaterial;
            scale = transform.localScale;
            scale.z = 0.5f;
            transform.localScale = scale;
            NearMiss4.nearActive = false;
            PlanetNearMiss4.nearActive = false;
        }
        // Active visuals, flash, sound and nearActive run only while at least one of the four
        // event handlers reports gameActive.
        if (state == stateActive) if (GameEventHandler.gameActive || SpaceEventHandler.gameActive || TutorialEventHandler2.gameActive || PlanetEventHandler.gameActive) {
            switch (materialNumber) {
                case 1:
                    renderer.material = activeMaterial;
                    scale = transform.localScale;
                    scale.z = 0.5f;
                    transform.localScale = scale;
                    break;
                case 2:
                    renderer.material = activeMaterial2;
                    scale = transform.localScale;
                    scale.z = 0.5f;
                    transform.localScale = scale;
                    break;
                case 3:
                    renderer.material = activeMaterial2;
                    scale = transform.localScale;
                    scale.z = 0.5f;
                    transform.localScale = scale;
                    break;
            }
            GameObject activeFlash = Instantiate(flashActive, transform.position, transform.rotation) as GameObject;
            audio.PlayOneShot(soundActive);
            // This 0.75 overrides the 0.5 set in the switch above, so an active barrier ends with
            // z scale 0.75.
            scale = transform.localScale;
            scale.z = 0.75f;
            transform.localScale = scale;
            NearMiss4.nearActive = true;
            PlanetNearMiss4.nearActive = true;
        }
        // Inactive picks its material by materialNumber as active does; with any value outside
        // 1..3 it keeps the current material but still plays the sound.
        if (state == stateInactive) {
            switch (materialNumber) {
                case 1:
                    renderer.material = inactiveMaterial;
                    break;
                case 2:
                    renderer.material = inactiveMaterial2;
                    break;
                case 3:
                    renderer.material = inactiveMaterial2;
                    break;
            }
            scale = transform.localScale;
            scale.z = 0.5f;
            transform.localScale = scale;
            audio.PlayOneShot(soundInactive);
            NearMiss4.nearActive = false;
            PlanetNearMiss4.nearActive = false;
        }
        // Same as idle, except that it also plays the inactive sound.
        if (state == stateBackIdle) {
            renderer.material = idleMaterial;
            audio.PlayOneShot(soundInactive);
            scale = transform.localScale;
            scale.z = 0.5f;
            transform.localScale = scale;
            NearMiss4.nearActive = false;
            PlanetNearMiss4.nearActive = false;
        }
    }
    /// <summary>
    /// Ends the run when a Fader-tagged collider enters an active barrier. It spawns the end flash
    /// and end barrier for materialNumber at the barrier's position, sets gameOverOn on the game,
    /// space and planet handlers and passType 1 on the tutorial handler, then latches both flags so
    /// neither trigger handler repeats it.
    /// </summary>
    public void OnTriggerEnter(Collider other) {
        if (other.tag == "Fader") {
            if (state == stateActive) {
                if (enterOff == false) {
                    switch (materialNumber) {
                        case 1:
                            Instantiate(barrierEndFlash1, transform.position, Quaternion.identity);
                            Instantiate(endBarrier1, transform.position, Quaternion.identity);
                            break;
                        case 2:
                            Instantiate(barrierEndFlash2, transform.position, Quaternion.identity);
                            Instantiate(endBarrier2, transform.position, Quaternion.identity);
                            break;
                        case 3:
                            Instantiate(barrierEndFlash3, transform.position, Quaternion.identity);
                            Instantiate(endBarrier2, transform.position, Quaternion.identity);
                            break;
                    }
                    GameEventHandler.gameOverOn = true;
                    SpaceEventHandler.gameOverOn = true;
                    PlanetEventHandler.gameOverOn = true;
                    TutorialEventHandler2.passType = 1;
                    stayOff = true;
                    enterOff = true;
                }
            }
        }
    }
    /// <summary>
    /// Covers a barrier that turns active while the Fader is already inside, since OnTriggerEnter
    /// does not fire again then. It sets the same flags as OnTriggerEnter, so it fires once.
    /// </summary>
    public void OnTriggerStay(Collider other) {
        if (other.tag == "Fader") {
            if (state == stateActive) {
                if (stayOff == false) {
                    switch (materialNumber) {
                        case 1:
                            Instantiate(barrierEndFlash1, transform.position, Quaternion.identity);
                            Instantiate(endBarrier1, transform.position, Quaternion.identity);
                            break;
                        case 2:
                            Instantiate(barrierEndFlash2, transform.position, Quaternion.identity);
                            Instantiate(endBarrier2, transform.position, Quaternion.identity);
                            break;
                        case 3:
                            Instantiate(barrierEndFlash3, transform.position, Quaternion.identity);
                            Instantiate(endBarrier2, transform.position, Quaternion.identity);
                            break;
                    }
                    GameEventHandler.gameOverOn = true;
                    SpaceEventHandler.gameOverOn = true;
                    PlanetEventHandler.gameOverOn = true;
                    TutorialEventHandler2.passType = 1;
                    stayOff = true;
                    enterOff = true;
                }
            }
        }
    }
    /// <summary>
    /// Looks up the six handler and near-miss components on this same GameObject; a component that
    /// isn't attached leaves its field null.
    /// </summary>
    public void Main() {
        gameEventHandler = (GameEventHandler)gameObject.GetComponent(typeof(GameEventHandler));
        spaceEventHandler = (SpaceEventHandler)gameObject.GetComponent(typeof(SpaceEventHandler));
        planetEventHandler = (PlanetEventHandler)gameObject.GetComponent(typeof(PlanetEventHandler));
        tutorialEventHandler2 = (TutorialEventHandler2)gameObject.GetComponent(typeof(TutorialEventHandler2));
        nearMiss4 = (NearMiss4)gameObject.GetComponent(typeof(NearMiss4));
        planetNearMiss4 = (PlanetNearMiss4)gameObject.GetComponent(typeof(PlanetNearMiss4));
    }
}
