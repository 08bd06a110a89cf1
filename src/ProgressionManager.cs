/*
 * Makes the game harder each time a signal is collected, through signal manager callbacks that are
 * subscribed in OnEnable and removed in OnDisable. Each collection bumps a step counter, raises
 * ocean intensity, ship roll, wind strength and wind reach, and shrinks the signal radius, and
 * step 7 spawns a helicopter. Collecting every signal only prints a win message.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ProgressionManager : MonoBehaviour
{
    #region References
    public ShipController shipControllerComponent;
    public float shipIntensityStep;
    public float shipRollSpeedStep;

    public List<Wind> windComponents;
    public float windMultiplierStep;

    public SignalManager signalManagerComponent;
    public List<GameObject> stories;
    public GameObject helicoptor;
    #endregion
    #region Fields
    private AnimationCurve difficultyProgression;
    private int step;
    #endregion

    private void OnEnable()
    {
        signalManagerComponent.OnSignalCollected_Callback += StepUp;
        signalManagerComponent.OnAllSignalsCollected_Callback += Win;
    }

    // Start is called before the first frame update
    void Start()
    {
    }

    private void OnDisable()
    {
        signalManagerComponent.OnSignalCollected_Callback -= StepUp;
        signalManagerComponent.OnAllSignalsCollected_Callback -= Win;
    }

    void StepUp()
    {
        step++;
        Progress(step);

        // Intensity grows linearly with the step count, so step 4 gives 1.5.
        FMODManager.instance.OnSetOceanIntensity(step * .375f);
        print("intensity is " + (step * .375f));

        //Increase intensity of the ship's movement.
        shipControllerComponent.rollIntensity += shipIntensityStep;
        shipControllerComponent.rollSpeed += shipRollSpeedStep;

        //Decrease radius of the signal, making it more challenging to find.
        signalManagerComponent.signalRadius *= 0.9f;

        //Increase intensity of each wind component.
        foreach (Wind i in windComponents)
        {
            // Growth compounds: with a step of 0.1, each value is multiplied by 1.1 on every
            // collection.
            i.windMovementSpeed += i.windMovementSpeed * windMultiplierStep;
            i.windIntensityMultiplier += i.windIntensityMultiplier * windMultiplierStep;
            i.circleColliderComponent.radius += i.circleColliderComponent.radius * windMultiplierStep;
        }
    }

    void Progress(int step)
    {
        switch (step)
        {
            case 7:
                // The field is overwritten by the spawned copy.
                helicoptor = Instantiate(helicoptor);
                break;
        }
    }

    void Win()
    {
        print("All signals collected. You win!");
    }
}
