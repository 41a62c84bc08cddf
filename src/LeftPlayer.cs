/*
 * SetJumpForce only stores the given force in the back leg's pushForce.
 */
using UnityEngine;

public class LeftPlayer : MonoBehaviour {

	public BackLeg backLeg;

	public void SetJumpForce(float force)
	{
		backLeg.pushForce = force;
	}
}
