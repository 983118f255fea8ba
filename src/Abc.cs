/*
 * Each frame, this checks static trigger flags on Car_DoorOpen and DroopPoint; when one is set, it
 * clears that flag, sets the Animator's Open and Close bools to open, and starts a coroutine that
 * sets them back to closed after three or four seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class Abc : MonoBehaviour
{
    Animator anim;
    void Awake()
    {

    }
    // Use this for initialization
    void Start()
    {
        // WaitForSeconds uses scaled time, so a time scale of zero left over from a pause would
        // stop the close coroutines from finishing.
        Time.timeScale=1;
        this.anim = this.gameObject.GetComponent<Animator>();

        
    }


    private void Update()
    {
        if (Car_DoorOpen.triger == true)
        {
            // The flag is cleared before the door opens, so each trigger starts only one close
            // coroutine.
            Car_DoorOpen.triger = false;
            this.OPenDoor();
            StartCoroutine(Wait());
        }
        if (DroopPoint.triger == true)
        {
            DroopPoint.triger = false;
            this.OPenDoor();
            StartCoroutine(Wait1());
        }
    }
    public void OPenDoor()
    {

        this.anim.SetBool("Open", true);
        this.anim.SetBool("Close", false);

    }

    public void close()
    {

        this.anim.SetBool("Open", false);
        this.anim.SetBool("Close", true);
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(3f);
        close();
        Car_DoorOpen.triger = false;
    }

    IEnumerator Wait1()
    {
        yield return new WaitForSeconds(4f);
        close();
        DroopPoint.triger = false;
    }
}
