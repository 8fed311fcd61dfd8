using UnityEngine;

[System.Serializable]
public class PlanetFlash1 : MonoBehaviour
{
    /// <summary>
    /// Static flag; the first instance whose Update sees it clears it for all instances.
    /// </summary>
    [System.NonSerialized]
    public static bool flashIsCalled;
    public void Start (){
        Color color = renderer.material.color;
        color.a = 0;
        renderer.material.color = color;
    }
    public void Update (){
        // alpha down
        Color color = renderer.material.color;
        // At 1.5 alpha per second, a full flash fades out in about 0.67 s.
        color.a -= Time.deltaTime*1.5f;
        renderer.material.color = color;
        // if flash is called, flash
        if(flashIsCalled)
        {
            // call flash function
            flashTrigger();
            // set flash called to false so it only gets called once
            flashIsCalled = false;
        }
    }
    public void flashTrigger (){
        // alpha up (fade in)
        Color color = renderer.material.color;
        color.a = 1;
        renderer.material.color = color;
    }
}
