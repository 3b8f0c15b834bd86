/*
 * Builds each menu script by hand, calls its handlers directly, and checks the static engine state
 * those calls change: the loaded level, time scale, audio pause, quit flag, opened address and
 * saved progress. The constructor restores that state before every test, and Row positions the
 * mouse so a script's Update sees a press on one chosen element. Progress is written straight into
 * PlayerPrefs and WorldUnlock.num, so each test picks the world and level it means to check.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// One test a job of the menu scripts, called as the host calls them. The stand-in's state is static:
// the tests of this one class run one at a time, each from the state that a fresh start has.
public class MenuTests
{
	/// <summary>
	/// The MenuPlay test shows index 1 while pressed and index 0 after release.
	/// </summary>
	Texture2D[] tex = { new Texture2D (), new Texture2D () };

	public MenuTests ()
	{
		// A short build order: w11 sits at index 5 and w22 at 6, and a name not listed makes
		// LoadLevel do nothing.
		Application.levels = new List<string> { "Menu", "Stage", "WorldSelection", "LevelSelection", "Credits", "w11", "w22" };
		// This sets isLoadingLevel; the Replay test clears it before checking that a new load
		// happened.
		Application.LoadLevel ("Menu");
		Application.quitRequested = false;
		Input.keyDown = KeyCode.None;
		Time.timeScale = 1;
		AudioListener.pause = false;
		// WorldUnlock sets this field, and the level tests show LevelUnlock1 and LevelComplete
		// reading it as the current world.
		WorldUnlock.num = 1;
		foreach (string key in new string[] { "world", "w1", "w2" })
			PlayerPrefs.SetInt (key, 0);
	}

	// Two elements in a row, the mouse held over the second.
	GUITexture[] Row ()
	{
		// At (15, 5) the first element (x 0 to 10) misses, since 15 < 10 fails, and the second (x
		// 10 to 20, y 0 to 10) matches.
		Input.mousePosition = new Vector3 { x = 15, y = 5 };
		Input.mouseButtons[0] = true;
		return new GUITexture[] { new GUITexture { pixelInset = new Rect { width = 10, height = 10 } }, new GUITexture { pixelInset = new Rect { x = 10, width = 10, height = 10 } } };
	}

	[Fact]
	public void MenuPlayShowsPressedLoadsStageAndEscapeQuits ()
	{
		var click = new AudioClip ();
		var play = new MenuPlay { play = new GUITexture (), play_tex = tex, click = click };
		play.OnMouseDown ();
		Assert.Same (tex[1], play.play.texture);
		Assert.Same (click, play.audio.lastClip);
		play.OnMouseUp ();
		Assert.Same (tex[0], play.play.texture);
		Assert.Equal ("Stage", Application.loadedLevelName);
		play.Update ();
		Assert.False (Application.quitRequested);
		Input.keyDown = KeyCode.Escape;
		play.Update ();
		Assert.True (Application.quitRequested);
	}

	[Fact]
	public void CreditsLoadsCredits ()
	{
		var credits = new Credits { credits = new GUITexture (), credits_tex = tex };
		credits.OnMouseDown ();
		credits.OnMouseUp ();
		Assert.Equal ("Credits", Application.loadedLevelName);
	}

	[Fact]
	public void MoreOpensTheStorePage ()
	{
		var more = new More { more = new GUITexture (), more_tex = tex };
		more.OnMouseDown ();
		more.OnMouseUp ();
		// Only the start of the address is checked.
		Assert.StartsWith ("https://play.google.com/store/", Application.openedURL);
	}

	[Fact]
	public void RateQuits ()
	{
		var rate = new Rate { rate = new GUITexture (), rate_tex = tex };
		rate.OnMouseDown ();
		rate.OnMouseUp ();
		Assert.True (Application.quitRequested);
	}

	[Fact]
	public void SoundMutesAndUnmutesByTheTextureShown ()
	{
		Texture2D[] sound_tex = { new Texture2D { name = "SPEAKER" }, new Texture2D { name = "MUTE" } };
		var sound = new Sound { sound = new GUITexture { texture = sound_tex[0] }, sound_tex = sound_tex };
		sound.OnMouseDown ();
		Assert.True (AudioListener.pause);
		Assert.Same (sound_tex[1], sound.sound.texture);
		sound.OnMouseDown ();
		Assert.False (AudioListener.pause);
		Assert.Same (sound_tex[0], sound.sound.texture);
		// Start picks the shown texture from AudioListener.pause: paused shows index 1.
		AudioListener.pause = true;
		sound.Start ();
		Assert.Same (sound_tex[1], sound.sound.texture);
	}

	[Fact]
	public void StagePlayLoadsLevelSelectionAndEscapeGoesToMenu ()
	{
		var play = new StagePlay { play = new GUITexture (), play_tex = tex };
		play.OnMouseDown ();
		play.OnMouseUp ();
		Assert.Equal ("LevelSelection", Application.loadedLevelName);
		Input.keyDown = KeyCode.Escape;
		play.Update ();
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void WorldUnlockOpensWorldsUpToTheProgress ()
	{
		Texture2D[] locked = { new Texture2D (), new Texture2D () };
		var worlds = new WorldUnlock { worldArray = Row (), worldArray_tex = tex, locked = locked };
		worlds.Start ();
		Assert.Same (tex[0], worlds.worldArray[0].texture);
		Assert.Same (locked[1], worlds.worldArray[1].texture);
		// With progress 0 the second world stays shut and Menu stays loaded; at progress 1
		// clicking it loads LevelSelection and sets num to 2, the clicked world's 1-based number.
		worlds.Update ();
		Assert.Equal ("Menu", Application.loadedLevelName);
		PlayerPrefs.SetInt ("world", 1);
		worlds.Update ();
		Assert.Equal (2, WorldUnlock.num);
		Assert.Equal ("LevelSelection", Application.loadedLevelName);
	}

	[Fact]
	public void WBackLoadsMenuAndEscapeGoesToStage ()
	{
		var back = new WBack { wback = new GUITexture (), wback_tex = tex };
		back.OnMouseDown ();
		back.OnMouseUp ();
		Assert.Equal ("Menu", Application.loadedLevelName);
		Input.keyDown = KeyCode.Escape;
		back.Update ();
		Assert.Equal ("Stage", Application.loadedLevelName);
	}

	[Fact]
	public void LevelUnlockOpensLevelsUpToTheWorldsProgress ()
	{
		// World 2 reads key "w2": at 0 the second level is shut, at 1 clicking it loads "w22".
		WorldUnlock.num = 2;
		var levels = new LevelUnlock1 { levelArray = Row (), levelArray_tex = tex, locked = new Texture2D () };
		levels.Start ();
		Assert.Same (tex[0], levels.levelArray[0].texture);
		Assert.Same (levels.locked, levels.levelArray[1].texture);
		levels.Update ();
		Assert.Equal ("Menu", Application.loadedLevelName);
		PlayerPrefs.SetInt ("w2", 1);
		levels.Update ();
		Assert.Equal ("w22", Application.loadedLevelName);
	}

	[Fact]
	public void LBackLoadsWorldSelection ()
	{
		var back = new LBack { wback = new GUITexture (), wback_tex = tex };
		back.OnMouseDown ();
		back.OnMouseUp ();
		Assert.Equal ("WorldSelection", Application.loadedLevelName);
	}

	[Fact]
	public void PauseStopsTimeAndShowsThePauseMenu ()
	{
		var pause = new pauseButton { pauseMenu = new GUITexture { active = false } };
		pause.OnMouseDown ();
		Assert.Equal (0, Time.timeScale);
		Assert.True (pause.pauseMenu.active);
	}

	[Fact]
	public void ResumeRunsTimeAndHidesThePauseMenu ()
	{
		Time.timeScale = 0;
		var resume = new Resume { resume = new GUITexture (), resume_tex = tex, pauseMenu = new GUITexture () };
		resume.OnMouseDown ();
		resume.OnMouseUp ();
		Assert.Equal (1, Time.timeScale);
		Assert.False (resume.pauseMenu.active);
	}

	[Fact]
	public void ReplayRunsTimeAndLoadsTheLevelAgain ()
	{
		Application.LoadLevel ("w11");
		// Cleared so the assertion below shows that Replay started a new load.
		Application.isLoadingLevel = false;
		Time.timeScale = 0;
		var replay = new Replay { replay = new GUITexture (), replay_tex = tex };
		replay.OnMouseDown ();
		replay.OnMouseUp ();
		Assert.Equal (1, Time.timeScale);
		Assert.True (Application.isLoadingLevel);
		Assert.Equal ("w11", Application.loadedLevelName);
	}

	[Fact]
	public void HomeRunsTimeAndLoadsMenu ()
	{
		Application.LoadLevel ("w11");
		Time.timeScale = 0;
		var home = new home { homeButton = new GUITexture (), home_tex = tex };
		home.OnMouseDown ();
		home.OnMouseUp ();
		Assert.Equal (1, Time.timeScale);
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void NextLoadsTheLevelAtItsBuildIndex ()
	{
		// levelnum is a build index; 6 is w22 in this build order.
		var next = new Next { next = new GUITexture (), next_tex = tex, levelnum = 6 };
		next.OnMouseDown ();
		next.OnMouseUp ();
		Assert.Equal ("w22", Application.loadedLevelName);
	}

	[Fact]
	public void LevelCompleteSavesTheBestLevelAndOpensTheNextWorld ()
	{
		Complete (1, "w13");
		Complete (1, "w12");
		// The lower level after the higher keeps w1 at 3, and world stays 0 until "w110" raises it
		// to 1.
		Assert.Equal (3, PlayerPrefs.GetInt ("w1"));
		Assert.Equal (0, PlayerPrefs.GetInt ("world"));
		Complete (1, "w110");
		Assert.Equal (1, PlayerPrefs.GetInt ("world"));
		Complete (2, "w210");
		Assert.Equal (2, PlayerPrefs.GetInt ("world"));
		Assert.Equal (10, PlayerPrefs.GetInt ("w2"));
		Complete (1, "w110");
		// A later w110 leaves world at 2 rather than setting it back to 1.
		Assert.Equal (2, PlayerPrefs.GetInt ("world"));
	}

	void Complete (int world, string level)
	{
		WorldUnlock.num = world;
		// Assigned directly, since names such as "w13" are missing from the build order and
		// LoadLevel would ignore them.
		Application.loadedLevelName = level;
		new LevelComplete ().Start ();
	}
}
