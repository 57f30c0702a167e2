/*
 * Spins the attached Rigidbody about its local z axis at 100 degrees per second, applying each
 * frame's share through MoveRotation.
 */
using UnityEngine;

public class rotateClaw : MonoBehaviour {

	private Vector3 m_EulerAngleVelocity;
	private Rigidbody rb;

	// Use this for initialization
	void Start () {
		m_EulerAngleVelocity = new Vector3(0, 0, 100);
		rb = GetComponent<Rigidbody> ();

	}

	void Update (){
		Quaternion deltaRotation = Quaternion.Euler(m_EulerAngleVelocity * Time.deltaTime);
		rb.MoveRotation(rb.rotation * deltaRotation);

	}



}
