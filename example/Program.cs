// Plays the engine's part for one run through the game: it loads each scene with the objects the
// scripts look for and their inspector values, runs frames, delivers the player's clicks, touches
// and keys and the messages the rest of the game sends, and prints what the scripts did.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// Builds a texture that carries only a name, so the output can tell which image a script put up by
// printing that name through Name.
Texture2D Tex(string name) => new Texture2D { name = name };
// Prints each axis with at most three decimals and no trailing zeros, so (10, 1.5, 0) rather than
// padded figures.
string V(Vector3 v) => $"({v.x:0.###}, {v.y:0.###}, {v.z:0.###})";
// Relies on the engine object's conversion to bool, so a null texture prints "none"; a texture
// made by Tex("none") prints the same word.
string Name(Texture t) => t ? t.name : "none";
// Pads the job number to two columns so that lines from different jobs line up.
void Say(int job, string what) => Console.WriteLine($"job {job,2}: {what}");
// Keys never saved read back as 0 or as an empty string, so a first run prints zeros rather than
// failing.
string Saved() => $"POINTS {PlayerPrefs.GetInt("POINTS")}, STARS {PlayerPrefs.GetInt("STARS")}, PLAYED {PlayerPrefs.GetInt("PLAYED")}, ATTEMPTS {PlayerPrefs.GetInt("ATTEMPTS")}, "
	+ $"lvl1 {PlayerPrefs.GetString("lvl1Status")}, lvl7 {PlayerPrefs.GetString("lvl7Status")}, lvl7FirstLoad {PlayerPrefs.GetInt("lvl7FirstLoad")}, "
	+ $"jump {PlayerPrefs.GetInt("UPGRADE_Jump")}, speed {PlayerPrefs.GetInt("UPGRADE_Speed")}, slow {PlayerPrefs.GetInt("UPGRADE_Slow")}, SOUND_ON {PlayerPrefs.GetInt("SOUND_ON")}";
// The GameObject constructor adds a Transform and puts the object in the scene, so what Make
// returns can be found by name until the next LoadLevel removes it.
GameObject Make(string name, float x = 0, float y = 0, float z = 0)
{
	var made = new GameObject(name);
	made.transform.position = new Vector3(x, y, z);
	return made;
}
T With<T>(GameObject owner) where T : Component, new() => owner.AddComponent<T>();
// Adds the GUITexture before the script, with a texture named after the given string, so the
// starting image can be printed.
T WithTexture<T>(GameObject owner, string texture) where T : Component, new()
{
	With<GUITexture>(owner).texture = Tex(texture);
	return With<T>(owner);
}

// The menu: first run, music, FPS readout, bobbing logo and billing start.
var jailStart = Host.Prefab("jailStart");
With<Spawned>(jailStart);
// Only a copy of this prefab can be in the scene, under the name "dialog(Clone)" that is looked up
// near the end of the run.
var dialog = Host.Prefab("dialog");
WithTexture<progressV>(dialog, "quitPrompt");
// LoadLevel runs first so that the previous scene is cleared before the new menu objects are
// added; objects marked with DontDestroyOnLoad survive it.
music LoadMenu()
{
	Application.LoadLevel("menu");
	var menu = Make("menu");
	With<onStart>(menu).jailStart = jailStart;
	With<START>(menu);
	With<BUY_initIAB>(menu);
	var song = Make("music");
	// The expectation about replays printed below is worked out from this 30 s length.
	With<AudioSource>(song).clip = new AudioClip { name = "theme", length = 30 };
	var tune = With<music>(song);
	tune.dialog = dialog;
	return tune;
}
var firstMusic = LoadMenu();
var fps = With<GUIText>(Make("fps"));
With<FPS>(fps.gameObject);
var logo = With<moveUpDown>(Make("logo", 0, 5));
(logo.myYieldTime, logo.range) = (1, 0.5f);
// 1000 frames at 0.02 s each make 20 s of game time; the first frame keeps running Start until no
// behaviour is waiting, and that includes copies instantiated by another Start.
Host.Frames(1000);
Say(6, "first run save: " + Saved() + $", NOTVERYFIRSTLOAD {PlayerPrefs.GetInt("NOTVERYFIRSTLOAD")}");
// Spawned.count is static and never reset, so a later menu load adds to the same count.
Say(6, $"jailStart copies in 20 s: {Spawned.count}");
Say(11, $"{firstMusic.gameObject.name}: volume {firstMusic.audio.volume}, clip played {firstMusic.audio.played.Count} times in 20 s (every 30 - 11 s)");
Say(10, "FPS readout: " + fps.text);
Say(19, $"logo started at y 5, waited 1 s, bobs 0.1 a frame within 5 ± 2.5: now y {logo.transform.position.y:0.##}");
Say(1, "billing: " + string.Join(", ", IABAndroid.asked));
// SendMessage reaches every MonoBehaviour on the menu object; when none has INITIATENEWGAME, an
// error goes to standard error instead.
GameObject.Find("menu").SendMessage("INITIATENEWGAME");
Say(7, "new game save: " + Saved());

