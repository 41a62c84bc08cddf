/*
 * Swings the leg by force within angle limits. Holding the left mouse button pushes it along its
 * right axis while its local z angle is below 85 or above 300 degrees, and releasing pulls it back
 * at a tenth of kickForce (5 for 50) while the angle is between 20 and 300. The back leg receives
 * each opposite force, so the pair adds no net push.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody2D))]
public class FrontLeg : MonoBehaviour {

	public Rigidbody2D backLegRigidBody2D;
	public bool leftTeam = true;

	private Rigidbody2D rb2D;
	public float kickForce = 50f;

	private bool GotSignal()
	{
		return Input.GetMouseButton(0);
	}

	void Start()
	{
		rb2D = gameObject.GetComponent<Rigidbody2D>();
	}

	// Update is called once per frame
	void Update()
	{
		if (GotSignal() && ((gameObject.transform.localEulerAngles.z < 85f) || ((gameObject.transform.localEulerAngles.z > 300f))))
		{
			Vector2 forceDirectionTorque = gameObject.transform.right;
			Vector2 forceActual = kickForce * forceDirectionTorque / forceDirectionTorque.magnitude;
			rb2D.AddForce(forceActual);
			backLegRigidBody2D.AddForce(-forceActual);
		}
		if (!GotSignal() && (gameObject.transform.localEulerAngles.z > 20f) && (gameObject.transform.localEulerAngles.z < 300f))
		{
			Vector2 forceDirectionTorque = -gameObject.transform.right;
			Vector2 forceActual = 0.1f * kickForce * forceDirectionTorque / forceDirectionTorque.magnitude;
			rb2D.AddForce(forceActual);
			backLegRigidBody2D.AddForce(-forceActual);
		}
	}
}
