using UnityEngine;
using System;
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