// The upgrade shop, with points and stars earned in play.
PlayerPrefs.SetInt("POINTS", 90);
PlayerPrefs.SetInt("STARS", 250);
Application.LoadLevel("upgrades");
// digits[0] to [3] are the point digits and [4] to [8] the star digits, so digits[8] is
// GUI_digit4; each Receiver records the redraw messages it is sent.
var digits = new[] { "GUI_digit0_pts", "GUI_digit1_pts", "GUI_digit2_pts", "GUI_digit3_pts", "GUI_digit0", "GUI_digit1", "GUI_digit2", "GUI_digit3", "GUI_digit4" }
	.Select(name => WithTexture<Receiver>(Make(name), "digit")).ToArray();
// Each level's texture is named after the button plus the level, for example "jump2Hover", so the
// printed name shows which level the button displays.
GUI_Upgr_Button Upgrade(string name)
{
	var button = WithTexture<GUI_Upgr_Button>(Make(name), "none");
	(button.buttonX1, button.buttonX1Hover, button.buttonX2, button.buttonX2Hover) = (Tex(name + "1"), Tex(name + "1Hover"), Tex(name + "2"), Tex(name + "2Hover"));
	(button.buttonX3, button.buttonX3Hover, button.buttonXMax, button.blankTexture) = (Tex(name + "3"), Tex(name + "3Hover"), Tex(name + "Max"), Tex("blank"));
	return button;
}
var jump = Upgrade("jump");
var speed = Upgrade("speed");
var exchange = Upgrade("exchange");
(jump.thisIsJumpButton, speed.thisIsSpeedButton, exchange.thisIsExchangeButton) = (true, true, true);
Host.Frames();
string Shop() => $"POINTS {PlayerPrefs.GetInt("POINTS")}, STARS {PlayerPrefs.GetInt("STARS")}, jump {PlayerPrefs.GetInt("UPGRADE_Jump")}, speed {PlayerPrefs.GetInt("UPGRADE_Speed")}";
Say(3, $"shop opens: {Shop()}; jump shows {Name(jump.guiTexture.texture)}");
// The enter comes before the click, as it would from a pointer; messages sent outside Frames run
// at once.
jump.SendMessage("OnMouseEnter");
jump.SendMessage("OnMouseDown");
Say(3, $"jump clicked: {Shop()}; button {Name(jump.guiTexture.texture)}; point digits {Name(digits[0].guiTexture.texture)}, sent {string.Join(" ", digits[0].got)}");
exchange.SendMessage("OnMouseDown");
Say(3, $"exchange clicked: {Shop()}; star digits {Name(digits[8].guiTexture.texture)}, sent {string.Join(" ", digits[8].got)}");
speed.SendMessage("OnMouseDown");
Say(3, $"speed clicked: {Shop()}; button {Name(speed.guiTexture.texture)}");
// The second speed click comes after the first has been paid for, so it covers the case where the
// points no longer reach the price; loadedLevelName shows whether a level was loaded in response.
speed.SendMessage("OnMouseDown");
Say(3, $"speed clicked with too few points: {Shop()}; level loaded: {Application.loadedLevelName}");

