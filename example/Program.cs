/*
 * Plays 1800 frames of 1/30 s (one minute), sends the wind into the pole once, turns the rain
 * right at 30 s and prints state each second.
 */
using UnityEngine;

// The host's part, for a minute.
Scene scene = new Scene(8);
for (int frame = 1; frame <= 1800; frame++) {
	Engine.Frame(1f / 30);
	if (frame == 1) {
		// This has to follow the first Engine.Frame, which runs Wind.Awake and so fills
		// circleColliderComponent.
		scene.pole.SendMessage("OnTriggerEnter2D", scene.wind.circleColliderComponent);
	}
	if (frame == 900) {
		scene.rain.orientation = RainOrientation.Orientation.Right;
	}
	if (frame % 30 == 0) {
		MonoBehaviour.print($"{frame / 30}s transmission {scene.transmitter.transmissionPercentage:P0} push {scene.poleBody.velocity.x:0.0} rain {scene.rain.transform.rotation.eulerAngles.y:0} {scene.progressionManager.helicoptor.name}");
	}
}
