using UnityEngine;
using System;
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
