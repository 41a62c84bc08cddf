/*
 * Same as LeftPlayer: the force goes straight into the back leg's pushForce.
 */
using UnityEngine;

public class RightPlayer : MonoBehaviour {

	public BackLeg backLeg;

	public void SetJumpForce(float force)
	{
		backLeg.pushForce = force;
	}
}
