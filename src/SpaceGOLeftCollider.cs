using UnityEngine;
using System;
using System.Collections;
/// <summary>
/// Left target. When the fader enters, it sets the screen's elements to their closing states and
/// loads the "start" scene after 0.25 s.
/// </summary>
[Serializable]
public class SpaceGOLeftCollider : MonoBehaviour {
 public  AudioClip inactiveSound ;
 public  AudioClip activeSound ;
 public  TextMesh retry ;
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
 public  Edges edges ;
 public  SpaceTimeAndScore spaceTimeAndScore ;
 public  SpaceArrowSpawner spaceArrowSpawner ;
 public  Menu menu ;
 public  SpectrumBlockSpace spectrumBlockSpace ;
 public  SpaceTimer spaceTimer ;
 public  ScreenShake screenShake ;
 public  SpaceTranslucent spaceTranslucent ;
private     bool  restartTriggered ;
 public  SpaceGOLeftCollider () {
}
public  virtual void  Start (){
restartTriggered = false;
}
public  virtual void  OnTriggerEnter ( Collider other  ){
if (other.tag == "Fader") {
// restartTriggered stops later entries from repeating the sounds, the state changes and a second
// scene load during the delay. Only Start clears it.
if (!restartTriggered) {
// PlayOneShot does not cut earlier shots, so both clips play together.
audio.PlayOneShot(inactiveSound);
LeftFaderSlot.pulse = true;
LeftFaderSlot.alphaIndex = 2;
restartTriggered = true;
audio.PlayOneShot(activeSound);
GOLeft.lerpType = 2;
GoRight.lerpType = 2;
GameOverTitleText.alphaType = 2;
// The coroutine waits 0.25 s, so the flags set after this call still take effect this frame,
// before the level loads.
StartCoroutine(RestartDelay());
Fader.faderLocked = true;
SpaceTimeAndScore.alphaOff = true;
Fader.retrySwipeActive = false;
SpectrumBlockSpace.colorLerpType = 2;
SpaceTimer.lerpType = 2;
SpaceArrowSpawner.spawnType = 2;
ScreenShake.shake = 0.3f;
SpaceTranslucent.alphaOff = true;
}
}
}
public  virtual IEnumerator RestartDelay (){
yield return new WaitForSeconds(0.25f);
Application.LoadLevel("start");
}
/// <summary>
/// Looks up each component on this same GameObject. Any component not found there yields null and
/// overwrites a reference set in the Inspector.
/// </summary>
public  virtual void  Main (){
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
edges = ((Edges)(gameObject.GetComponent(typeof(Edges))));
spaceTimeAndScore = ((SpaceTimeAndScore)(gameObject.GetComponent(typeof(SpaceTimeAndScore))));
spaceArrowSpawner = ((SpaceArrowSpawner)(gameObject.GetComponent(typeof(SpaceArrowSpawner))));
menu = ((Menu)(gameObject.GetComponent(typeof(Menu))));
spectrumBlockSpace = ((SpectrumBlockSpace)(gameObject.GetComponent(typeof(SpectrumBlockSpace))));
spaceTimer = ((SpaceTimer)(gameObject.GetComponent(typeof(SpaceTimer))));
screenShake = ((ScreenShake)(gameObject.GetComponent(typeof(ScreenShake))));
spaceTranslucent = ((SpaceTranslucent)(gameObject.GetComponent(typeof(SpaceTranslucent))));
}
}
