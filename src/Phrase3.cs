/*
 * Runs a two-stage slide when the static lerpIsCalled flag is raised: from the left entry point
 * toward the centre, then, after ThirdPosDelay's 4-second wait, toward the right. Update both
 * starts the run and applies the easing for whichever stage is flagged.
 */
using UnityEngine;
using System.Collections;

public class Phrase3 : MonoBehaviour
{

    public static bool lerpIsCalled;
    bool lerp1IsTriggered;
    bool lerp2IsTriggered;
    private Vector4 firstPos;
    private Vector4 secondPos;
    private Vector4 thirdPos;

    // Use this for initialization
    void Start()
    {
        firstPos = new Vector4(-22, 2.3f, -4);
        secondPos = new Vector4(0, 3, -4);
        thirdPos = new Vector4(22, 3.7f, -4);

        transform.position = firstPos;
        lerp1IsTriggered = false;
        lerp2IsTriggered = false;
        // Static fields can keep their value between scene loads, so Start drops any pending
        // request.
        lerpIsCalled = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (lerpIsCalled == true)
        {
            LerpCallActivate();
            lerpIsCalled = false;
        }

        if (lerp1IsTriggered == true)
        {
            transform.position = Vector4.Lerp(transform.position, secondPos, Time.deltaTime * 10);
        }
        if (lerp2IsTriggered == true)
        {
            transform.position = Vector4.Lerp(transform.position, thirdPos, Time.deltaTime * 10);
        }
    }

    public void LerpCallActivate()
    {
        // A repeat run starts again from the entry side.
        transform.position = firstPos;
        lerp2IsTriggered = false;
        lerp1IsTriggered = true;
        StartCoroutine(ThirdPosDelay());
    }
    public IEnumerator ThirdPosDelay()
    {
        // At a rate of 10 per second, the ease has closed nearly all of the gap to secondPos well
        // before these 4 seconds end.
        yield return new WaitForSeconds(4);
        lerp1IsTriggered = false;
        lerp2IsTriggered = true;
    }
}
