/*
 * Fades this object's material alpha every frame; setting the shared static flag makes the next
 * Update snap it back to fully opaque once, after which it fades again.
 */
using UnityEngine;
using System;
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
 // At 1.5 alpha per second, full opacity set by flashTrigger fades to zero in about 0.67 seconds.
 flashColor.a = flashColor.a - ((Time.deltaTime) * 1.5f);
renderer.material.color = flashColor;
if (flashIsCalled) {
flashTrigger();
// Clearing the static flag makes one request give one flash; with several instances, only the
// first to update sees it.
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
