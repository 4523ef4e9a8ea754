/*
 * Exercises the upgrade button for the jump, speed, slow and exchange modes against prices and
 * levels stored in PlayerPrefs. Digits places four point digits and five star digits, whose Heard
 * logs record the redraw messages a purchase sends. Upgrade builds a button with one texture per
 * level. Each test sets a mode flag, steps one frame so the button draws its starting texture,
 * then sends mouse messages directly.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTests : Scene
{
	/// <summary>
	/// The point and star digit rows, kept so tests can check which row was blanked and told to
	/// redraw.
	/// </summary>
	Heard[] points, stars;

	void Digits()
	{
		// Point digits end in "_pts"; star digits have no suffix. The two sets of names do not
		// overlap.
		points = Enumerable.Range(0, 4).Select(i => Put<Heard>("GUI_digit" + i + "_pts", gui: true)).ToArray();
		stars = Enumerable.Range(0, 5).Select(i => Put<Heard>("GUI_digit" + i, gui: true)).ToArray();
	}

	static GUI_Upgr_Button Upgrade()
	{
		var button = Put<GUI_Upgr_Button>("upgrade", gui: true);
		(button.buttonX1, button.buttonX1Hover, button.buttonX2, button.buttonX2Hover) = (Tex("x1"), Tex("x1Hover"), Tex("x2"), Tex("x2Hover"));
		(button.buttonX3, button.buttonX3Hover, button.buttonXMax, button.blankTexture) = (Tex("x3"), Tex("x3Hover"), Tex("max"), Tex("blank"));
		return button;
	}

	[Fact]
	public void JumpClickBuysTheNextLevelFor25PointsAndRedrawsThePointDigits()
	{
		Digits();
		// Level 1 with 30 points: one 25-point purchase leaves 5 points at level 2. The hover
		// texture for the new level is shown because the click leaves the pointer over the button.
		PlayerPrefs.SetInt("UPGRADE_Jump", 1);
		PlayerPrefs.SetInt("POINTS", 30);
		var jump = Upgrade();
		jump.thisIsJumpButton = true;
		Host.Frames();
		Assert.Equal("x2", jump.guiTexture.texture.name);
		jump.SendMessage("OnMouseDown");
		Assert.Equal((2, 5), (PlayerPrefs.GetInt("UPGRADE_Jump"), PlayerPrefs.GetInt("POINTS")));
		Assert.Equal("x3Hover", jump.guiTexture.texture.name);
		Assert.All(points, digit => Assert.Equal(("blank", "reDrawPTS"), (digit.guiTexture.texture.name, string.Join(" ", digit.got))));
		// A jump purchase must not touch the star row.
		Assert.All(stars, digit => Assert.Empty(digit.got));
	}

	[Fact]
	public void SpeedStepsFromLevel0To3For60PointsEachThenFades()
	{
		Digits();
		// 180 covers exactly three 60-point steps: 180→120→60→0. The third step reaches level 3,
		// which shows max.
		PlayerPrefs.SetInt("POINTS", 180);
		var speed = Upgrade();
		speed.thisIsSpeedButton = true;
		Host.Frames();
		Assert.Equal("x1", speed.guiTexture.texture.name);
		foreach (var (level, shown) in new[] { (1, "x2Hover"), (2, "x3Hover"), (3, "max") })
		{
			speed.SendMessage("OnMouseDown");
			Assert.Equal((level, 180 - 60 * level, shown), (PlayerPrefs.GetInt("UPGRADE_Speed"), PlayerPrefs.GetInt("POINTS"), speed.guiTexture.texture.name));
		}
		// Once at level 3, the button is faded to alpha 0.1.
		Assert.Equal(0.1f, speed.guiTexture.color.a);
	}

	[Fact]
	public void ExchangeTurns100StarsInto50PointsAndRedrawsBothRows()
	{
		Digits();
		// 100 stars are exchanged for 50 points, so 150 and 5 become 50 and 55. Only the star row
		// is blanked, but both rows are told to redraw.
		PlayerPrefs.SetInt("STARS", 150);
		PlayerPrefs.SetInt("POINTS", 5);
		var exchange = Upgrade();
		exchange.thisIsExchangeButton = true;
		Host.Frames();
		exchange.SendMessage("OnMouseDown");
		Assert.Equal((50, 55), (PlayerPrefs.GetInt("STARS"), PlayerPrefs.GetInt("POINTS")));
		Assert.All(stars, digit => Assert.Equal(("blank", "reDrawSTARS"), (digit.guiTexture.texture.name, string.Join(" ", digit.got))));
		Assert.All(points, digit => Assert.Equal("reDrawPTS", string.Join(" ", digit.got)));
	}

	[Fact]
	public void TooFewPointsLoadsTheBuyLevelAndBuysNothing()
	{
		// One point short of the 25-point jump price.
		PlayerPrefs.SetInt("POINTS", 24);
		var jump = Upgrade();
		jump.thisIsJumpButton = true;
		Host.Frames();
		jump.SendMessage("OnMouseDown");
		Assert.Equal("BUY", Application.loadedLevelName);
		Assert.Equal((0, 24), (PlayerPrefs.GetInt("UPGRADE_Jump"), PlayerPrefs.GetInt("POINTS")));
	}

	[Fact]
	public void AStoredLevel3ShowsMaxFadedAndIgnoresClicksAndHover()
	{
		PlayerPrefs.SetInt("UPGRADE_Slow", 3);
		PlayerPrefs.SetInt("POINTS", 100);
		// A named level is loaded first so that an unchanged level name afterwards proves BUY was
		// not loaded.
		Application.LoadLevel("upgrades");
		var slow = Upgrade();
		slow.thisIsSlowButton = true;
		Host.Frames();
		Assert.Equal(("max", 0.1f), (slow.guiTexture.texture.name, slow.guiTexture.color.a));
		slow.SendMessage("OnMouseEnter");
		slow.SendMessage("OnMouseDown");
		Assert.Equal(("max", 3, 100, "upgrades"), (slow.guiTexture.texture.name, PlayerPrefs.GetInt("UPGRADE_Slow"), PlayerPrefs.GetInt("POINTS"), Application.loadedLevelName));
	}
}
