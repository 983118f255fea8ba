/*
 * Holds weapon unlock flags as public static ints, which can be set from outside this class. Start
 * zeroes four of the flags and locks the matching WeaponBehavior components. Update then unlocks
 * each weapon whose flag equals 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class GunPurchase : MonoBehaviour
{
    /// <summary>
    /// m4 is neither reset nor read in this class.
    /// </summary>
    public static int m4, m5, shot, ak47, sniper;

    public GameObject m4_Obj, m5_Obj, ak47_Obj, shot_Obj, siper_Obj;

    WeaponBehavior m4_Weapon, m5_Weapon, ak47_Weapon, shot_Weapon, sniper_Weapon;

    void Start()
    {
        Time.timeScale = 1;
        m5 = 0;
        shot = 0;
        ak47 = 0;
        sniper = 0;
        m5_Weapon = m5_Obj.GetComponent<WeaponBehavior>();
        ak47_Weapon = ak47_Obj.GetComponent<WeaponBehavior>();
        shot_Weapon = shot_Obj.GetComponent<WeaponBehavior>();
        sniper_Weapon = siper_Obj.GetComponent<WeaponBehavior>();
        m5_Weapon.haveWeapon = false;
        ak47_Weapon.haveWeapon = false;
        shot_Weapon.haveWeapon = false;
        sniper_Weapon.haveWeapon = false;
    }



    // Update is called once per frame
    void Update()
    {
        Gun_Purcahse();
    }

    public void Gun_Purcahse()
    {
        // Only the value 1 unlocks a weapon, and unlocking is one-way: setting a flag back to 0
        // does not clear haveWeapon.
        if (m5 == 1)
        {
            m5_Weapon.haveWeapon = true;
        }

        if (shot == 1)
        {
            shot_Weapon.haveWeapon = true;
        }

        if (ak47 == 1)
        {
            ak47_Weapon.haveWeapon = true;
        }

        if (sniper == 1)
        {
            sniper_Weapon.haveWeapon = true;
        }
    }
}
