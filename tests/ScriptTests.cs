/*
 * Tests drive the scripts through Program.Build and Program.Step on the stub engine and check the
 * claw's hinge motor, the carriage's position and constraints, and the claw's angle at set times.
 * Begin fixes both time steps before building a fresh scene, so every test starts from Start. Run
 * can first send a frame with E and no FixedUpdate, then advances whole fixed steps.
 */
using System;
using UnityEngine;
using Xunit;

// One class, so that no two tests use the engine's static input and time at once.
public class ScriptTests {

	static GameObject[] Begin (float step) {
		Time.fixedDeltaTime = Time.deltaTime = step;
		return Program.Build();
	}

	// Runs the given seconds of steps, after a frame with E and no fixed step.
	static void Run (GameObject[] scene, float seconds, bool pressE = false) {
		// The E frame runs Update only, so it adds no fixed time and the counted seconds start
		// after it.
		if (pressE) Program.Step(scene, true, false);
		// The step count is rounded, not truncated, so a quotient that lands just under a whole
		// number, such as 49.999 for 1 / 0.02f, still gives 50 steps.
		for (int i = 0; i < Math.Round(seconds / Time.fixedDeltaTime); i++) Program.Step(scene, false);
	}

	[Fact]
	public void ClawMotorRunsItsCycleScaledByTorque () {
		GameObject[] scene = Begin(0.02f);
		// Doubling torqueAmount doubles the target velocity, from the 100 expected in the next
		// test to 200.
		scene[1].GetComponent<clawControl>().torqueAmount = 2;
		HingeJoint hinge = scene[1].GetComponent<HingeJoint>();
		Run(scene, 1, true);
		Assert.Equal(-200, hinge.motor.targetVelocity);
		Assert.Equal(1000, hinge.motor.force);
		Assert.True(hinge.useMotor);
		Run(scene, 3);
		Assert.Equal(0, hinge.motor.targetVelocity);
		Run(scene, 6);
		Assert.Equal(200, hinge.motor.targetVelocity);
		Run(scene, 6);
		Assert.Equal(-200, hinge.motor.targetVelocity);
		Run(scene, 4);
		Run(scene, 4, true);
		Assert.Equal(0, hinge.motor.targetVelocity);
	}

	[Fact]
	public void ClawBoundaryStepsKeepTheMotorAndASecondEDoesNotRestart () {
		GameObject[] scene = Begin(1);
		HingeJoint hinge = scene[1].GetComponent<HingeJoint>();
		// With one-second steps, each entry is the motor after that step: E at step 1 starts the
		// cycle, and E again at step 4 leaves the values unchanged. Each value still holds on the
		// step where its stretch ends.
		float[] expected = { -100, -100, -100, 0, 0, 0, 100, 100, 100, 100, 100, 100, 100, 100, 100, -100 };
		for (int second = 1; second <= expected.Length; second++) {
			Program.Step(scene, second == 1 || second == 4);
			Assert.Equal(expected[second - 1], hinge.motor.targetVelocity);
		}
	}

	[Fact]
	public void CarriageRunsItsCycleScaledBySpeed () {
		GameObject[] scene = Begin(0.02f);
		scene[0].GetComponent<movingUFO>().verticalSpeed = 2;
		Rigidbody body = scene[0].GetComponent<Rigidbody>();
		Run(scene, 1, true);
		Assert.Equal(RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation, body.constraints);
		Assert.Equal(0, body.transform.position.y);
		Run(scene, 6);
		Assert.Equal(-7.8, body.transform.position.y, 0.1);
		Assert.True(body.isKinematic);
		Run(scene, 4.5f);
		Assert.Equal(0, body.transform.position.y, 0.1);
		Run(scene, 4.5f);
		Assert.Equal(12, body.transform.position.x, 0.1);
		Run(scene, 4.5f);
		Assert.Equal(0, body.transform.position.x, 0.1);
		Assert.Equal(RigidbodyConstraints.FreezeRotation, body.constraints);
		Assert.True(body.isKinematic);
	}

	[Fact]
	public void ClawTurnsAHundredDegreesASecondAboutZ () {
		GameObject[] scene = Begin(0.02f);
		Run(scene, 1);
		Quaternion rotation = scene[1].transform.rotation;
		// For a pure Z rotation, 2·atan2(z, w) in degrees is the angle. One second is 50 steps of
		// 0.02, and it is expected to reach 100.
		Assert.Equal(100, Math.Atan2(rotation.z, rotation.w) * 360 / Math.PI, 0.01);
	}
}
