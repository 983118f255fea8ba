// Stand-in for the first-person shooter kit (WeaponBehavior, CameraControl): only the fields that
// src/ sets; nothing is fired or filmed.
using UnityEngine;

public class WeaponBehavior : MonoBehaviour
{
    public bool haveWeapon;
}

public class CameraControl : MonoBehaviour
{
    public bool allowFirstPerson;
    public bool allowThirdPerson;
    public bool thirdPersonActive;
}
