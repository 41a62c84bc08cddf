/*
 * Drives a ConstantForce2D every frame from the head's tilt; contact callbacks switch the
 * component on and off, pausing the update loop while it is off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HeadForce : MonoBehaviour {

    public Vector2 maxForce;
    ConstantForce2D cf2D;
    IEnumerator coroutineForce;
    void Start()
    {
        cf2D = gameObject.GetComponent<ConstantForce2D>();
        coroutineForce = UpdateForce();
        StartCoroutine(coroutineForce);
    }

    public void DisableHeadForce()
    {
        if(cf2D.enabled)
        {
            cf2D.enabled = false;
            StopCoroutine(coroutineForce);
        }
    }

    public void EnableHeadForce()
    {
        if (!cf2D.enabled)
        {
            cf2D.enabled = true;
            StopCoroutine(coroutineForce);
            // Restarts the same iterator, which continues its loop with the direction computed on
            // its first run.
            StartCoroutine(coroutineForce);
        }
    }

    IEnumerator UpdateForce()
    {
        Vector3 forceDir = maxForce;
        forceDir.z = 0;
        forceDir.Normalize();
        while (true)
        {
            Vector3 headDir = new Vector3(gameObject.transform.up.x, gameObject.transform.up.y, 0f);
            headDir.Normalize();
            // The cross product's length is the sine of the angle between maxForce and the head's
            // up axis, so the force runs from maxForce when aligned to twice maxForce when
            // perpendicular: maxForce (0,10) with the head's up at (1,0) gives (0,20).
            cf2D.force = Vector3.Cross(forceDir, headDir).magnitude * maxForce + maxForce;
            yield return null;
        }
    }
}
