/*
 * Scrolls the first material's texture sideways by 0.001 every 0.05 seconds, about 0.02 per
 * second, by having the coroutine start a fresh run of itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class water_Wave : MonoBehaviour {

	// Use this for initialization
	void Start () {

        StartCoroutine(water_waves());
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    IEnumerator water_waves()
    {
        yield return new WaitForSeconds(0.05f);
        this.gameObject.GetComponent<MeshRenderer>().materials[0].mainTextureOffset += new Vector2(0.001F, 0F);
        StopCoroutine(water_waves());
        StartCoroutine(water_waves());
    }
}
