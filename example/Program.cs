// The start: does the engine's part for the scripts in src/, with E as the key.
using System;
using System.Threading;
using UnityEngine;

public static class Program {

	// The carriage, then the claw, as the scene holds them; Start has been sent.
	public static GameObject[] Build () {
		// The scene order is fixed: index 0 is the carriage and index 1 is the claw, and Main and
		// the tests index it that way.
		GameObject carriage = new GameObject();
		carriage.AddComponent<Rigidbody>();
		carriage.AddComponent<movingUFO>();
		GameObject claw = new GameObject();
		claw.AddComponent<HingeJoint>();
		claw.AddComponent<Rigidbody>();
		claw.AddComponent<rotateClaw>();
		claw.AddComponent<clawControl>().obj = claw;
		GameObject[] scene = { carriage, claw };
		// Start is sent only after both objects have all their components, so each is present when
		// any Start runs.
		foreach (GameObject obj in scene) obj.SendMessage("Start");
		return scene;
	}

	public static void Step (GameObject[] scene, bool pressE, bool fixedStep = true) {
		// E goes into the static set before both passes and is cleared afterwards, so GetKeyDown
		// reports it for exactly this one step.
		if (pressE) Input.keysDown.Add(KeyCode.E);
		// Every FixedUpdate runs before any Update.
		if (fixedStep) foreach (GameObject obj in scene) obj.SendMessage("FixedUpdate");
		foreach (GameObject obj in scene) obj.SendMessage("Update");
		Input.keysDown.Clear();
	}

	public static void Main () {
		Time.fixedDeltaTime = Time.deltaTime = 0.02f;
		GameObject[] scene = Build();
		for (int step = 0; ; step++) {
			bool pressE = false;
			while (Console.KeyAvailable) pressE |= Console.ReadKey(true).Key == ConsoleKey.E;
			Step(scene, pressE);
			if (step % 25 == 0) {
				Vector3 position = scene[0].transform.position;
				Quaternion rotation = scene[1].transform.rotation;
				// 2·atan2(z, w) gives the angle about Z, converted to degrees. Adding 360 before
				// the modulo maps a result of -30 to 330.
				double angle = (Math.Atan2(rotation.z, rotation.w) * 360 / Math.PI + 360) % 360;
				Console.WriteLine("{0,5:F1} s  carriage x {1,5:F2} y {2,5:F2}  motor {3,4}  claw {4,3:F0}",
					step * 0.02, position.x, position.y, scene[1].GetComponent<HingeJoint>().motor.targetVelocity, angle);
			}
			// Sleeping 20 ms per 0.02 s step keeps the simulated time roughly in pace with the
			// wall clock. A line is printed every 25 steps, which is every 0.5 s.
			Thread.Sleep(20);
		}
	}
}
