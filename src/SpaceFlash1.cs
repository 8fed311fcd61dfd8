using UnityEngine;
using System;
using System.Collections;
/// <summary>
/// Panel that starts hidden, jumps to full alpha whenever flashIsCalled is set, then fades out.
/// </summary>
[Serializable]
public class SpaceFlash1 : MonoBehaviour {
[NonSerialized]
public static bool  flashIsCalled;
 public  SpaceFlash1 () {
}
 static SpaceFlash1 () {
flashIsCalled = false;
}
public  virtual void  Start (){
Color  flashColor = renderer.material.color;
 flashColor.a = 0;
renderer.material.color = flashColor;
}
public  virtual void  Update (){
Color  flashColor = renderer.material.color;
 // Alpha falls 1.5 per second with no lower bound. From 1 it reaches 0 after about 0.67 s and
 // keeps going negative until flashTrigger sets it back to 1.
 flashColor.a = flashColor.a - ((Time.deltaTime) * 1.5f);
renderer.material.color = flashColor;
// The fade runs before the trigger, so on the frame a flash is requested the panel shows full
// alpha. Clearing the static flag here means one request is used up by whichever instance updates
// first.
if (flashIsCalled) {
flashTrigger();
flashIsCalled = false;
}
}
public  virtual void  flashTrigger (){
Color  flashColor = renderer.material.color;
 flashColor.a = 1;
renderer.material.color = flashColor;
}
public  virtual void  Main (){
}
}
/// <summary>
/// Same as SpaceFlash1, with its own flag so this panel flashes on its own.
/// </summary>
[Serializable]
public class SpaceFlash2 : MonoBehaviour {
[NonSerialized]
public static bool  flashIsCalled;
 public  SpaceFlash2 () {
}
 static SpaceFlash2 () {
flashIsCalled = false;
}
public  virtual void  Start (){
Color  flashColor = renderer.material.color;
 flashColor.a = 0;
renderer.material.color = flashColor;
}
public  virtual void  Update (){
Color  flashColor = renderer.material.color;
 flashColor.a = flashColor.a - ((Time.deltaTime) * 1.5f);
renderer.material.color = flashColor;
if (flashIsCalled) {
flashTrigger();
flashIsCalled = false;
}
}
public  virtual void  flashTrigger (){
Color  flashColor = renderer.material.color;
 flashColor.a = 1;
renderer.material.color = flashColor;
}
public  virtual void  Main (){
}
}
/// <summary>
/// Same as SpaceFlash1, with its own flag.
/// </summary>
[Serializable]
public class SpaceFlash3 : MonoBehaviour {
[NonSerialized]
public static bool  flashIsCalled;
 public  SpaceFlash3 () {
}
 static SpaceFlash3 () {
flashIsCalled = false;
}
public  virtual void  Start (){
Color  flashColor = renderer.material.color;
 flashColor.a = 0;
renderer.material.color = flashColor;
}
public  virtual void  Update (){
Color  flashColor = renderer.material.color;
 flashColor.a = flashColor.a - ((Time.deltaTime) * 1.5f);
renderer.material.color = flashColor;
if (flashIsCalled) {
flashTrigger();
flashIsCalled = false;
}
}
public  virtual void  flashTrigger (){
Color  flashColor = renderer.material.color;
 flashColor.a = 1;
renderer.material.color = flashColor;
}
public  virtual void  Main (){
}
}
/// <summary>
/// Same as SpaceFlash1, with its own flag.
/// </summary>
[Serializable]
public class SpaceFlash4 : MonoBehaviour {
[NonSerialized]
public static bool  flashIsCalled;
 public  SpaceFlash4 () {
}
 static SpaceFlash4 () {
flashIsCalled = false;
}
public  virtual void  Start (){
Color  flashColor = renderer.material.color;
 flashColor.a = 0;
renderer.material.color = flashColor;
}
public  virtual void  Update (){
Color  flashColor = renderer.material.color;
 flashColor.a = flashColor.a - ((Time.deltaTime) * 1.5f);
renderer.material.color = flashColor;
if (flashIsCalled) {
flashTrigger();
flashIsCalled = false;
}
}
public  virtual void  flashTrigger (){
Color  flashColor = renderer.material.color;
 flashColor.a = 1;
renderer.material.color = flashColor;
}
public  virtual void  Main (){
}
}
/// <summary>
/// Same as SpaceFlash1, with its own flag.
/// </summary>
[Serializable]
public class SpaceFlash5 : MonoBehaviour {
[NonSerialized]
public static bool  flashIsCalled;
 public  SpaceFlash5 () {
}
 static SpaceFlash5 () {
flashIsCalled = false;
}
public  virtual void  Start (){
Color  flashColor = renderer.material.color;
 flashColor.a = 0;
renderer.material.color = flashColor;
}
public  virtual void  Update (){
Color  flashColor = renderer.material.color;
 flashColor.a = flashColor.a - ((Time.deltaTime) * 1.5f);
renderer.material.color = flashColor;
if (flashIsCalled) {
flashTrigger();
flashIsCalled = false;
}
}
public  virtual void  flashTrigger (){
Color  flashColor = renderer.material.color;
 flashColor.a = 1;
renderer.material.color = flashColor;
}
public  virtual void  Main (){
}
}
/// <summary>
/// Same as SpaceFlash1, with its own flag.
/// </summary>
[Serializable]
public class SpaceFlash6 : MonoBehaviour {
[NonSerialized]
public static bool  flashIsCalled;
 public  SpaceFlash6 () {
}
 static SpaceFlash6 () {
flashIsCalled = false;
}
public  virtual void  Start (){
Color  flashColor = renderer.material.color;
 flashColor.a = 0;
renderer.material.color = flashColor;
}
public  virtual void  Update (){
Color  flashColor = renderer.material.color;
 flashColor.a = flashColor.a - ((Time.deltaTime) * 1.5f);
renderer.material.color = flashColor;
if (flashIsCalled) {
flashTrigger();
flashIsCalled = false;
}
}
public  virtual void  flashTrigger (){
Color  flashColor = renderer.material.color;
 flashColor.a = 1;
renderer.material.color = flashColor;
}
public  virtual void  Main (){
}
}
/// <summary>
/// Same as SpaceFlash1, with its own flag.
/// </summary>
[Serializable]
public class SpaceFlash7 : MonoBehaviour {
[NonSerialized]
public static bool  flashIsCalled;
 public  SpaceFlash7 () {
}
 static SpaceFlash7 () {
flashIsCalled = false;
}
public  virtual void  Start (){
Color  flashColor = renderer.material.color;
 flashColor.a = 0;
renderer.material.color = flashColor;
}
public  virtual void  Update (){
Color  flashColor = renderer.material.color;
 flashColor.a = flashColor.a - ((Time.deltaTime) * 1.5f);
renderer.material.color = flashColor;
if (flashIsCalled) {
flashTrigger();
flashIsCalled = false;
}
}
public  virtual void  flashTrigger (){
Color  flashColor = renderer.material.color;
 flashColor.a = 1;
renderer.material.color = flashColor;
}
public  virtual void  Main (){
}
}
/// <summary>
/// Same as SpaceFlash1, with its own flag.
/// </summary>
[Serializable]
public class SpaceFlash8 : MonoBehaviour {
[NonSerialized]
public static bool  flashIsCalled;
 public  SpaceFlash8 () {
}
 static SpaceFlash8 () {
flashIsCalled = false;
}
public  virtual void  Start (){
Color  flashColor = renderer.material.color;
 flashColor.a = 0;
renderer.material.color = flashColor;
}
public  virtual void  Update (){
Color  flashColor = renderer.material.color;
 flashColor.a = flashColor.a - ((Time.deltaTime) * 1.5f);
renderer.material.color = flashColor;
if (flashIsCalled) {
flashTrigger();
flashIsCalled = false;
}
}
public  virtual void  flashTrigger (){
Color  flashColor = renderer.material.color;
 flashColor.a = 1;
renderer.material.color = flashColor;
}
public  virtual void  Main (){
}
}
/// <summary>
/// Same as SpaceFlash1, with its own flag.
/// </summary>
[Serializable]
public class SpaceFlash9 : MonoBehaviour {
[NonSerialized]
public static bool  flashIsCalled;
 public  SpaceFlash9 () {
}
 static SpaceFlash9 () {
flashIsCalled = false;
}
public  virtual void  Start (){
Color  flashColor = renderer.material.color;
 flashColor.a = 0;
renderer.material.color = flashColor;
}
public  virtual void  Update (){
Color  flashColor = renderer.material.color;
 flashColor.a = flashColor.a - ((Time.deltaTime) * 1.5f);
renderer.material.color = flashColor;
if (flashIsCalled) {
flashTrigger();
flashIsCalled = false;
}
}
public  virtual void  flashTrigger (){
Color  flashColor = renderer.material.color;
 flashColor.a = 1;
renderer.material.color = flashColor;
}
public  virtual void  Main (){
}
}
/// <summary>
/// Barrier that appears at full alpha, stretches vertically, fades, and is destroyed 1 s after
/// Flash.
/// </summary>
[Serializable]
public class SpaceFlashBarrier : MonoBehaviour {
private 
float  height;
public  SpaceFlashBarrier () {
}
public  virtual void  Start (){
height = 2;
Flash();
}
public  virtual void  Update (){
Color  barrierColor = renderer.material.color;
 // Fading at 2 per second, alpha reaches 0 after 0.5 s, half the time before destruction.
 barrierColor.a = barrierColor.a - ((Time.deltaTime) * 2);
renderer.material.color = barrierColor;
// Growth is per frame, not per second. Scale is applied before the step, so heights 2, 2.3, ...
// 5.9 show over about 14 frames, and growth stops once height passes 6.
if (height < 6) {
transform.localScale = new Vector3(0.25f,height,0.5f);
height = height + 0.3f;
}
}
public  virtual void  Flash (){
Color  flashColor = renderer.material.color;
 flashColor.a = 1;
renderer.material.color = flashColor;
UnityEngine.Object.Destroy(gameObject, 1);
}
public  virtual void  Main (){
}
}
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
restartTriggered = false;
}
public  virtual void  OnTriggerEnter ( Collider other  ){
if (other.tag == "Fader") {
if (!restartTriggered) {
audio.PlayOneShot(inactiveSound);
RightFaderSlot.pulse = true;
RightFaderSlot.alphaIndex = 2;
restartTriggered = true;
audio.PlayOneShot(activeSound);
GoRight.lerpType = 2;
GOLeft.lerpType = 2;
GameOverTitleText.alphaType = 2;
StartCoroutine(RestartDelay());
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
public  virtual IEnumerator RestartDelay (){
yield return new WaitForSeconds(0.25f);
Application.LoadLevel("space");
}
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
/// <summary>
/// Shows the best bar count for the current control type: ControlType 1 reads SpaceTiltHighTime,
/// and 2 reads SpaceTouchHighTime.
/// </summary>
[Serializable]
public class SpaceGetHighTime : MonoBehaviour {
[NonSerialized]
public static bool  setNewPrefs;
 public  TextMesh timeText ;
 public  SpaceGetHighTime () {
}
public  virtual void  Start (){
timeText = ((TextMesh)(GetComponent("TextMesh")));
SetNewPrefs();
}
public  virtual void  Update (){
// SpaceGetTime sets this when a best is beaten; the text refreshes on the next frame.
if (setNewPrefs) {
SetNewPrefs();
setNewPrefs = false;
}
}
public  virtual void  SetNewPrefs (){
// Missing keys read as 0, so a first run shows "0 bars". A ControlType other than 1 or 2 leaves
// the text unchanged.
float  spaceTiltHighTime = PlayerPrefs.GetFloat("SpaceTiltHighTime");
float  spaceTouchHighTime = PlayerPrefs.GetFloat("SpaceTouchHighTime");
int  spaceControlType = PlayerPrefs.GetInt("ControlType");
switch (spaceControlType) {
case  1 : 
// Singular only for exactly 1; any other value, including 0, gets "bars".
if (spaceTiltHighTime == 1) {
timeText.text = spaceTiltHighTime + " bar";
}
else {
timeText.text = spaceTiltHighTime + " bars";
}
break;
case  2 : 
if (spaceTouchHighTime == 1) {
timeText.text = spaceTouchHighTime + " bar";
}
else {
timeText.text = spaceTouchHighTime + " bars";
}
break;
}
}
public  virtual void  Main (){
}
}
/// <summary>
/// When getTime is set, shows the run's bar count and stores it as the best for the current control
/// type if it beats the stored value.
/// </summary>
[Serializable]
public class SpaceGetTime : MonoBehaviour {
 public  SpaceGetHighTime spaceGetHighTime ;
[NonSerialized]
public static bool  getTime;
 public  TextMesh timerText ;
 public  SpaceGetTime () {
}
public  virtual void  Start (){
timerText = ((TextMesh)(GetComponent("TextMesh")));
// Static flags keep their value across scene loads, so this is reset here.
getTime = false;
}
public  virtual void  Update (){
if (getTime) {
GetPrefs();
getTime = false;
}
}
public  virtual void  GetPrefs (){
float  endtime = PlayerPrefs.GetFloat("SpaceTiltEndTime");
float  spaceTiltHighTime = PlayerPrefs.GetFloat("SpaceTiltHighTime");
float  spaceTouchHighTime = PlayerPrefs.GetFloat("SpaceTouchHighTime");
int  spaceControlType = PlayerPrefs.GetInt("ControlType");
switch (spaceControlType) {
case  1 : 
if (endtime == 1) {
timerText.text = endtime + " bar";
// Strictly greater, so equalling the best leaves the stored value alone and requests no refresh.
if (endtime > spaceTiltHighTime) {
PlayerPrefs.SetFloat("SpaceTiltHighTime", endtime);
SpaceGetHighTime.setNewPrefs = true;
}
}
else {
timerText.text = endtime + " bars";
if (endtime > spaceTiltHighTime) {
PlayerPrefs.SetFloat("SpaceTiltHighTime", endtime);
SpaceGetHighTime.setNewPrefs = true;
}
}
break;
case  2 : 
if (endtime == 1) {
timerText.text = endtime + " bar";
if (endtime > spaceTouchHighTime) {
PlayerPrefs.SetFloat("SpaceTouchHighTime", endtime);
SpaceGetHighTime.setNewPrefs = true;
}
}
else {
timerText.text = endtime + " bars";
if (endtime > spaceTouchHighTime) {
PlayerPrefs.SetFloat("SpaceTouchHighTime", endtime);
SpaceGetHighTime.setNewPrefs = true;
}
}
break;
}
}
public  virtual void  Main (){
spaceGetHighTime = ((SpaceGetHighTime)(gameObject.GetComponent(typeof(SpaceGetHighTime))));
}
}
[Serializable]
public class SpaceLeftArrow : MonoBehaviour {
[NonSerialized]
public static bool  alphaOff ;
[NonSerialized]
public static float  maxAlpha ;
 public  Color lightGrey ;
    public  float alpha ;
    public  int fade ;
 public  SpaceLeftArrow () {
}
public  virtual void  Start (){
maxAlpha = 0;
// These statics are shared by every arrow, so spawning one clears alphaOff for all arrows still
// alive.
alphaOff = false;
fade = 1;
alpha = 0;
Color  color = ((SpriteRenderer)(GetComponent(typeof(SpriteRenderer)))).color;
 color.a = alpha;
((SpriteRenderer)(GetComponent(typeof(SpriteRenderer)))).color = color;
((SpriteRenderer)(GetComponent(typeof(SpriteRenderer)))).color = lightGrey;
Vector3  arrowPosition = transform.position;
 // The arrow spawns 0.75 units left of where it was placed, then moves left 1.5 units per second,
 // about 7.5 units over its 5 s life.
 arrowPosition.x = transform.position.x - 0.75f;
transform.position = arrowPosition;
StartCoroutine(FadeOutDelay());
UnityEngine.Object.Destroy(gameObject, 5);
}
public  virtual void  Update (){
Vector3  arrowPosition = transform.position;
 arrowPosition.x = transform.position.x - ((Time.deltaTime) * 1.5f);
transform.position = arrowPosition;
if ((fade == 1) && (alpha < 0.5f)) {
alpha = alpha + ((Time.deltaTime) * 6);
Color  pulseColor = ((SpriteRenderer)(GetComponent(typeof(SpriteRenderer)))).color;
 pulseColor.a = alpha;
((SpriteRenderer)(GetComponent(typeof(SpriteRenderer)))).color = pulseColor;
}
// Fading out at 3 per second takes about 0.17 s from 0.5, so the arrow is invisible from roughly
// 3.9 s until it is destroyed at 5 s.
if ((fade == 2) && (alpha > 0)) {
alpha = alpha - ((Time.deltaTime) * 3);
Color  pulseColor = ((SpriteRenderer)(GetComponent(typeof(SpriteRenderer)))).color;
 pulseColor.a = alpha;
((SpriteRenderer)(GetComponent(typeof(SpriteRenderer)))).color = pulseColor;
}
// Checked after both fades, so alphaOff overrides them on every frame it is set.
if (alphaOff) {
Color  color = ((SpriteRenderer)(GetComponent(typeof(SpriteRenderer)))).color;
 color.a = 0;
((SpriteRenderer)(GetComponent(typeof(SpriteRenderer)))).color = color;
}
}
public  virtual IEnumerator FadeOutDelay (){
yield return new WaitForSeconds(3.75f);
fade = 2;
}
public  virtual void  Main (){
}
}
