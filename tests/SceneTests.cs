/*
 * Each test builds a fresh Scene, which resets the engine's script lists, and drives it in frames
 * of 0.3125 s; at 0.0625 progress per frame a transmission ends on every 16th frame while the pole
 * is in range.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// Frames of 5/16 s: a 5 s transmission takes exactly 16.
public class SceneTests {
	static void Play(int frames) {
		for (int i = 0; i < frames; i++) {
			Engine.Frame(0.3125f);
		}
	}

	[Fact]
	public void CollectedSignalsRaiseTheDifficulty() {
		Scene scene = new Scene(8);
		// The win message is written through MonoBehaviour.print to the console, so output is
		// captured here.
		StringWriter console = new();
		Console.SetOut(console);
		Play(17);
		// The expected values are the scene's starting ones after a single 10% step: radius 3 to
		// 2.7, speed 0.5 to 0.55, multiplier 1 to 1.1, collider 2 to 2.2.
		Assert.Equal(0.375f, scene.ocean.parameters["OceanIntensity"]);
		Assert.Equal(2.7f, scene.signalManager.signalRadius, 4);
		Assert.Equal(0.55f, scene.wind.windMovementSpeed, 4);
		Assert.Equal(1.1f, scene.wind.windIntensityMultiplier, 4);
		Assert.Equal(2.2f, scene.wind.circleColliderComponent.radius, 4);
		// Totals of 97, 113 and 129 frames cover 6, 7 and 8 transmissions, so the clone is
		// expected after the seventh signal and the win only after the eighth.
		Play(80);
		Assert.Equal("Helicopter", scene.progressionManager.helicoptor.name);
		Play(16);
		Assert.Equal("Helicopter(Clone)", scene.progressionManager.helicoptor.name);
		Assert.DoesNotContain("You win", console.ToString());
		Play(16);
		Assert.Contains("You win", console.ToString());
	}

	[Fact]
	public void PoleLightsShowTheTransmission() {
		Scene scene = new Scene(2);
		PoleProgression lights = scene.poleProgression;
		Play(10);
		// After 10 frames the progress is 0.625, and two of the four lights are expected to show
		// the on material.
		Assert.Equal(2, lights.meshRenderers.FindAll(r => r.material == lights.onMaterial).Count);
		Play(15);
		Assert.True(lights.cooling);
		Play(1);
		Assert.False(lights.cooling);
		// Nine units from the signals at the origin is beyond the radius, so InRange fails and the
		// progress drops to 0.
		scene.pole.transform.position = new Vector3(9, 0, 0);
		Play(2);
		Assert.Equal(0, scene.transmitter.transmissionPercentage);
	}

	[Fact]
	public void WindPushesThePole() {
		Scene scene = new Scene(1);
		Play(1);
		Collider2D gust = scene.wind.circleColliderComponent;
		scene.poleBody.GetComponent<PoleFX>().forceMultiplier = 2;
		scene.pole.SendMessage("OnTriggerEnter2D", gust);
		// An exit from some other collider must not end the push.
		scene.pole.SendMessage("OnTriggerExit2D", new GameObject().AddComponent<Collider2D>());
		Play(1);
		float push = scene.poleBody.velocity.x;
		Assert.InRange(push, 0.59f, 0.65f);
		scene.pole.SendMessage("OnTriggerExit2D", gust);
		Play(1);
		// After the gust itself leaves, the velocity is expected to stop changing.
		Assert.Equal(push, scene.poleBody.velocity.x);
	}

	[Fact]
	public void CableSegmentRunsToThePreviousOne() {
		Scene scene = new Scene(1);
		Play(1);
		// cables[2] at y = 7 should end at cables[1] at y = 6.
		Assert.Equal(new[] { scene.cables[2].transform.position, scene.cables[1].transform.position }, scene.cables[2].positions);
	}

	[Fact]
	public void RainEasesToTheMirroredYaw() {
		Scene scene = new Scene(1);
		scene.rain.orientation = RainOrientation.Orientation.Right;
		Play(100);
		// The yaw starts at 30°, and after 31.25 s it should be close to the mirrored 330°.
		Assert.InRange(scene.rain.transform.rotation.eulerAngles.y, 320, 340);
	}
}
