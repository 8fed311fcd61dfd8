using UnityEngine;
using System;
using System.Collections;
/// <summary>
/// Right target. It runs the same sequence as the left one on a different set of elements, then
/// reloads the "space" scene.
/// </summary>
[Serializable]
public class SpaceGORightCollider : MonoBehaviour {
 public  AudioClip inactiveSound ;
 public  AudioClip activeSound ;
 public  TextMesh menu ;
 public  LeftFaderSlot leftFaderSlot ;
 public  RightFaderSlot rightFaderSlot ;
 public  Fader fader ;
 public  GOLeft goLeft ;
 public  GoRight goRight ;
 public  GameOverTitleText gameOverTitleText ;
 public  Barrier1 bar1 ;
 public  Barrier2 bar2 ;
 public  Barrier3 bar3 ;
 public  Barrier4 bar4 ;
 public  EdgeLeft edgeLeft ;
 public  EdgeRight edgeRight ;
 public  SpaceTimeAndScore spaceTimeAndScore ;
 public  Floor floor ;
 public  SpaceArrowSpawner spaceArrowSpawner ;
 public  Retry retry ;
 public  SpaceTimer spaceTimer ;
 public  ScreenShake screenShake ;
private     bool  restartTriggered ;
 public  SpaceGORightCollider () {
}
public  virtual void  Start (){
// Reset by each scene load, so the restart can fire once per loaded scene.
restartTriggered = false;
}
public  virtual void  OnTriggerEnter ( Collider other  ){
if (other.tag == "Fader") {
// Only the fader's first entry acts; later entries, or staying inside, do nothing until the
// reload.
if (!restartTriggered) {
// Both sounds start in the same frame, one over the other.
audio.PlayOneShot(inactiveSound);
RightFaderSlot.pulse = true;
RightFaderSlot.alphaIndex = 2;
restartTriggered = true;
audio.PlayOneShot(activeSound);
GoRight.lerpType = 2;
GOLeft.lerpType = 2;
GameOverTitleText.alphaType = 2;
// The reload waits 0.25 s, so every flag below is set in this frame and the fade-outs get that
// long to run.
StartCoroutine(RestartDelay());
// These are static fields, so they reach every instance of those classes, not the referenced
// fields above.
Fader.faderLocked = true;
Fader.retryLerpType = 1;
EdgeLeft.alphaType = 2;
EdgeRight.alphaType = 2;
Floor.scaleType = 1;
SpaceArrowSpawner.spawnType = 2;
SpaceTimeAndScore.alphaOff = true;
Fader.retrySwipeActive = false;
SpaceTimer.lerpType = 2;
ScreenShake.shake = 0.3f;
}
}
}
/// <summary>
/// Reloading "space" starts the round again, and each Start there resets its own static state.
/// </summary>
public  virtual IEnumerator RestartDelay (){
yield return new WaitForSeconds(0.25f);
Application.LoadLevel("space");
}
public  virtual void  Main (){
// Every lookup is on this object's own components; a missing one leaves its field null.
leftFaderSlot = ((LeftFaderSlot)(gameObject.GetComponent(typeof(LeftFaderSlot))));
rightFaderSlot = ((RightFaderSlot)(gameObject.GetComponent(typeof(RightFaderSlot))));
fader = ((Fader)(gameObject.GetComponent(typeof(Fader))));
goLeft = ((GOLeft)(gameObject.GetComponent(typeof(GOLeft))));
goRight = ((GoRight)(gameObject.GetComponent(typeof(GoRight))));
gameOverTitleText = ((GameOverTitleText)(gameObject.GetComponent(typeof(GameOverTitleText))));
bar1 = ((Barrier1)(gameObject.GetComponent(typeof(Barrier1))));
bar2 = ((Barrier2)(gameObject.GetComponent(typeof(Barrier2))));
bar3 = ((Barrier3)(gameObject.GetComponent(typeof(Barrier3))));
bar4 = ((Barrier4)(gameObject.GetComponent(typeof(Barrier4))));
edgeLeft = ((EdgeLeft)(gameObject.GetComponent(typeof(EdgeLeft))));
edgeRight = ((EdgeRight)(gameObject.GetComponent(typeof(EdgeRight))));
spaceTimeAndScore = ((SpaceTimeAndScore)(gameObject.GetComponent(typeof(SpaceTimeAndScore))));
floor = ((Floor)(gameObject.GetComponent(typeof(Floor))));
spaceArrowSpawner = ((SpaceArrowSpawner)(gameObject.GetComponent(typeof(SpaceArrowSpawner))));
retry = ((Retry)(gameObject.GetComponent(typeof(Retry))));
spaceTimer = ((SpaceTimer)(gameObject.GetComponent(typeof(SpaceTimer))));
screenShake = ((ScreenShake)(gameObject.GetComponent(typeof(ScreenShake))));
}
}
