/*
 * Builds the game's object graph in code: a pole carrying its body, transmitter and light scripts,
 * four light children and four cable children above it, then wind, ocean sound, rain, signals and
 * the progression manager. Engine.LoadScene runs first so that only this scene's scripts take part
 * in later frames. AddComponent only queues scripts, and Awake runs at the next Engine.Frame, so
 * every field set here is in place before any Awake reads it. The pole and all signals start at
 * the origin, so each signal is in range from the first frame.
 */
using System.Collections.Generic;
using FMODUnity;
using UnityEngine;

// Does what Unity does on loading the game's scene.
public class Scene {
	public GameObject pole;
	public Rigidbody2D poleBody;
	public Transmitter transmitter;
	public PoleProgression poleProgression;
	public List<LineRenderer> cables = [];
	public Wind wind;
	public StudioEventEmitter ocean;
	public RainOrientation rain;
	public SignalManager signalManager;
	public ProgressionManager progressionManager;

	public Scene(int signals) {
		// Clears the engine's script and coroutine lists, so a previous Scene stops updating.
		Engine.LoadScene();
		pole = new();
		pole.AddComponent<MeshRenderer>();
		poleBody = pole.AddComponent<Rigidbody2D>();
		pole.AddComponent<PoleFX>();
		transmitter = pole.AddComponent<Transmitter>();
		poleProgression = pole.AddComponent<PoleProgression>();
		poleProgression.transmitter = transmitter;
		poleProgression.offMaterial = new Material();
		poleProgression.onMaterial = new Material();
		poleProgression.topOnMaterial = new Material();
		poleProgression.topOffMaterial = new Material();
		poleProgression.meshRenderers = [];
		pole.AddComponent<PoleRenderer>();
		// i runs 1 to 4: lights sit at heights 1 to 4 and cables at heights 5 to 8, e.g. cables[2]
		// at y = 7.
		for (int i = 1; i <= 4; i++) {
			poleProgression.meshRenderers.Add(Child(i).AddComponent<MeshRenderer>());
			cables.Add(Child(i + 4).AddComponent<LineRenderer>());
		}

		// Wind.Awake fetches the CircleCollider2D added on the next line; that works because Awake
		// runs only at the next frame.
		wind = new GameObject { tag = "Wind" }.AddComponent<Wind>();
		wind.gameObject.AddComponent<CircleCollider2D>().radius = 2;
		wind.windMovementSpeed = 0.5f;
		wind.windIntensityMultiplier = 1;

		ocean = new GameObject().AddComponent<StudioEventEmitter>();
		// FMODManager.Awake makes this component the static instance.
		ocean.gameObject.AddComponent<FMODManager>().oceanEmitter = ocean;

		rain = new GameObject().AddComponent<RainOrientation>();
		// The rain starts at a yaw of 30°.
		rain.transform.rotation = Quaternion.Euler(new(0, 30, 0));

		signalManager = new GameObject().AddComponent<SignalManager>();
		// Must be set before the first frame, since Transmitter_EventHook.Awake subscribes to this
		// transmitter's event.
		signalManager.transmitter = transmitter;
		signalManager.signalRadius = 3;
		signalManager.signals = [];
		for (int i = 0; i < signals; i++) {
			// Each new signal sits at the origin, distance 0 from the pole, within the radius of
			// 3.
			signalManager.signals.Add(new GameObject().transform);
		}
		// Transmitter.Update calls InRange on this every frame, so it must not stay null.
		transmitter.signalManagerComponent = signalManager;

		progressionManager = new GameObject().AddComponent<ProgressionManager>();
		progressionManager.shipControllerComponent = new GameObject().AddComponent<ShipController>();
		progressionManager.shipIntensityStep = 1;
		progressionManager.shipRollSpeedStep = 0.1f;
		progressionManager.windComponents = [wind];
		progressionManager.windMultiplierStep = 0.1f;
		progressionManager.signalManagerComponent = signalManager;
		progressionManager.helicoptor = new GameObject { name = "Helicopter" };
	}

	/// <summary>
	/// Parents a new object to the pole and sets its world position to height units up.
	/// </summary>
	GameObject Child(int height) {
		GameObject child = new();
		child.transform.SetParent(pole.transform);
		child.transform.position = height * Vector3.up;
		return child;
	}
}
