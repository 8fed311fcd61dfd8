/*
 * Every frame it lowers its material's alpha by 1.5 per second. When the static flashIsCalled is
 * set, alpha jumps back to 1; whichever instance updates first clears that flag.
 */
using UnityEngine;
using System;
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
 // Nothing clamps this value. From 1, alpha reaches 0 after about 0.67 s and keeps falling.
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
