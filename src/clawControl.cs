/*
 * Pressing E starts a 17-second cycle that drives the hinge motor on obj. The cycle spins the
 * hinge one way for 3 s, holds it at zero velocity for 3 s, reverses for 9 s, then turns back the
 * first way for 2 s. Update and FixedUpdate both latch the key into isDown, and FixedUpdate
 * advances time and sets the motor for the current phase.
 */
using UnityEngine;

public class clawControl : MonoBehaviour {

	public GameObject obj;
	public float torqueAmount = 1f;

	private HingeJoint myHinge;
	private bool isDown;
	private float time;

	void Start () {
		myHinge = obj.GetComponent<HingeJoint>();
	}
	void Update () {
		if (Input.GetKeyDown(KeyCode.E)) isDown = true;
	}
	void FixedUpdate(){
		if (Input.GetKeyDown(KeyCode.E)) {
			isDown = true;
		}	
		if (isDown) {
			time = time + Time.fixedDeltaTime;

			myHinge.useMotor = true;
			JointMotor motor = myHinge.motor;
			if (time < 3 && time > 0) {
				motor.force = 1000;
				// The target velocity is in degrees per second, so torqueAmount 1 gives -100.
				motor.targetVelocity = -100f * torqueAmount;
				myHinge.motor = motor;
				myHinge.useMotor = true;
			}
			if (time > 3 && time < 6) {
				motor.force = 1000;
				motor.targetVelocity = 0;
				myHinge.motor = motor;
				myHinge.useMotor = true;
			}
			if (time > 6 && time < 15) {
				motor.force = 1000;
				motor.targetVelocity = 100f * torqueAmount;
				myHinge.motor = motor;
				myHinge.useMotor = true;
			}
			if (time > 15 && time < 17) {
				motor.force = 1000;
				motor.targetVelocity = -100f * torqueAmount;
				myHinge.motor = motor;
				myHinge.useMotor = true;
			}
			// Once time passes 17 s, the cycle stops and waits for the next E press.
			if (time > 17) {
				time = 0;
				isDown = false;
			}
		} 
	}
}
