/*
 * Opens the shop canvas in two cases. One is when the static Shop.count flag is set; Update clears
 * the flag, so the switch happens once per setting. The other is when a Player-tagged collider
 * enters the trigger, which also shows pic and fades img from transparent to opaque over two
 * seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Weapon_Show : MonoBehaviour {

    public GameObject canvas_shop,fps_canvas,main_canvas,player_clone;
    public GameObject pic;

    public Image img;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Shop.count)
        {
            canvas_shop.SetActive(true);
            fps_canvas.SetActive(false);
            main_canvas.SetActive(false);
            player_clone.SetActive(false);
            Shop.count = false;
        }
	}

    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Player")
        {
            canvas_shop.SetActive(true);
            main_canvas.SetActive(false);
            pic.SetActive(true);
             img.canvasRenderer.SetAlpha(0f);
          
            img.CrossFadeAlpha(1, 2f, false);
       
        }
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(3);
      
       
    }
}
