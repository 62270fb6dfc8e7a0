// The game's jobs, played through the host's scenes and commands. The scripts share static state,
// so the tests stay in this one class, which runs them one at a time.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
	/// <summary>
	/// Receives everything written to Console, so Asked can count ad requests and opened addresses.
	/// </summary>
	readonly StringWriter output = new StringWriter ();
	Game game;

	public GameTests ()
	{
		// The scripts keep static fields across tests, so the level number and saved prefs are
		// reset here; the output is redirected before the Game is built, so ads asked during the
		// first scene's Start are counted.
		main_manu.levelNo = 0;
		PlayerPrefs.ints.Clear ();
		Console.SetOut (output);
		game = new Game ();
	}

	void Run (params string[] commands)
	{
		foreach (var command in commands)
			game.Run (command);
	}

	/// <summary>
	/// Throws if the current scene has no object with that name.
	/// </summary>
	bool Shown (string name) => game.Find (name).activeSelf;
	string Timer => game.Find ("timer").GetComponent<Text> ().text;
	/// <summary>
	/// Split returns one more piece than there are matches; for example, two matches give three
	/// pieces, so the result is 2.
	/// </summary>
	int Asked (string text) => output.ToString ().Split (text).Length - 1;

	[Fact]
	public void Menu_PlayShowsObjectivesWithInterstitial_BackGoesToSelection ()
	{
		// The banner request from loading the menu is already there before any command runs.
		Assert.Equal (1, Asked ("ad: ShowBannerAtTop"));
		Run ("play");
		Assert.False (Shown ("menu"));
		Assert.True (Shown ("objectiveSelect"));
		Assert.Equal (1, Asked ("ad: ShowInterstitial"));
		Run ("back");
		Assert.False (Shown ("objectiveSelect"));
		Assert.True (Shown ("selection"));
	}

	[Fact]
	public void LevelButton_LoadsLevelSceneWithItsTime ()
	{
		Run ("play", "back", "level_7");
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal ("60", Timer);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, Asked ("ad: HideBanner"));
	}

	[Fact]
	public void QuitPrompt_EscapeTogglesIt_QuitNoClosesIt_QuitYesQuits ()
	{
		Run ("key Escape");
		Assert.True (Shown ("quitshow"));
		Assert.False (Shown ("menu"));
		Run ("quitno");
		Assert.False (Shown ("quitshow"));
		Assert.True (Shown ("menu"));
		Run ("key Escape");
		Assert.True (Shown ("quitshow"));
		Run ("key Escape");
		Assert.False (Shown ("quitshow"));
		Assert.True (Shown ("menu"));
		// Each of the three Escape presses asked for that ad once.
		Assert.Equal (3, Asked ("ad: ShowAppLovinHeyzap"));
		Run ("quityes");
		Assert.True (Application.quitting);
	}

	[Fact]
	public void Sound_MutesThenUnmutes ()
	{
		var button = game.Find ("sound_btn").GetComponent<Image> ();
		Run ("Sound");
		Assert.Equal (0, AudioListener.volume);
		Assert.Equal ("sound_off", button.sprite.name);
		Run ("Sound");
		Assert.Equal (1, AudioListener.volume);
		Assert.Equal ("sound_on", button.sprite.name);
	}

	[Fact]
	public void Links_OpenStoreAddresses ()
	{
		// The second rateus runs after level_1 has loaded the level scene, and it is expected to
		// open the same address as the first one.
		Run ("rateus", "more", "level_1", "rateus");
		Assert.Equal (2, Asked ("open https://play.google.com/store/apps/details?id=com.example.app"));
		Assert.Equal (1, Asked ("open https://play.google.com/store/apps/dev?id=0000000000000000000"));
	}

	[Fact]
	public void Countdown_EndsLevelOnceAtZero ()
	{
		// 39 seconds is 1950 frames of 0.02 s; the countdown reads "01" and reaches zero during
		// the next two seconds.
		Run ("level_1", "wait 39");
		Assert.Equal ("01", Timer);
		Assert.False (Shown ("level_fail"));
		Run ("wait 2");
		Assert.True (Shown ("level_fail"));
		Assert.Equal (0, Time.timeScale);
		// More frames after the fail must not ask for the fail ad again.
		Run ("wait 1");
		Assert.Equal (1, Asked ("ad: ShowHeyzappUnity"));
	}

	[Fact]
	public void Crashes_FourthFailCrashFailsLevel_OtherTagsCostNothing ()
	{
		// The "wall" crash does not count, so only the fifth crash, the fourth tagged "fail", ends
		// the level.
		Run ("level_1", "crash fail", "crash fail", "crash fail", "crash wall");
		Assert.False (Shown ("level_fail"));
		Assert.Equal (1, Time.timeScale);
		Run ("crash fail");
		Assert.True (Shown ("level_fail"));
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (1, Asked ("ad: ShowHeyzappUnity"));
	}

	[Fact]
	public void Finish_ShowsLevelCompleteAndSavesUnlockWithoutLowering ()
	{
		Run ("level_5", "reach wall");
		Assert.False (Shown ("level_complete"));
		Run ("reach com");
		Assert.True (Shown ("level_complete"));
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (1, Asked ("ad: ShowUnityHeyzappApplovin"));
		// Finishing level 5 saves 6, and finishing level 3 afterwards must not lower it.
		Assert.Equal (6, PlayerPrefs.GetInt ("levels"));
		Run ("menu", "level_3", "reach com");
		Assert.Equal (6, PlayerPrefs.GetInt ("levels"));
	}

	[Fact]
	public void Pause_FreezesTimerUntilResume ()
	{
		// The timeScale is 0 while paused, so the 250 frames of "wait 5" each add zero time.
		Run ("level_1", "pause", "wait 5");
		Assert.True (Shown ("level_pause"));
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (1, Asked ("ad: ShowHeyzappApplovinUnity"));
		Assert.Equal ("40", Timer);
		Run ("resume", "wait 5");
		Assert.False (Shown ("level_pause"));
		Assert.Equal ("35", Timer);
	}

	[Fact]
	public void Navigation_RestartNextMenu_ResetTimeScale ()
	{
		// Restart reloads level 3 at its full time, so the 10 seconds already spent are gone.
		Run ("level_3", "wait 10", "pause", "restart");
		Assert.Equal ("45", Timer);
		Assert.Equal (1, Time.timeScale);
		Run ("pause", "next");
		Assert.Equal (4, main_manu.levelNo);
		Assert.Equal ("40", Timer);
		Assert.Equal (1, Time.timeScale);
		Run ("pause", "menu");
		Assert.Equal (0, Application.loadedLevel);
		Assert.Equal (1, Time.timeScale);
		// Going back to the menu runs the menu's Start again, which asks for a second banner.
		Assert.Equal (2, Asked ("ad: ShowBannerAtTop"));
	}
}
