/*
 * Controls the main menu. Its button methods switch between the menu, objective select, level
 * selection, the quit prompt and the loading object, and request ads at some steps. The level_N
 * buttons store N in the static levelNo, which keeps its value across scene loads and is read by
 * gameplay, levellock and timer. Sound toggles the global audio volume and the button sprite
 * together. The Escape key toggles the quit prompt.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class main_manu : MonoBehaviour
{
	public GameObject menu,loading1122;
	public Sprite[] sound_img;
	public GameObject sound_btn;
	/// <summary>
	/// Starts false, so the first Sound call mutes. sound_img needs at least two sprites: index 1
	/// is shown while muted and index 0 while unmuted.
	/// </summary>
	bool muted;
	public GameObject selection;
	public bool quitbool;
	public GameObject quitshow;
	/// <summary>
	/// Set to 1–10 by the level buttons and incremented by gameplay.next. timer treats any value
	/// outside 1–10 as a limit of zero.
	/// </summary>
	public static int levelNo;
	public GameObject objectiveSelect; 
	// Use this for initialization
	void Start ()
	{
		AdsManager.Instance.ShowBannerAtTop();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Each Escape press toggles the quit prompt and also requests an ad, whether the prompt is
		// opening or closing.
		if(Input.GetKeyDown(KeyCode.Escape))
        {
            
            quit();
            AdsManager.Instance.ShowAppLovinHeyzap();
        }
	}
	public void rateus()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.app");
	}
	public void Sound()
	{
		if(muted==false)
		{
			sound_btn.GetComponent<Image> ().sprite = sound_img [1];
			AudioListener.volume = 0;
			muted = true;

		}
		else if(muted==true)
		{
			sound_btn.GetComponent<Image> ().sprite = sound_img [0];
			AudioListener.volume = 1;
			muted = false;
		}
	}
	public void more()
	{
		Application.OpenURL ("https://play.google.com/store/apps/dev?id=0000000000000000000");
		 
	}
	public void play()
	{
		menu.SetActive (false);

		objectiveSelect.SetActive (true);
		AdsManager.Instance.ShowInterstitial();
	}
    public void backobj()
    {
        objectiveSelect.SetActive(false);
    }
    /// <summary>
    /// Unlike backobj, this also re-shows the level selection panel.
    /// </summary>
    public void back()
	{
		objectiveSelect.SetActive (false);
		selection.SetActive (true);
	}
	public void quit()
	{
		// quit() flips the prompt open or shut; quitno shuts it as quit() does.
		if(quitbool==false)
		{
			quitshow.SetActive (true);
			menu.SetActive (false);
			quitbool = true;

		}
		else if(quitbool==true)
		{
			quitshow.SetActive (false);
			menu.SetActive (true);
			quitbool = false;
		}

	}
	public void quityes()
	{
		Application.Quit ();
	}
	public void quitno()
	{
		quitshow.SetActive (false);
		menu.SetActive (true);
		quitbool = false;
	}
	/// <summary>
	/// Each level_N method is identical apart from the value it stores. None of them loads a scene
	/// itself.
	/// </summary>
	public void level_1()
	{
		loading1122.SetActive (true);

		selection.SetActive (false);
		levelNo = 1;
	}
	public void level_2()
	{
		loading1122.SetActive (true);

		selection.SetActive (false);
		levelNo = 2;
	}
	public void level_3()
	{
		loading1122.SetActive (true);

		selection.SetActive (false);
		levelNo = 3;
	}
	public void level_4()
	{
		loading1122.SetActive (true);

		selection.SetActive (false);
		levelNo = 4;
	}
	public void level_5()
	{
		loading1122.SetActive (true);

		selection.SetActive (false);
		levelNo = 5;
	}
	public void level_6()
	{
		loading1122.SetActive (true);

		selection.SetActive (false);
		levelNo = 6;
	}
	public void level_7()
	{
		loading1122.SetActive (true);

		selection.SetActive (false);
		levelNo = 7;
	}
	public void level_8()
	{
		loading1122.SetActive (true);

		selection.SetActive (false);
		levelNo = 8;
	}
	public void level_9()
	{
		loading1122.SetActive (true);

		selection.SetActive (false);
		levelNo = 9;
	}
	public void level_10()
	{
		loading1122.SetActive (true);

		selection.SetActive (false);
		levelNo = 10;
	}
}
