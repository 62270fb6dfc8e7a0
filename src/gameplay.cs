/*
 * Runs the in-level flow. Touching a trigger tagged "com" shows the completion panel, stops game
 * time and requests an ad. The public methods are called from the panel buttons: they pause,
 * resume, restart, advance to the next level, go to the menu, or open the store page. Any method
 * that loads a scene sets Time.timeScale back to 1, because the panels freeze time at 0.
 */
using UnityEngine;

public class gameplay : MonoBehaviour
{
	public GameObject level_complete, level_fail, level_pause;
	public GameObject race,breake,right,left;
	public GameObject pausee,sped;
	public GameObject text;
	// Use this for initialization
	void Start ()
	{
        AdsManager.Instance.HideBanner();
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(!level_fail.activeInHierarchy&&!level_pause.activeInHierarchy&&!level_complete.activeInHierarchy)
		{
		}

	}
	public void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag=="com")
		{
			level_complete.SetActive (true);
			// Setting timeScale to 0 stops physics and scaled deltaTime, so the level freezes
			// behind the panel until a button call restores it.
			Time.timeScale = 0f;
            AdsManager.Instance.ShowUnityHeyzappApplovin();
		}

	}
	public void pause()
	{
		
		level_pause.SetActive (true);
		Time.timeScale = 0f;
        AdsManager.Instance.ShowHeyzappApplovinUnity();
    }
	public void resume()
	{

		level_pause.SetActive (false);
		Time.timeScale = 1f;
	}
	public void restart()
	{
		Application.LoadLevel (Application.loadedLevel);
		Time.timeScale = 1f;
	}
	public void next()
	{
		Application.LoadLevel (1);
		// The static levelNo survives the scene load, so timer reads the incremented value, e.g. 3
		// becomes 4 and timer gives 40 seconds.
		main_manu.levelNo++;
		Time.timeScale = 1f;
	}
	public void menu()
	{
		Application.LoadLevel (0);
		Time.timeScale = 1f;
	}
	public void rateus()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.app");
	}

}
