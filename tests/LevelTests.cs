/*
 * Builds a level's pieces around a ball at (10, 3, 0) with scale 2, then checks the boost buttons,
 * touch handling, shadows, particles, bars, countdown, score popup, level-22 tiles, tinting and
 * bobbing through frames and messages. Each check reads positions, textures, colours or recorded
 * messages after a known number of 0.02 s frames, so each expected number is a per-frame step
 * times a frame count.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Scene
{
	readonly GameObject ball;

	/// <summary>
	/// xUnit makes a new instance for each test, so every test builds its own ball.
	/// </summary>
	public LevelTests()
	{
		ball = new GameObject("ball_Main");
		ball.transform.position = new Vector3(10, 3, 0);
		ball.transform.localScale = new Vector3(2, 2, 2);
	}

	static GUITexture Boost<T>(string name) where T : Component, new()
	{
		var prefab = Host.Prefab(name);
		prefab.AddComponent<GUITexture>();
		// dynamic sets the texture fields by name, since the speed and slow scripts share no type
		// here.
		var look = (dynamic)prefab.AddComponent<T>();
		(look.buttonX0, look.buttonX1, look.buttonX2, look.buttonX3) = (Tex("x0"), Tex("x1"), Tex("x2"), Tex("x3"));
		return prefab.guiTexture;
	}

	[Fact]
	public void BoostButtonsAppearOnlyForOwnedUpgradesShowingTheUsesLeft()
	{
		// With two speed uses and no slow ones, the speed copy shows the texture for 2 and no slow
		// copy is made.
		PlayerPrefs.SetInt("UPGRADE_Speed", 2);
		var draw = Put<GUI_DrawSpeed>("boosts");
		(draw.GUI_buttonSpeed, draw.GUI_buttonSlow) = (Boost<GUI_buttonSpeed>("speed"), Boost<GUI_buttonSlow>("slow"));
		Host.Frames();
		Assert.Equal("x2", GameObject.Find("speed(Clone)").guiTexture.texture.name);
		Assert.Null(GameObject.Find("slow(Clone)"));
	}

	[Fact]
	public void EachBoostClickSpendsAUseAndPushesTheBallAlongX_NoUseLeftDoesNothing()
	{
		ball.AddComponent<Rigidbody>();
		PlayerPrefs.SetInt("UPGRADE_Speed", 1);
		PlayerPrefs.SetInt("UPGRADE_Slow", 1);
		var speed = (GameObject)Object.Instantiate(Boost<GUI_buttonSpeed>("speed").gameObject);
		var slow = (GameObject)Object.Instantiate(Boost<GUI_buttonSlow>("slow").gameObject);
		Host.Frames();
		speed.SendMessage("OnMouseDown");
		// One speed click leaves velocity x at 4 and the button on its empty texture; the second
		// click, with no use left, changes nothing; the slow click brings x back to 0.
		Assert.Equal((4f, "x0"), (ball.rigidbody.velocity.x, speed.guiTexture.texture.name));
		speed.SendMessage("OnMouseDown");
		Assert.Equal(4f, ball.rigidbody.velocity.x);
		slow.SendMessage("OnMouseDown");
		Assert.Equal((0f, "x0"), (ball.rigidbody.velocity.x, slow.guiTexture.texture.name));
	}

	[Fact]
	public void TouchesInThePlayBandSetTheBallsFlags()
	{
		var heard = ball.AddComponent<Heard>();
		new GameObject("camera_Main").AddComponent<Camera>();
		Put<GUI_forMouseDown>("area", 0.5f, 0.5f, gui: true);
		// One touch per frame, since input is cleared when a frame ends; the expected list has
		// Began set both flags, Moved and Stationary set only the mouse-down flag, and Ended and
		// Canceled clear both.
		foreach (var phase in new[] { TouchPhase.Began, TouchPhase.Moved, TouchPhase.Stationary, TouchPhase.Ended, TouchPhase.Canceled })
		{
			Host.Touch(400, 240, phase);
			Host.Frames();
		}
		Assert.Equal(new[] { "setFlagMouseDown True", "setFlagTapBegan True", "setFlagMouseDown True", "setFlagMouseDown True",
			"setFlagMouseDown False", "setFlagTapBegan False", "setFlagMouseDown False", "setFlagTapBegan False" }, heard.got);
	}

	[Fact]
	public void TouchesOutsideTheBandOrTheTextureSendNothing()
	{
		var heard = ball.AddComponent<Heard>();
		new GameObject("camera_Main").AddComponent<Camera>();
		var area = Put<GUI_forMouseDown>("area", 0.5f, 0.5f, gui: true);
		// At half width the texture covers x 200 to 600 px; y 70 and 310 still lie within its full
		// height, so only the script's own band check can reject them, while x 100 misses the
		// texture.
		area.transform.localScale = new Vector3(0.5f, 1, 1);
		foreach (var (x, y) in new[] { (400f, 70f), (400f, 310f), (100f, 240f) })
		{
			Host.Touch(x, y, TouchPhase.Began);
			Host.Frames();
		}
		Assert.Empty(heard.got);
	}

	[Fact]
	public void ShadowsFollowTheBall()
	{
		var shadow = Put<ballShadow>("ballShadow");
		var under = Put<myShadowMove>("shadow");
		var flat = Put<myShadowMoveLvl4>("shadowLvl4", 0, 0.2f);
		shadow.myTransform = under.parent = flat.parent = ball.transform;
		Host.Frames();
		// With the ball at y 3, ballShadow goes to y 1.55 and myShadowMove to 2.1, while
		// myShadowMoveLvl4 takes the ball's x but keeps its own y of 0.2.
		Assert.Equal(new Vector3(10, 1.55f, 0), shadow.transform.position);
		Assert.Equal(new Vector3(10, 2.1f, 0), under.transform.position);
		Assert.Equal(new Vector3(10, 0.2f, 0), flat.transform.position);
	}

	[Fact]
	public void ParticleEmittersStopThenStayAtTheBallAndEmit15OnRequest()
	{
		MonoBehaviour Emitter<T>() where T : MonoBehaviour, new()
		{
			var made = new GameObject(typeof(T).Name);
			made.AddComponent<ParticleSystem>();
			return made.AddComponent<T>();
		}
		var emitters = new[] { Emitter<particlesBallJump>(), Emitter<particlesBallSlow>(), Emitter<particlesBallSpeed>(), Emitter<particlesBallTail>() };
		Host.Frames();
		// After one frame the emitters sit at x 10, 11, 11 and 9 and at y 2.5, half a unit under
		// the ball.
		Assert.Equal(new[] { 10f, 11, 11, 9 }, emitters.Select(e => e.transform.position.x));
		Assert.All(emitters, e => Assert.Equal(2.5f, e.transform.position.y));
		foreach (var e in emitters) e.SendMessage("setEnableEmission", true);
		var systems = emitters.Select(e => (ParticleSystem)e.gameObject.GetComponent(typeof(ParticleSystem)));
		Assert.All(systems, p => Assert.Equal((false, 15), (p.isPlaying, p.particleCount)));
	}

	[Fact]
	public void ProgressBarGrowsAboveTheShadowObjectUpTo2AndHidesOnStop()
	{
		new GameObject("ballEmpt_forShadow").transform.position = new Vector3(4, 1.5f, 0);
		var bar = Put<progressBar>("bar");
		bar.SendMessage("flagStartScale");
		// The message sets this position at once, before any frame has run.
		Assert.Equal(new Vector3(4, 17.59798f, 0), bar.transform.position);
		Host.Frames(10);
		// 10 frames grow x to 0.072, a step of 0.0072 a frame; reaching 2 takes about 278 frames,
		// so after 300 more it sits at the cap or one step past it.
		Assert.Equal(0.072f, bar.transform.localScale.x, 4);
		// The bar stands 1 above the (4, 1.5, 0) object it follows.
		Assert.Equal(new Vector3(4, 2.5f, 0), bar.transform.position);
		Host.Frames(300);
		Assert.InRange(bar.transform.localScale.x, 2f, 2.0072f);
		bar.SendMessage("flagStopScale");
		Assert.Equal(-17, bar.transform.position.y);
	}

	[Fact]
	public void ProgressBar2DSlidesToHalfIn6SecondsAndStopResetsIt()
	{
		var bar = Put<progressBar2D>("bar2D");
		Host.Frames();
		Assert.Equal(-0.5f, bar.transform.position.x);
		bar.SendMessage("flagStartScale");
		Host.Frames(149);
		// 149 frames after the start, x has gone from -0.5 to 0 and z reads 0.5.
		Assert.Equal((0f, 0.5f), (bar.transform.position.x, bar.transform.position.z), new Near());
		bar.SendMessage("flagStopScale");
		Host.Frames(10);
		Assert.Equal(-0.5f, bar.transform.position.x);
	}

	[Fact]
	public void ProgressVMovesUpAndFades()
	{
		var bar = Put<progressV>("barV", 0, 0.1f, gui: true);
		bar.SendMessage("move");
		bar.SendMessage("fadeOut");
		// Both messages act at once: y rises from 0.1 to 0.105 and alpha drops to 0.5.
		Assert.Equal((0.105f, 0.5f), (bar.transform.position.y, bar.guiTexture.color.a), new Near());
		bar.SendMessage("fadeIn");
		Assert.Equal(1f, bar.guiTexture.color.a);
	}

	[Fact]
	public void CountdownShowsItsNumberThenSlidesAndFadesUntilParked()
	{
		var countdown = Put<countdownScript>("countdown", gui: true);
		Host.Frames();
		countdown.SendMessage("flagStartScale", 2);
		Assert.Equal(("cd2", new Vector3(0.6f, 0.5f, 0), 0.7f), (countdown.guiTexture.texture.name, countdown.transform.position, countdown.guiTexture.color.a));
		Host.Frames();
		// One frame moves x on by 0.005 and takes 0.009 off alpha.
		Assert.Equal((0.605f, 0.691f), (countdown.transform.position.x, countdown.guiTexture.color.a), new Near());
		countdown.SendMessage("flagStopScale");
		Host.Frames();
		Assert.Equal(-2f, countdown.transform.position.x);
	}

	[Fact]
	public void ScorePopupFollowsTheBallDriftingAndFadingUntilParked()
	{
		var popup = Put<resizeScript>("popup");
		popup.gameObject.AddComponent<Renderer>();
		Host.Frames();
		popup.SendMessage("flagStartScale", ball);
		// Measured from the ball at (10, 3, 0), the popup appears 7 to the right, 4.5 up and at z
		// 30.
		Assert.Equal((new Vector3(17, 7.5f, 30), 1f), (popup.transform.position, popup.renderer.material.color.a));
		Host.Frames(2);
		// Two frames add 0.048 a frame to x and take 0.018 a frame off alpha.
		Assert.Equal((17.096f, 0.964f), (popup.transform.position.x, popup.renderer.material.color.a), new Near());
		popup.SendMessage("flagStopScale");
		Host.Frames();
		Assert.Equal(-30f, popup.transform.position.y);
	}

	[Fact]
	public void Level22TilesAreDrawnInTheirSlotsAndRespawnPutsTile11Back()
	{
		var path = Put<pathLvl22>("path");
		path.gameObject.AddComponent<Renderer>().materials = Enumerable.Range(0, 9).Select(_ => new Material { mainTexture = Tex("tile0") }).ToArray();
		for (int step = 1; step <= 3; step++) path.SendMessage("drawStart", step);
		// Steps 1 to 3 change only slots 3, 4, 6 and 8, and respawn puts tile11 back in just those
		// four.
		Assert.Equal("tile0 tile0 tile0 tile19 tile19 tile0 tile19 tile0 tile20", string.Join(" ", path.renderer.materials.Select(m => m.mainTexture.name)));
		path.SendMessage("respawn");
		Assert.Equal("tile0 tile0 tile0 tile11 tile11 tile0 tile11 tile0 tile11", string.Join(" ", path.renderer.materials.Select(m => m.mainTexture.name)));
	}

	[Fact]
	public void MaterialColorTintsTheRendererOrElseTheTextAndFades()
	{
		var sign = Put<materialColor>("sign");
		sign.gameObject.AddComponent<Renderer>();
		(sign.changeColor, sign.red, sign.alpha) = (true, 0.2f, 0.5f);
		var text = Put<materialColor>("text");
		text.gameObject.AddComponent<GUIText>();
		(text.changeColor, text.green) = (true, 0.3f);
		Host.Frames();
		// Channels the test leaves unset come out as 1; the object with no Renderer gets its tint
		// on the GUIText material.
		Assert.Equal(new Color(0.2f, 1, 1, 0.5f), sign.renderer.material.color);
		Assert.Equal(new Color(1, 0.3f, 1, 1), text.guiText.material.color);
		sign.SendMessage("fade", 1);
		Host.Frames();
		// fade(1) takes 0.018 a frame off alpha, from 0.5 to 0.482; fade(-1) adds it back,
		// reaching 0.518 after two frames.
		Assert.Equal(0.482f, sign.renderer.material.color.a, 4);
		sign.SendMessage("fade", -1);
		Host.Frames(2);
		Assert.Equal(0.518f, sign.renderer.material.color.a, 4);
	}

	[Fact]
	public void BobbingWaitsThenMovesAndTurnsAtTheRange()
	{
		var bob = Put<moveUpDown>("logo", 0, 5);
		(bob.myYieldTime, bob.range) = (1, 0);
		Host.Frames(50);
		// 50 frames cover the 1 s wait with y still at 5; two more frames reach 4.89.
		Assert.Equal(5f, bob.transform.position.y);
		Host.Frames(2);
		Assert.Equal(4.89f, bob.transform.position.y, 4);
		var heights = Enumerable.Range(0, 100).Select(_ => { Host.Frames(); return bob.transform.position.y; }).ToArray();
		// Over the next 100 frames y dips to between 2.8 and 3 and then turns back up.
		Assert.InRange(heights.Min(), 2.8f, 3f);
		Assert.True(heights.Last() > heights.Min());
	}
}

/// <summary>Compares pairs of floats to four decimals.</summary>
class Near : System.Collections.Generic.IEqualityComparer<(float, float)>
{
	public bool Equals((float, float) a, (float, float) b) => System.Math.Abs(a.Item1 - b.Item1) < 1e-4 && System.Math.Abs(a.Item2 - b.Item2) < 1e-4;
	/// <summary>
	/// Every pair gets the same hash, so comparison always falls through to Equals and its 1e-4
	/// tolerance on each item.
	/// </summary>
	public int GetHashCode((float, float) pair) => 0;
}
