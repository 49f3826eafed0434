/*
 * Drives the game through Program.Step exactly as the console host does, then inspects
 * Engine.roots. The constructor resets the time scale and stick values and restarts at the menu.
 * Time.time and objects kept through scene loads still carry over from earlier tests.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests {
	public GameTests() {
		Time.timeScale = 1;
		// A stick left at -1 by an earlier test would otherwise keep pushing the menu.
		Input.axes.Clear();
		Program.Start();
	}

	/// <summary>
	/// Only active objects count, and templates are left out because they are not roots.
	/// </summary>
	static T[] all<T>() => Engine.roots.SelectMany(root => root.GetComponentsInChildren<T>()).ToArray();

	static string[] playing() => all<AudioSource>().Where(source => source.isPlaying).Select(source => source.clip.name).OrderBy(name => name).ToArray();

	/// <summary>
	/// Space picks the menu's current choice, and the scene is built at the end of that frame. The
	/// empty step then gives the new behaviours their Start.
	/// </summary>
	static void startLevel() {
		Program.Step("Space");
		Program.Step("");
	}

	[Fact]
	public void MenuMovesTheChoiceOncePerPushAndLoadsTheLevel() {
		StartScript menu = all<StartScript>().Single();
		Assert.Equal(new[] { "menu" }, playing());
		float title = menu.mainImage.localPosition.y;
		// The last two lines hold the stick at -1 for two frames, which the test name says counts
		// as one push.
		foreach (string line in new[] { "LeftArrow", "RightArrow", "RightArrow", "RightArrow", "LeftX=-1", "" }) {
			Program.Step(line);
		}
		Assert.True(menu.Level2Selected);
		Assert.Equal(menu.SelectedColor, menu.Level2Button.GetComponent<Image>().color);
		Assert.Equal(menu.NonSelectedColor, menu.Level3Button.GetComponent<Image>().color);
		Assert.NotEqual(title, menu.mainImage.localPosition.y);
		// Releasing the stick first makes the next -1 a new push.
		Program.Step("LeftX=0");
		Program.Step("LeftX=-1");
		Program.Step("Joystick1Button0");
		Assert.Equal("Level1", Engine.scene);
	}

	[Fact]
	public void LevelPlacesTwoCaterpillarsWithTheirPlayersAndCookies() {
		startLevel();
		CaterpillarBehavior[] caterpillars = all<CaterpillarBehavior>();
		CameraBehavior camera = all<CameraBehavior>().Single();
		// Player numbers run head, tail, head, tail across the two caterpillars in root order.
		Assert.Equal(new[] { 0, 1, 2, 3 }, caterpillars.SelectMany(caterpillar => new[] { caterpillar.caterHead.playerNumber, caterpillar.caterTail.playerNumber }));
		Assert.Equal(new[] { camera.headObject1, camera.tailObject1, camera.headObject2, camera.tailObject2 }, caterpillars.SelectMany(caterpillar => new[] { caterpillar.caterHead.gameObject, caterpillar.caterTail.gameObject }));
		// Each caterpillar's renderers all show one cookie, and the two caterpillars' cookies
		// differ.
		string[] cookies = caterpillars.Select(caterpillar => caterpillar.gameObject.GetComponentsInChildren<SpriteRenderer>().Select(renderer => renderer.sprite.name).Distinct().Single()).ToArray();
		Assert.NotEqual(cookies[0], cookies[1]);
		Assert.Equal(new[] { "theme_music" }, playing());
	}

	[Fact]
	public void PauseStopsTimeAndQuitGoesBackToTheMenu() {
		startLevel();
		UIManager ui = all<UIManager>().Single();
		Program.Step("P");
		float time = Time.time;
		// Fifty frames pass while paused, and Time.time must not move.
		Program.Step("wait 1");
		Assert.True(ui.PausePanel.activeSelf);
		Assert.Equal(time, Time.time);
		Program.Step("Joystick1Button7");
		Assert.False(ui.PausePanel.activeSelf);
		Assert.Equal(1, Time.timeScale);
		// Step lowercases key names, so "p" presses the same key as "P".
		Program.Step("p");
		Program.Step("RightArrow");
		Assert.Equal(ui.SelectedColor, ui.QuitButton.GetComponent<Image>().color);
		Program.Step("LeftArrow");
		Program.Step("Space");
		Assert.False(ui.PausePanel.activeSelf);
		Program.Step("p");
		Program.Step("RightArrow");
		// With Quit highlighted, P closes the panel, so the Space that follows must stay in the
		// level.
		Program.Step("p");
		Program.Step("Space");
		Assert.Equal("Level1", Engine.scene);
		Program.Step("p");
		Program.Step("RightArrow");
		Program.Step("Space");
		Program.Step("");
		Assert.Equal("Start", Engine.scene);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(new[] { "menu" }, playing());
	}

	[Fact]
	public void WinScreenCelebratesOnceThenGoesBackToTheMenu() {
		startLevel();
		Program.Step("");
		WinScreen win = WinScreen.instance;
		CaterpillarBehavior[] caterpillars = all<CaterpillarBehavior>();
		Vector3 cookie = win.cookieGet.transform.localPosition;
		Assert.False(win.player.activeSelf || win.cookieGet.activeSelf || win.starburstGroup.activeSelf);
		win.PlayerWon(caterpillars[0].caterHead);
		// The second win must change nothing, so the head and face shown stay those of the first
		// caterpillar.
		win.PlayerWon(caterpillars[1].caterHead);
		Assert.Same(caterpillars[0].caterHead.mainSprite.sprite, win.head.sprite);
		Assert.Same(caterpillars[0].caterHead.overSlotOn, win.face.sprite);
		Assert.Contains("game_end", playing());
		// Frame counts: 27 here, then 73 more to reach 2 s. After 320 more, at 8.4 s, the scene is
		// still Level1, and 10 more plus one reach the menu at 8.62 s.
		Program.Step("wait 0.54");
		Assert.True(win.cookieGet.transform.localPosition.y > cookie.y + 2 && win.player.transform.localScale.x < .5f);
		Program.Step("wait 1.46");
		Assert.Equal(1.85f, win.transform.parent.GetComponent<Camera>().orthographicSize, 3);
		Assert.Equal(cookie.y, win.cookieGet.transform.localPosition.y, 3);
		Assert.Equal(1, win.player.transform.localScale.x, 3);
		Assert.All(win.starburstGroup.GetComponentsInChildren<SpriteRenderer>(), star => Assert.Equal(1, star.color.a, 3));
		Program.Step("wait 6.4");
		Assert.Equal("Level1", Engine.scene);
		Program.Step("wait 0.2");
		Program.Step("");
		Assert.Equal("Start", Engine.scene);
		Assert.Equal(new[] { "menu" }, playing());
	}

	[Fact]
	public void SoundPlaysOnAFreeSourceAndStopAllStopsEveryOne() {
		SoundManager sound = Singleton<SoundManager>.instance;
		AudioSource[] sources = sound.gameObject.GetComponentsInChildren<AudioSource>();
		sound.StopAll();
		sound.PlayGrunt();
		Assert.InRange(sources[0].pitch, .6f, 1.6f);
		// One pop per remaining source leaves every source busy, so the party blower must add one
		// more source.
		foreach (AudioSource source in sources.Skip(1)) {
			sound.PlayPop(1);
		}
		sound.PlayPartyBlower();
		Assert.Equal(sources.Length + 1, sound.gameObject.GetComponentsInChildren<AudioSource>().Length);
		sound.StopAll();
		Assert.Empty(playing());
		sound.PlayMenuTheme();
		// The menu theme reuses the first source and must reset the pitch that the grunt changed.
		Assert.Equal((sound.menu, true, .15f, 1f), (sources[0].clip, sources[0].loop, sources[0].volume, sources[0].pitch));
		// Space loads a level; the shared sound manager must stay the same instance, and the menu
		// music must keep playing.
		Program.Step("Space");
		Assert.Same(sound, Singleton<SoundManager>.instance);
		Assert.Equal(new[] { "menu" }, playing());
		// A missing resource path throws, because Resources.Load gives null.
		Assert.Throws<ArgumentException>(() => ResourceTools.Instantiate<AudioClip>("Audio/none"));
	}

	[Fact]
	public void SetAlphaChangesOnlyTheAlpha() {
		SpriteRenderer renderer = new GameObject("Sprite").AddComponent<SpriteRenderer>();
		renderer.color = new Color(.2f, .4f, .6f, 1);
		renderer.setAlpha(.5f);
		Assert.Equal(new Color(.2f, .4f, .6f, .5f), renderer.color);
	}
}
