/*
 * Moves its object up from y = -6 to y = 0 and back down. Raising the static lerpIsCalled flag
 * starts the rise at rate 6, and raising lerp2IsCalled stops the rise and starts a slower return
 * at rate 3. Update polls both flags before moving.
 */
using UnityEngine;

public class SpectrumBottom : MonoBehaviour
{

    public static bool lerpIsCalled;
    public static bool lerp2IsCalled;
    bool lerpIsTriggered;
    bool lerp2IsTriggered;
    private Vector4 firstPos;
    private Vector4 secondPos;

    // Use this for initialization
    void Start()
    {
        firstPos = new Vector4(2, -6, -3);
        secondPos = new Vector4(2, 0, -3);

        transform.position = firstPos;
        lerpIsTriggered = false;
        lerpIsCalled = false;

        lerp2IsTriggered = false;
        lerp2IsCalled = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (lerpIsCalled == true)
        {
            LerpCallActivate();
            lerpIsCalled = false;
        }
        // This is checked after the rise request, so if both flags are raised in the same frame,
        // the return wins.
        if (lerp2IsCalled == true)
        {
            Lerp2CallActivate();
            lerp2IsCalled = false;
        }

        if (lerpIsTriggered == true)
        {
            transform.position = Vector4.Lerp(transform.position, secondPos, Time.deltaTime * 6);
        }  
        if (lerp2IsTriggered == true)
        {
            transform.position = Vector4.Lerp(transform.position, firstPos, Time.deltaTime * 3);
        } 
    }

    public void LerpCallActivate()
    {
        lerpIsTriggered = true;
    }
    public void Lerp2CallActivate()
    {
        lerpIsTriggered = false;
        lerp2IsTriggered = true;
    }
}
