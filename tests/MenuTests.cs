/*
 * Drives the menu, save, frame-counter, music and back-key scripts through the host's frame loop
 * and checks what they leave behind in PlayerPrefs, in the scene and in the billing log. Each test
 * places its objects with Put or Music, optionally seeds PlayerPrefs, steps frames or sends
 * messages, then asserts. The Scene base constructor empties the scene, the save and the billing
 * log before each test. Because state is shared, tests run one at a time.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	/// <summary>Marks the jailStart prefab, so a test can count the copies that were started.</summary>
	class Spawned : MonoBehaviour
	{
		/// <summary>
		/// Static, so it outlives each test and is not cleared by the Scene constructor; the first
		/// test resets it by hand.
		/// </summary>
		public static int count;

		void Start() => count++;
	}

	[Fact]
	public void FirstStartWritesTheDefaultSaveAndSpawnsAJailEvery6Seconds()
	{
		var menu = Put<onStart>("menu");
		menu.jailStart = Host.Prefab("jailStart");
		menu.jailStart.AddComponent<Spawned>();
		// Reset after the marker is added and before any frame runs, so only starts from this
		// test's frames are counted.
		Spawned.count = 0;
		// The FPS test reads 50.00 after 26 frames, which puts 302 frames just past 6 game
		// seconds. That is enough for two starts of the marked copy.
		Host.Frames(302);
		Assert.Equal(("available", "unavailable", "unavailable", 1, 1), (PlayerPrefs.GetString("lvl1Status"), PlayerPrefs.GetString("lvl2Status"),
			PlayerPrefs.GetString("lvl22Status"), PlayerPrefs.GetInt("lvl22FirstLoad"), PlayerPrefs.GetInt("NOTVERYFIRSTLOAD")));
		Assert.Equal((0, 51, 1, 0, 0, 1), (PlayerPrefs.GetInt("POINTS"), PlayerPrefs.GetInt("STARS"), PlayerPrefs.GetInt("ATTEMPTS"),
			PlayerPrefs.GetInt("UPGRADE_Jump") + PlayerPrefs.GetInt("UPGRADE_Speed") + PlayerPrefs.GetInt("UPGRADE_Slow"), PlayerPrefs.GetInt("PLAYED"), PlayerPrefs.GetInt("SOUND_ON")));
		Assert.Equal(2, Spawned.count);
		Assert.NotNull(GameObject.Find("jailStart(Clone)"));
	}

	[Fact]
	public void ALaterStartKeepsTheSave()
	{
		// Setting the later-load flag should stop the defaults from being written, so the seeded 7
		// stars survive. lvl1Status stays unset, and an unset key reads as "".
		PlayerPrefs.SetInt("NOTVERYFIRSTLOAD", 1);
		PlayerPrefs.SetInt("STARS", 7);
		Put<onStart>("menu").jailStart = Host.Prefab("jailStart");
		Host.Frames();
		Assert.Equal((7, ""), (PlayerPrefs.GetInt("STARS"), PlayerPrefs.GetString("lvl1Status")));
	}

	[Fact]
	public void NewGameOverwritesTheSaveWithTheDefaults()
	{
		// Seeds values that the defaults must replace. A level status other than 1 or 2 is
		// included to show that statuses further down the list are reset too.
		PlayerPrefs.SetString("lvl7Status", "gold");
		PlayerPrefs.SetInt("POINTS", 99);
		PlayerPrefs.SetInt("UPGRADE_Slow", 3);
		// The new-game message is sent directly, with no frame stepped, so the defaults must be
		// written synchronously.
		Put<START>("menu").SendMessage("INITIATENEWGAME");
		Assert.Equal(("unavailable", "available", 1), (PlayerPrefs.GetString("lvl7Status"), PlayerPrefs.GetString("lvl1Status"), PlayerPrefs.GetInt("lvl7FirstLoad")));
		Assert.Equal((0, 51, 0, 1, 1), (PlayerPrefs.GetInt("POINTS"), PlayerPrefs.GetInt("STARS"), PlayerPrefs.GetInt("UPGRADE_Slow"), PlayerPrefs.GetInt("PLAYED"), PlayerPrefs.GetInt("SOUND_ON")));
	}

	[Fact]
	public void LevelCompleteTextNamesTheStoredLevel()
	{
		PlayerPrefs.SetInt("LEVEL", 12);
		var text = Put<GUIText>("complete");
		text.gameObject.AddComponent<nextLevel>();
		Host.Frames();
		Assert.Equal("LEVEL 12 COMPLETE", text.text);
	}

	[Fact]
	public void FinishTitleShowsTheStoredLevelsMedalAndKeepsItsTextureOtherwise()
	{
		PlayerPrefs.SetInt("LEVEL", 4);
		// The last pair covers a status with no medal, where the texture assigned below is
		// expected to stay as it was.
		foreach (var (status, shown) in new[] { ("gold", "gold"), ("silver", "silver"), ("bronze", "bronze"), ("available", "before") })
		{
			PlayerPrefs.SetString("lvl4Status", status);
			// A new title is made on each pass while older ones stay in the scene; each reads
			// level 4's status on its next frame.
			var title = Put<GUI_finishTitle>("title", gui: true);
			(title.titleGold, title.titleSilver, title.titleBronze, title.guiTexture.texture) = (Tex("gold"), Tex("silver"), Tex("bronze"), Tex("before"));
			Host.Frames();
			Assert.Equal(shown, title.guiTexture.texture.name);
		}
	}

	[Fact]
	public void FpsShowsTheMeanFramesPerGameSecondEachInterval()
	{
		var text = Put<GUIText>("fps");
		text.gameObject.AddComponent<FPS>();
		// After 24 frames no interval has completed, so the text is still unset; two more frames
		// complete it.
		Host.Frames(24);
		Assert.Null(text.text);
		Host.Frames(2);
		// Formatted the same way the expected value is, so the check does not depend on the
		// culture's decimal mark.
		Assert.Equal((50.0).ToString("f2"), text.text);
	}

	[Fact]
	public void FpsWithoutAGuiTextSaysSoAndDisablesItself()
	{
		var fps = Put<FPS>("fps");
		var output = new StringWriter();
		var console = Console.Out;
		// Console output is captured so the warning can be compared, then restored in finally so a
		// failure here does not swallow later output.
		Console.SetOut(output);
		try { Host.Frames(30); }
		finally { Console.SetOut(console); }
		Assert.Equal("FramesPerSecond needs a GUIText component!", output.ToString().Trim());
		Assert.False(fps.enabled);
	}

	/// <summary>
	/// Builds a music object with a 30-second clip and a dialog prefab that carries the GUITexture
	/// and progressV the back-key prompt uses.
	/// </summary>
	static music Music(string name)
	{
		var song = new GameObject(name);
		song.AddComponent<AudioSource>().clip = new AudioClip { length = 30 };
		var tune = song.AddComponent<music>();
		tune.dialog = Host.Prefab("dialog");
		tune.dialog.AddComponent<GUITexture>();
		tune.dialog.AddComponent<progressV>();
		return tune;
	}

	[Fact]
	public void FirstMusicBecomesBGMusicKeptAcrossLevelsAndReplaysItsClip()
	{
		// With sound off, the kept music is expected to play at volume 0.
		PlayerPrefs.SetInt("SOUND_ON", 0);
		var first = Music("music");
		Host.Frames();
		Assert.Equal(("BGMusic", 0f, 1), (first.gameObject.name, first.audio.volume, first.audio.played.Count));
		// After a level load, the first object survives as BGMusic and keeps replaying. The newer
		// copy keeps its name and never plays.
		Application.LoadLevel("next");
		var later = Music("music");
		Host.Frames(950);
		Assert.Equal(2, first.audio.played.Count);
		Assert.Equal(("music", 0), (later.gameObject.name, later.audio.played.Count));
		Assert.Same(first.gameObject, GameObject.Find("BGMusic"));
		Application.LoadLevel("third");
		// Renaming the surviving dialog copy and then finding no other shows that only one copy
		// exists after a further load.
		GameObject.Find("dialog(Clone)").name = "kept";
		Assert.Null(GameObject.Find("dialog(Clone)"));
	}

	[Fact]
	public void EscapeShowsThePromptAndASecondWithin3SecondsQuits()
	{
		Music("music");
		Put<BUY_initIAB>("billing");
		Host.Frames();
		var prompt = GameObject.Find("dialog(Clone)").guiTexture;
		Host.Key(KeyCode.Escape);
		// 149 frames is still under 3 game seconds, so the second press counts as a quit and the
		// billing service is stopped.
		Host.Frames(149);
		Assert.Equal(0.5f, prompt.color.a);
		Host.Key(KeyCode.Escape);
		Host.Frames();
		Assert.Equal("stopBillingService", IABAndroid.asked[^1]);
	}

	[Fact]
	public void ASecondEscapeAfter3SecondsOnlyShowsThePromptAgain()
	{
		Music("music");
		Put<BUY_initIAB>("billing");
		Host.Frames();
		var prompt = GameObject.Find("dialog(Clone)");
		Host.Key(KeyCode.Escape);
		// 151 frames is just over 3 game seconds, so the second press only shows the prompt again
		// and no stop call is logged.
		Host.Frames(151);
		prompt.SendMessage("fadeIn");
		Host.Key(KeyCode.Escape);
		Host.Frames();
		Assert.Equal(0.5f, prompt.guiTexture.color.a);
		Assert.DoesNotContain("stopBillingService", IABAndroid.asked);
	}
}
