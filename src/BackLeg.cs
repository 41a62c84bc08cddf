/*
 * While touching an object tagged "Stand", the leg keeps the head force on, and with the left
 * mouse button held it sets the parent body's velocity along the leg's up direction times
 * pushForce; leaving that contact turns the head force off.
 */
using UnityEngine;

public class BackLeg : MonoBehaviour {

	public HeadForce headForce;
	public float pushForce = 10f;

	private bool GotSignal()
	{
		return Input.GetMouseButton(0);
	}

	void OnCollisionStay2D(Collision2D coll)
	{
		if (coll.gameObject.CompareTag("Stand"))
		{
			headForce.EnableHeadForce();
			if (GotSignal())
			{
				gameObject.transform.parent.gameObject.GetComponent<Rigidbody2D>().velocity = gameObject.transform.up * pushForce;
			}
		}
	}

	void OnCollisionEnter2D(Collision2D coll)
	{
		if (coll.gameObject.CompareTag("Stand"))
		{
			headForce.EnableHeadForce();
		}
	}

	void OnCollisionExit2D(Collision2D coll)
	{
		if (coll.gameObject.CompareTag("Stand"))
		{
			headForce.DisableHeadForce();
		}
	}

}
