/*
 * Counts down a per-level time limit. Awake picks the start value from main_manu.levelNo, and
 * Update subtracts scaled frame time and shows the remaining seconds. When the time reaches zero
 * it shows game_over, freezes time and requests an ad.
 */
using UnityEngine;
using UnityEngine.UI;
public class timer : MonoBehaviour {
	public GameObject game_over;
	private float my_time;
	public Text time;

	void Awake(){
		// Awake runs before the first Update, so the limit is set before any countdown happens.
		TimeSetting ();
	}
	// Use this for initialization
	void Start () {
		// Restores normal time in case a panel left it at 0 before this scene loaded.
		Time.timeScale = 1;
	}

	// Update is called once per frame
	void Update () {
		my_time -= Time.deltaTime;
		// The "00" format rounds, so 39.6 seconds shows as 40.
		time.text = my_time.ToString ("00");

		// The activeSelf check makes this fire only once. With timeScale at 0, deltaTime is 0, so
		// my_time stays at or below zero.
		if (my_time <= 0 && !game_over.activeSelf) {
			game_over.SetActive (true);
			Time.timeScale = 0f;
            AdsManager.Instance.ShowHeyzappUnity();
        }
	}

	void TimeSetting(){
		// A levelNo matching none of these leaves my_time at 0, which ends the level on the first
		// frame.
		if (main_manu.levelNo == 1) {
			my_time = 40;
		}
		if (main_manu.levelNo == 2) {
			my_time = 40;
		}
		
		
		
		if (main_manu.levelNo == 3) {
			my_time = 45;
		}
		if (main_manu.levelNo == 4) {
			my_time = 40;
		}
		if (main_manu.levelNo == 5) {
			my_time = 40;
		}
		
		if (main_manu.levelNo == 6) {
			my_time = 50;
		}
		if (main_manu.levelNo == 7) {
			my_time = 60 ;
		}
		if (main_manu.levelNo == 8) {
			my_time = 60;
		}
		
		if (main_manu.levelNo == 9) {
			my_time = 75 ;
		}
		if (main_manu.levelNo == 10) {
			my_time = 75;
		}
	}
}
