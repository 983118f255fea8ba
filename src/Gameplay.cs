/*
 * Runs a simpler enemy-clearing level. Awake reads Levels.Level_counter, places the player at a
 * fixed spawn point and activates one of five level objects. Levels 6 to 10 reuse lvl1 to lvl5
 * with other spawn points and enemy totals. Each frame Update counts Enemy-tagged objects for the
 * counter text and, once none are left, starts Complete, which shows the complete panel and hides
 * the player and its controls. The public methods pause, resume or load scenes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Gameplay : MonoBehaviour {


	GameObject[] enemy;

	public GameObject complete_panel,fail_panel,player_UI,player,pause_panel,player_control,lvl1,lvl2,lvl3,lvl4,lvl5,player2;
	/// <summary>
	/// Set per level in Awake and used only as the total in the counter text. It stays 0 if no
	/// level matches.
	/// </summary>
	int total_enemy;
	public Text show_enemy;

	 void Awake()
	{
        // timeScale is engine-wide and survives scene loads, so it is reset before the level is
        // set up.
        Time.timeScale = 1;
        player2 = GameObject.FindGameObjectWithTag("Player");
        if (Levels.Level_counter == 1)
		{
			
            player.transform.position =new Vector3(1.1f, 1.67f, 7.2f);
            // Only the Y angle is replaced; X and Z come from this controller's own rotation.
            Vector3 rot = transform.rotation.eulerAngles;
            rot.y = 0;
            player.transform.rotation = Quaternion.Euler(rot);
            lvl1.SetActive (true);
			total_enemy = 3;
		}
		if (Levels.Level_counter == 2)
		{
		    
            player.transform.position=new Vector3(1.1f, 1.67f, 7.2f);
            Vector3 rot = transform.rotation.eulerAngles;
            rot.y = 180;
            player.transform.rotation = Quaternion.Euler(rot);
            lvl2.SetActive (true);
			total_enemy = 5;
		}
		if (Levels.Level_counter == 3)
		{
           player.transform.position =new Vector3(-23.76f, 1.67f, 7.2f);
            Vector3 rot = transform.rotation.eulerAngles;
            rot.y = 220;
            player.transform.rotation = Quaternion.Euler(rot);
            lvl3.SetActive (true);
			total_enemy = 6;
		}
		if (Levels.Level_counter == 4)
		{
            player.transform.position=new Vector3(-44.61f, 1.67f, 12.9f);
            Vector3 rot = transform.rotation.eulerAngles;
            rot.y = 0;
            player.transform.rotation = Quaternion.Euler(rot);
            lvl4.SetActive (true);
			total_enemy = 7;

		}
		if (Levels.Level_counter == 5)
		{
            player.transform.position=new Vector3(-44.61f, 1.67f, -16.23f);
            Vector3 rot = transform.rotation.eulerAngles;
            rot.y = 180;
            player.transform.rotation = Quaternion.Euler(rot);
            lvl5.SetActive (true);
			total_enemy = 8;
		}

        if (Levels.Level_counter == 6)
        {
            // Levels 6 to 10 spawn at heights of about 171 to 180 and reuse the level objects of
            // levels 1 to 5.
            player.transform.position=new Vector3(-45.10f, 179.70f, -152.81f);
            Vector3 rot = transform.rotation.eulerAngles;
            rot.y = 90;
            player.transform.rotation = Quaternion.Euler(rot);
            lvl1.SetActive(true);
            total_enemy =3;
        }
        if (Levels.Level_counter == 7)
        {
            player.transform.position =new Vector3(-9.68f, 180.7f, -140.4f);
            Vector3 rot = transform.rotation.eulerAngles;
            rot.y = 70;
            player.transform.rotation = Quaternion.Euler(rot);
            lvl2.SetActive(true);
            total_enemy = 5;
        }

        if (Levels.Level_counter == 8)
        {
            player.transform.position =new Vector3(-6.9f, 171.3f, -12.5f);
            Vector3 rot = transform.rotation.eulerAngles;
            rot.y = -90;
            player.transform.rotation = Quaternion.Euler(rot);
            lvl3.SetActive(true);
            total_enemy = 7;
        }
        if (Levels.Level_counter == 9)
        {
            player.transform.position =new Vector3(-117.36f, 171.3f, 44.10f);
            Vector3 rot = transform.rotation.eulerAngles;
            rot.y = 90;
            player.transform.rotation = Quaternion.Euler(rot);
            lvl4.SetActive(true);
            total_enemy = 7;

        }
        if (Levels.Level_counter == 10)
        {
            player.transform.position=new Vector3(-9.37f, 171.3f, 108.23f);
            Vector3 rot = transform.rotation.eulerAngles;
            rot.y = -90;
            player.transform.rotation = Quaternion.Euler(rot);
            lvl5.SetActive(true);
            total_enemy = 9;
        }

    }

	/// <summary>
	/// Counts live enemies every frame: 2 Enemy-tagged objects left of 7 shows "2/7".
	/// </summary>
	void Update () {

		enemy = GameObject.FindGameObjectsWithTag ("Enemy");
		show_enemy.text =(enemy.Length + "/" + total_enemy);

		// While no enemies remain, a new Complete coroutine starts every frame, and each one
		// reapplies the same panel states.
		if (enemy.Length == 0) {

            StartCoroutine("Complete");
			

		}

			
		
	}
	/// <summary>
	/// Yields once, then swaps the player HUD and controls for the complete panel.
	/// </summary>
	IEnumerator Complete()
	{
		yield return new WaitForSeconds (0f);

		complete_panel.SetActive (true);
		player_UI.SetActive (false);
        player2.SetActive(false);
        player_control.SetActive (false);
	}

	/// <summary>
	/// Does the same panel swap as Complete for the fail panel, after half a second of scaled time.
	/// </summary>
	IEnumerator Fail()
	{
		yield return new WaitForSeconds (0.5f);

		fail_panel.SetActive (true);
		player_UI.SetActive (false);
		player2.SetActive (false);
		player_control.SetActive (false);


	}
	
	public void Replay()
	{
		// Reloads the current level by its index through the legacy Application API.
		Application.LoadLevel (Application.loadedLevel);
	}

	public void Next()
	{
		Application.LoadLevel ("Levels");
	}

	public void Home()
	{
		Application.LoadLevel ("Main_Menue");
	}

	/// <summary>
	/// Restores timeScale and what Pause hid. player_control is not changed by either method.
	/// </summary>
	public void Resume()
	{
		Time.timeScale = 1;
		pause_panel.SetActive (false);
		player2.SetActive (true);
		player_UI.SetActive (true);


	}
	public void Pause()
	{
		Time.timeScale = 0;
		pause_panel.SetActive (true);
		player2.SetActive (false);
		player_UI.SetActive (false);
		
	}
}
