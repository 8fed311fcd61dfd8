using UnityEngine;
using System;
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