// The buy screen: four packs, each button with its buy script.
var buyButtons = Enumerable.Range(1, 4).Select(pack => WithTexture<GUI_Buy_Button>(Make("buy" + pack), "buy" + pack)).ToArray();
foreach (var button in buyButtons) (button.buttonX1, button.buttonX1Hover) = (button.guiTexture.texture as Texture2D, Tex(button.gameObject.name + "Hover"));
With<onClick_Buy1>(buyButtons[0].gameObject);
With<onClick_Buy2>(buyButtons[1].gameObject);
With<onClick_Buy3>(buyButtons[2].gameObject);
With<onClick_Buy4>(buyButtons[3].gameObject);
Host.Frames();
buyButtons[0].SendMessage("OnMouseEnter");
Say(2, "hover on buy1 shows " + Name(buyButtons[0].guiTexture.texture));
buyButtons[0].SendMessage("OnMouseExit");
Say(2, "hover off buy1 shows " + Name(buyButtons[0].guiTexture.texture));
// Clearing the record drops the init call made on the menu, so the next line lists only what the
// clicks asked for.
IABAndroid.asked.Clear();
foreach (var button in buyButtons) button.SendMessage("OnMouseDown");
Say(2, $"clicks asked: {string.Join(", ", IABAndroid.asked)}; unpaid, so {Shop()}");

// A level: the boost buttons, touches on the play area, shadows, particles, bars, countdown, score
// popup, level-22 tiles and a fading object. Messages from the level's own scripts are sent here.
Application.LoadLevel("level22");
With<Camera>(Make("camera_Main"));
var ball = Make("ball_Main", 10, 3, 0);
ball.transform.localScale = new Vector3(2, 2, 2);
With<Rigidbody>(ball);
// Records the setFlagMouseDown and setFlagTapBegan messages that touch handling sends to the ball.
var ballFlags = With<Receiver>(ball);
// Placed 1.5 below the ball, at the same x.
Make("ballEmpt_forShadow", 10, 1.5f, 0);
// The speed and slow button scripts share field names but no type here, so dynamic sets the fields
// by name at run time and throws if one is missing.
GUIElement BoostPrefab<T>(string name) where T : Component, new()
{
	var prefab = Host.Prefab(name);
	var look = WithTexture<T>(prefab, name + "0") as dynamic;
	(look.buttonX0, look.buttonX1, look.buttonX1Hover, look.buttonX2) = (Tex(name + "0"), Tex(name + "1"), Tex(name + "1Hover"), Tex(name + "2"));
	(look.buttonX2Hover, look.buttonX3, look.buttonX3Hover) = (Tex(name + "2Hover"), Tex(name + "3"), Tex(name + "3Hover"));
	return prefab.guiTexture;
}
var boosts = With<GUI_DrawSpeed>(Make("boosts"));
(boosts.GUI_buttonSpeed, boosts.GUI_buttonSlow) = (BoostPrefab<GUI_buttonSpeed>("speedButton"), BoostPrefab<GUI_buttonSlow>("slowButton"));
// At viewport (0.5, 0.5) with the default scale of 1, the play area's texture covers the whole 800
// by 480 px screen for HitTest.
var playArea = With<GUI_forMouseDown>(Make("playArea", 0.5f, 0.5f));
With<GUITexture>(playArea.gameObject);
With<ballShadow>(Make("ballShadow")).myTransform = ball.transform;
With<myShadowMove>(Make("shadow")).parent = ball.transform;
With<myShadowMoveLvl4>(Make("shadowLvl4", 0, 0.2f, 0)).parent = ball.transform;
GameObject Emitter<T>(string name) where T : Component, new()
{
	var made = Make(name);
	With<ParticleSystem>(made);
	With<T>(made);
	return made;
}
// particles[0] is the jump emitter, the only one that is sent setEnableEmission below.
var particles = new[] { Emitter<particlesBallJump>("jump"), Emitter<particlesBallSlow>("slow"), Emitter<particlesBallSpeed>("speed"), Emitter<particlesBallTail>("tail") };
var bar = With<progressBar>(Make("progressBar"));
var bar2D = With<progressBar2D>(Make("progressBar2D", 0, 0.9f, 0));
var barV = WithTexture<progressV>(Make("progressV", 0.95f, 0.1f), "barV");
var countdown = WithTexture<countdownScript>(Make("countdown"), "none");
var popup = With<resizeScript>(Make("popup"));
With<Renderer>(popup.gameObject);
var path = With<pathLvl22>(Make("path"));
// Nine material slots, numbered 0 to 8, all start as tile11, so any slot the path script changes
// shows up by name.
With<Renderer>(path.gameObject).materials = Enumerable.Range(0, 9).Select(_ => new Material { mainTexture = Tex("tile11") }).ToArray();
var tint = With<materialColor>(Make("sign"));
With<Renderer>(tint.gameObject);
(tint.changeColor, tint.green, tint.blue) = (true, 0.5f, 0);
// Speed upgrades come from the shop clicks above; slow is set to 0 to show the case of a boost
// that is not owned.
PlayerPrefs.SetInt("UPGRADE_Slow", 0);
Host.Frames();
// Instantiate names its copies with "(Clone)"; Find gives null when no copy was made.
var speedButton = GameObject.Find("speedButton(Clone)");
Say(4, $"speed level 1 gives {speedButton?.name} showing {Name(speedButton.guiTexture.texture)}; slow level 0 gives {GameObject.Find("slowButton(Clone)")?.name ?? "no slow button"}");
speedButton.SendMessage("OnMouseDown");
Say(4, $"speed click: ball velocity {V(ball.rigidbody.velocity)}, button {Name(speedButton.guiTexture.texture)}");
speedButton.SendMessage("OnMouseDown");
Say(4, $"speed click with no uses left: ball velocity {V(ball.rigidbody.velocity)}");
// Input is cleared at the end of every frame, so each touch is seen during exactly one frame; on
// the 480 px screen y 240 is the middle and y 400 is near the top.
Host.Touch(400, 240, TouchPhase.Began);
Host.Frames();
Host.Touch(400, 250, TouchPhase.Moved);
Host.Frames();
Host.Touch(400, 250, TouchPhase.Ended);
Host.Frames();
Host.Touch(400, 400, TouchPhase.Began);
Host.Frames();
Say(5, $"touches at y 240 Began, 250 Moved, 250 Ended, then 400 Began on a 480 px screen: ball got {string.Join(", ", ballFlags.got)}");
Say(12, $"ball at {V(ball.transform.position)} scale 2: ballShadow {V(GameObject.Find("ballShadow").transform.position)}, "
	+ $"myShadowMove {V(GameObject.Find("shadow").transform.position)}, myShadowMoveLvl4 {V(GameObject.Find("shadowLvl4").transform.position)}");
