/*
 * Eases its object from the left to the centre, holds it there for half a second, then eases it
 * out to the right. Update runs whichever of the two easing phases is flagged, and MoveDelay swaps
 * the flags after the centre is reached.
 */
using UnityEngine;
using System.Collections;

public class LogoMoveVid : MonoBehaviour
{
    private Vector4 firstPos;
    private Vector4 secondPos;
    private Vector4 thirdPos;
    private bool secondMove;
    private bool thirdMove;

    void Start()
    {
        firstPos = new Vector4(-22, -0.7f, 2);
        secondPos = new Vector4(0, 0, 2);
        thirdPos = new Vector4(22, 0.7f, 2);

        transform.position = firstPos;
        secondMove = true;
        thirdMove = false;
    }

    void Update()
    {
        if (secondMove)
        {
            transform.position = Vector4.Lerp(transform.position, secondPos, Time.deltaTime * 6);

            // Unity's Vector3 equality is approximate, so this fires once the ease gets within a
            // tiny distance of the centre. An exact match is never needed.
            if (transform.position == (Vector3)secondPos)
            {
                StartCoroutine(MoveDelay());
            }
        }
        if (thirdMove)
        {
            transform.position = Vector4.Lerp(transform.position, thirdPos, Time.deltaTime * 5);

            if (transform.position == (Vector3)thirdPos)
            {
                thirdMove = false;
            }
        }
    }

    IEnumerator MoveDelay()
    {
        yield return new WaitForSeconds (0.5f);
        secondMove = false;
        thirdMove = true;
    }
}
