/*
 * Raises its object from y = -8 to y = 0 for a limited time. The static lerpIsCalled flag makes
 * Update start the LerpCallActivate coroutine, which enables the ease for 2 seconds and then stops
 * it wherever it is.
 */
using UnityEngine;
using System.Collections;

public class RightUp : MonoBehaviour
{

    public static bool lerpIsCalled;
    bool lerpIsTriggered;
    private Vector4 firstPos;
    private Vector4 secondPos;

    // Use this for initialization
    void Start()
    {
        firstPos = new Vector4(8.25f, -8, 0);
        secondPos = new Vector4(8.25f, 0, 0);

        transform.position = firstPos;
        lerpIsTriggered = false;
        lerpIsCalled = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (lerpIsCalled == true)
        {
            StartCoroutine(LerpCallActivate());
            lerpIsCalled = false;
        }

        if (lerpIsTriggered == true)
        {
            transform.position = Vector4.Lerp(transform.position, secondPos, Time.deltaTime * 10);
        }  
    }

    public IEnumerator LerpCallActivate()
    {
        lerpIsTriggered = true;
        // At 60 fps that is about 120 frames, enough to close nearly all of the 8-unit gap.
        yield return new WaitForSeconds(2);
        lerpIsTriggered = false;
    }
}