particles[0].SendMessage("setEnableEmission", true);
Say(13, string.Join("; ", particles.Select(p => $"{p.name} at {V(p.transform.position)}, playing {p.GetComponent(typeof(ParticleSystem)) is ParticleSystem { isPlaying: true }}, "
	+ $"emitted {((ParticleSystem)p.GetComponent(typeof(ParticleSystem))).particleCount}")));
// Sent outside a frame, these methods run at once; a method that returns an IEnumerator starts a
// coroutine, which runs to its first yield now and resumes in a later frame once its wait has
// passed.
bar.SendMessage("flagStartScale");
bar2D.SendMessage("flagStartScale");
barV.SendMessage("move");
barV.SendMessage("fadeOut");
// The 3 is passed on because the receiving method takes one parameter; a method that takes none is
// called without it.
countdown.SendMessage("flagStartScale", 3);
Say(15, $"countdown 3 shows {Name(countdown.guiTexture.texture)} at {V(countdown.transform.position)}, alpha {countdown.guiTexture.color.a}");
popup.SendMessage("flagStartScale", ball);
Say(16, $"popup at {V(popup.transform.position)}, alpha {popup.renderer.material.color.a}");
path.SendMessage("drawStart", 1);
path.SendMessage("drawStart", 2);
path.SendMessage("drawStart", 3);
Say(17, "after drawStart 1..3 slots 0..8: " + string.Join(" ", path.renderer.materials.Select(m => Name(m.mainTexture))));
path.SendMessage("respawn");
Say(17, "after respawn: " + string.Join(" ", path.renderer.materials.Select(m => Name(m.mainTexture))));
Say(18, $"sign tinted to {tint.renderer.material.color.r} {tint.renderer.material.color.g} {tint.renderer.material.color.b} {tint.renderer.material.color.a}");
tint.SendMessage("fade", 1);
// 10 frames are 0.2 s.
Host.Frames(10);
Say(14, $"after 10 frames the 3D bar is {V(bar.transform.localScale)} at {V(bar.transform.position)}; the 2D bar at {V(bar2D.transform.position)}; "
	+ $"progressV moved to y {barV.transform.position.y:0.###}, alpha {barV.guiTexture.color.a}");
