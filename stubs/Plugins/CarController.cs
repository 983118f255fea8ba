// Stand-in for the car controller plugin (RCC_CarControllerV3, RCC_Settings): only the members that
// src/ calls. The car is not simulated; scripts only turn its controller on and off.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
}

public class RCC_Settings
{
    static RCC_Settings settings;

    public static RCC_Settings instance => settings ??= new RCC_Settings();

    public bool useAccelerometerForSteering;
    public bool useSteeringWheelForSteering;
}
