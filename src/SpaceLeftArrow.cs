using UnityEngine;
using System;
using System.Collections;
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