Say(15, $"countdown slid to {V(countdown.transform.position)}, alpha {countdown.guiTexture.color.a:0.###}");
Say(16, $"popup drifted to {V(popup.transform.position)}, alpha {popup.renderer.material.color.a:0.###}");
Say(18, $"fade(1) after 10 frames: alpha {tint.renderer.material.color.a:0.###}");
// 300 more frames make 6 s, 6.2 s in all since the bars started.
Host.Frames(300);
bar2D.SendMessage("flagStopScale");
Say(14, $"after 6 s the 3D bar is {V(bar.transform.localScale)}; the 2D bar reached x 0.5 and was stopped back to {V(bar2D.transform.position)}");
bar.SendMessage("flagStopScale");
barV.SendMessage("fadeIn");
Say(14, $"3D bar stopped at {V(bar.transform.position)}; progressV alpha {barV.guiTexture.color.a}");
countdown.SendMessage("flagStopScale");
popup.SendMessage("flagStopScale");
Say(15, $"countdown parked at {V(countdown.transform.position)}; job 16: popup parked at {V(popup.transform.position)}");

// The finish screen for level 22, won with gold.
PlayerPrefs.SetInt("LEVEL", 22);
PlayerPrefs.SetString("lvl22Status", "gold");
Application.LoadLevel("finish");
var complete = With<nextLevel>(Make("levelComplete"));
With<GUIText>(complete.gameObject);
var title = WithTexture<GUI_finishTitle>(Make("title"), "none");
(title.titleGold, title.titleSilver, title.titleBronze) = (Tex("titleGold"), Tex("titleSilver"), Tex("titleBronze"));
Host.Frames();
Say(8, complete.guiText.text);
Say(9, "title shows " + Name(title.guiTexture.texture));

// Back to the menu: the save is kept, the new music object does not play, and Escape twice quits.
var secondMusic = LoadMenu();
Host.Frames();
Say(6, "menu again keeps the save: " + Saved());
Say(11, $"the menu's new music object is \"{secondMusic.gameObject.name}\" and played {secondMusic.audio.played.Count} times; BGMusic is still {firstMusic.gameObject.name}");
// Clears the record so the last line lists only the calls made while quitting.
IABAndroid.asked.Clear();
// Looked up before the keys are sent so the prompt's alpha can be read afterwards; this is null if
// no copy of the dialog prefab was made.
var prompt = GameObject.Find("dialog(Clone)");
// The key list is cleared when the frame ends, so GetKeyDown sees each key only in the one frame
// after it is fed.
Host.Key(KeyCode.Escape);
Host.Frames();
Say(11, $"Escape: the quit prompt fades to alpha {prompt.guiTexture.color.a}");
Host.Key(KeyCode.Escape);
Host.Frames();
Say(11, $"Escape again within 3 s quits; on quit billing: {string.Join(", ", IABAndroid.asked)}");

/// <summary>Marks the jailStart prefab, so the run can count the copies that were started.</summary>
class Spawned : MonoBehaviour
{
	/// <summary>
	/// Static and never reset during the run.
	/// </summary>
	public static int count;

	void Start() => count++;
}

/// <summary>Stands in for the game's digit and ball scripts, which are not in this code: it notes what they are sent.</summary>
class Receiver : MonoBehaviour
{
	public readonly List<string> got = new List<string>();

	void reDrawPTS() => got.Add("reDrawPTS");
	void reDrawSTARS() => got.Add("reDrawSTARS");
	void setFlagMouseDown(bool on) => got.Add("setFlagMouseDown " + on);
	void setFlagTapBegan(bool on) => got.Add("setFlagTapBegan " + on);
}
