/*
 * When enabled, raises the saved "levels" value to levelNo+1 and never lowers it.
 */
using UnityEngine;

public class levellock : MonoBehaviour {

	void OnEnable () {
		if (PlayerPrefs.GetInt ("levels") < main_manu.levelNo+1)
			PlayerPrefs.SetInt ("levels", main_manu.levelNo+1);
	}
	void OnDisable(){

	}

}
