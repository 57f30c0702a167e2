using UnityEngine;

/// <summary>
/// Runs a 20-second grab cycle on E: down, pause, up, pause, right, pause, left, then reset.
/// </summary>
public class movingUFO : MonoBehaviour {

	public float verticalSpeed = 1f;

	private Rigidbody rb;
	private bool isDown;
	private float time;

	// Use this for initialization
	void Start () {
		rb = GetComponent<Rigidbody> ();
	}

	void Update () {
		if (Input.GetKeyDown(KeyCode.E)) isDown = true;
	}

	void FixedUpdate () {
		
		// Each step starts kinematic with rotation frozen, so the body only moves during the timed
		// phases below.
		rb.isKinematic = true;
		rb.constraints = RigidbodyConstraints.FreezeRotation;
		if (Input.GetKeyDown (KeyCode.E)) {
			isDown = true;
		}	

		if (isDown) {
			rb.isKinematic = false;

			time = time + Time.fixedDeltaTime;
			// The first three seconds only lock Y and Z; no movement is issued yet.
			if (time < 3 && time > 0) {
				rb.constraints =  RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
			}

			//moving down for 3 seconds
			if (time < 6 && time >= 3) {
				// Both speed factors scale the step: at verticalSpeed 1 and 0.02 s per step, Y
				// drops 0.026.
				rb.MovePosition (transform.position + new Vector3 (0, -1.3f, 0) * Time.deltaTime * verticalSpeed);
			}
			//stay there for 2 seconds
			if (time > 6 && time < 8) {
				rb.isKinematic = true;
			}
			//for three seconds move up
			if (time > 8 && time < 11) {
				rb.isKinematic = false;
				rb.MovePosition (transform.position + new Vector3 (0, 1.3f, 0) * Time.deltaTime * verticalSpeed);
			}
			//stays still for one seconds
			if (time > 11 && time <= 12) {
				rb.isKinematic = true;
			}
			//moving for three seconds, freezes y-axis
			if (time > 12 && time < 15) {
				// Sideways travel uses 2 per second against 1.3 for vertical, so at verticalSpeed
				// 1 it covers 6 units in three seconds.
				rb.MovePosition (transform.position + new Vector3 (2, 0, 0) * Time.deltaTime * verticalSpeed);
				rb.constraints =  RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
			}
			//stops for second time for two seconds
			if (time > 15 && time < 17) {
				rb.isKinematic = true;
			}
			//for three seconds move to the left
			if (time > 17 && time < 20) {
				rb.isKinematic = false;
				rb.MovePosition (transform.position + new Vector3 (-2, 0, 0) * Time.deltaTime * verticalSpeed);
				rb.constraints =  RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
			}
			//reset
			if (time > 20) {
				time = 0;
				rb.constraints &= ~RigidbodyConstraints.FreezePositionY;
				rb.constraints &= ~RigidbodyConstraints.FreezePositionZ;
				// This assignment replaces the two masks above, leaving only rotation frozen.
				rb.constraints = RigidbodyConstraints.FreezeRotation;
				isDown = false;
				rb.isKinematic = true;
			}
		}
	}

}
