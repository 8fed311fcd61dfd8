/*
 * Lowers its object from the origin to y = -12 once the static lerpIsCalled flag is raised. Update
 * hands the flag to LerpCallActivate, and the ease then runs every later frame.
 */
using UnityEngine;

public class PlayFieldDown : MonoBehaviour
{

    public static bool lerpIsCalled;
    bool lerpIsTriggered;
    private Vector4 firstPos;
    private Vector4 secondPos;
    
    // Use this for initialization
    void Start()
    {
        firstPos = new Vector4(0, 0, 0);
        secondPos = new Vector4(0, -12, 0);

        transform.position = firstPos;
        lerpIsTriggered = false;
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

        if (lerpIsTriggered == true)
        {
            // Nothing clears lerpIsTriggered, so the ease keeps running after arrival.
            transform.position = Vector4.Lerp(transform.position, secondPos, Time.deltaTime * 7);
        }  
    }

    public void LerpCallActivate()
    {
        lerpIsTriggered = true;
    }
}
