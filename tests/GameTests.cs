/*
 * Plays the game end to end through Program. The constructor first puts the shared statics back to
 * a known start, wipes the saved preferences, seeds the random numbers and opens the main menu.
 * Each test then sends action lines through Program.Do and checks the one-line state it returns,
 * or reads the scripts' statics and Engine.objects directly. The engine, the scripts and the
 * preferences file are all static and shared, so the assembly attribute turns off parallel runs;
 * otherwise one test's frames and saved values would leak into another's.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game afresh in the main menu, held upright, and plays a job through the example.
public class GameTests {

	/// <summary>
	/// xUnit builds a new instance for each test, so this reset runs before every one, and it must
	/// finish before Program.Open so that the menu's first frame sees these values.
	/// </summary>
	public GameTests() {
		Application.quit = false;
		ballScript.bannerRequested = false;
		ballScript.length = 50;
		menuScript.bannerView = null;
		spawnClouds.spawnCloudOnOff = false;
		Screen.orientation = ScreenOrientation.Portrait;
		// Deleting the file makes every GetInt read 0 until a test saves a value.
		PlayerPrefs.DeleteAll();
		// A fixed seed makes the Random.Range draws repeat the same sequence in each test.
		UnityEngine.Random.InitState(7);
		Program.Open();
	}

	/// <summary>
	/// Rotate, clouds and length are set while still in the menu, and the tap comes before play.
	/// The string returned is taken after mainScene's first frame, because that frame applies
	/// play's LoadScene.
	/// </summary>
	static string Play(string turn, string clouds, float length = 50) {
		Program.Do("rotate " + turn);
		Program.Do("clouds " + clouds);
		Program.Do("length " + length);
		Program.Do("tap");
		return Program.Do("play");
	}

	/// <summary>
	/// Calls SpawnObject directly until a platform with component T exists. The cap of 1000 keeps a
	/// kind that never appears from hanging the test, and Find then returns null.
	/// </summary>
	static T Spawn<T>() {
		for (int n = 0; n < 1000 && Program.Find<T>() == null; n++) {
			Engine.Call(Program.Find<spawnClouds>(), "SpawnObject");
		}
		return Program.Find<T>();
	}

	[Fact]
	public void MenuOpensWithItsPanelAndTheSavedVolume() {
		// A fresh start: a saved volume state of 0 gives full volume with vOn shown. No tap has
		// happened yet, so there is no banner.
		Assert.Equal("mainMenu | shown: menuPanel vOn | volume 1 | skybox portrait | banner none", Program.State());
		Program.Do("volumeOn");
		// Open builds new panel objects, so seeing vOff here shows that the muted state was read
		// back from the preferences file.
		Assert.StartsWith("mainMenu | shown: menuPanel vOff | volume 0 |", Program.Open());
		Program.Do("reset");
		Assert.StartsWith("mainMenu | shown: menuPanel vOn | volume 1 |", Program.Open());
	}

	[Fact]
	public void VolumeButtonsMuteAndUnmuteSwapAndSave() {
		Assert.StartsWith("mainMenu | shown: menuPanel vOff | volume 0 |", Program.Do("volumeOn"));
		Assert.Equal(1, PlayerPrefs.GetInt("saveVolState"));
		Assert.StartsWith("mainMenu | shown: menuPanel vOn | volume 1 |", Program.Do("volumeOff"));
		Assert.Equal(0, PlayerPrefs.GetInt("saveVolState"));
	}

	[Fact]
	public void FirstTapRequestsAndShowsTheBannerOnce() {
		// The tap lands at the screen centre, and State ends with the banner's unit id, position
		// and state.
		Assert.EndsWith("banner unexpected_platform Bottom shown", Program.Do("tap"));
		Assert.True(ballScript.bannerRequested);
		object banner = menuScript.bannerView;
		Program.Do("tap");
		Assert.Same(banner, menuScript.bannerView);
	}

	[Theory]
	[InlineData("play", "mainScene")]
	[InlineData("howTo", "howTo")]
	public void PlayAndHowToHideTheBannerAndOpenTheirScene(string button, string scene) {
		Program.Do("tap");
		Assert.Matches("^" + scene + " .*banner unexpected_platform Bottom hidden", Program.Do(button));
	}

	[Fact]
	public void AboutOpensItsPanelAndBackReturns() {
		Assert.StartsWith("mainMenu | shown: aboutPanel vOn |", Program.Do("about"));
		Assert.StartsWith("mainMenu | shown: menuPanel vOn |", Program.Do("back"));
	}

	[Fact]
	public void ResetClearsThePreferencesAndShowsItsMessageForThreeSeconds() {
		Program.Do("volumeOn");
		Assert.StartsWith("mainMenu | shown: menuPanel resetMSG vOff |", Program.Do("reset"));
		Assert.Equal(0, PlayerPrefs.GetInt("saveVolState"));
		// Each wait N runs about N × 60 frames of 1/60 s, counting Do's own frame. The message
		// must still show at about 2.9 s and be gone by about 3.1 s.
		Assert.Contains("resetMSG", Program.Do("wait 2.9"));
		Assert.DoesNotContain("resetMSG", Program.Do("wait 0.2"));
	}

	[Fact]
	public void FoundABugOpensAnEscapedMailWithTheDevice() {
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Program.Do("foundBug");
		Console.SetOut(console);
		// EscapeURL turns spaces into '+', but the expected link uses %20, so the device parts are
		// re-encoded to match.
		Func<string, string> escaped = s => WWW.EscapeURL(s).Replace("+", "%20");
		Assert.Contains("open mailto:feedback@studio.example?subject=FallinInLove%20App&body=Please%20Enter%20your%20message%20here%0A%0A%0A%0A________%0A%0AModel%3A%20"
			+ escaped(SystemInfo.deviceModel) + "%0A%0AOS%3A%20" + escaped(SystemInfo.operatingSystem) + "%0A%0A________\n", output.ToString());
	}

	[Fact]
	public void BackKeyLeavesTheGameForTheMenuAndQuitsFromTheMenu() {
		Play("Portrait", "off");
		// The first escape in mainScene returns to the menu with the banner shown again. The
		// second one, in the menu, destroys the banner and sets Application.quit, which ends
		// Program.Main's read loop.
		Assert.Matches("^mainMenu .*banner unexpected_platform Bottom shown$", Program.Do("escape"));
		Assert.False(Application.quit);
		Assert.EndsWith("banner unexpected_platform Bottom destroyed", Program.Do("escape"));
		Assert.True(Application.quit);
	}

	[Fact]
	public void SkyboxFollowsTheOrientation() {
		Assert.Contains("skybox landscape", Program.Do("rotate LandscapeLeft"));
		Assert.Contains("skybox portrait", Program.Do("rotate PortraitUpsideDown"));
		Assert.Contains("skybox landscape", Program.Do("rotate LandscapeRight"));
		Assert.Contains("skybox portrait", Program.Do("rotate Portrait"));
	}

	[Fact]
	public void CameraFallsWithItsBoundsUntilTheBallIsAboveThem() {
		// After one mainScene frame the camera has moved by camSpeed −0.05, and the bounds sit 15
		// below and 15 above it. A further second, 60 frames, moves it by 3 more.
		Assert.Contains("camera y -0.05 low -15.05 high 14.95 run on", Play("Portrait", "off"));
		Assert.Equal(10f, camScript.CamH);
		// Portrait aspect is 1080/1920 = 0.5625, so the expected width is 10 × 0.5625 × 2 = 11.25.
		Assert.Equal(10f * 1080 / 1920 * 2, camScript.CamW, 4);
		Assert.Contains("camera y -3.05 low -18.05 high 11.95 run on", Program.Do("wait 1"));
		// Field 5 is the camera part. The ball stays at y 0, so the run ends on the first frame
		// CamHigh drops below 0, which leaves CamHigh within one step of zero; after that the
		// camera must hold still.
		Assert.EndsWith("run over", Program.Do("wait 5").Split(" | ")[5]);
		Assert.InRange(camScript.CamHigh, -0.05f, 0f);
		float y = Camera.main.transform.position.y;
		Program.Do("wait 1");
		Assert.Equal(y, Camera.main.transform.position.y);
	}

	[Theory]
	[InlineData("Portrait", 30, 4)]
	[InlineData("Portrait", 50, 10)]
	[InlineData("LandscapeLeft", 50, 7)]
	[InlineData("Portrait", 100, 2)]
	public void FixedCourseLaysOutItsPlatformsByLength(string turn, float length, int count) {
		// Only plain platforms are expected, their count set by length and orientation, and one of
		// them must sit at y = −length − 2.
		Assert.EndsWith("platforms plain " + count + ", tilted 0, falling 0, moving right 0, moving left 0", Play(turn, "off", length));
		Assert.Contains(Engine.objects, o => o.transform.position.y == -length - 2);
	}

	[Theory]
	[InlineData("Portrait", 0.5f, 3f, 30f)]
	[InlineData("LandscapeLeft", 1.5f, 5f, 50f)]
	public void EndlessSpawnerAddsPlatformsBelowTheViewAtIntervalsWhileTheRunIsOn(string turn, float min, float max, float life) {
		Assert.EndsWith("platforms plain 3, tilted 0, falling 0, moving right 0, moving left 0", Play(turn, "on", 1000));
		Transform ball = Program.Find<ballScript>().transform;
		// With the ball far below CamHigh, the run stays on while the camera keeps falling.
		ball.position = new Vector3(0, -1000, 0);
		// Starting one minimum gap back lets the first spawn pass the interval check.
		float last = Time.time - min;
		List<GameObject> seen = Engine.objects.ToList();
		for (int frame = 0; frame < 60 * 20; frame++) {
			Program.Do("wait 0");
			foreach (GameObject platform in Engine.objects.Except(seen).ToList()) {
				Assert.Equal(camScript.CamLow - 1, platform.transform.position.y, 4);
				// Spawns are only seen once per frame, so the upper bound allows one extra frame.
				Assert.InRange(Time.time - last, min - 0.001f, max + Time.deltaTime + 0.001f);
				last = Time.time;
				seen.Add(platform);
			}
		}
		// By now CamHigh is far below 0, so the ball at 0 ends the run, and no platform may appear
		// afterwards.
		ball.position = new Vector3(0, 0, 0);
		Program.Do("wait 5");
		Assert.Empty(Engine.objects.Except(seen));
		GameObject newest = seen[^1];
		// Waits until 0.1 s before the newest platform's life runs out, then 0.2 s more, to check
		// the timed Destroy.
		Program.Do(FormattableString.Invariant($"wait {last + life - 0.1f - Time.time}"));
		Assert.Contains(newest, Engine.objects);
		Program.Do("wait 0.2");
		Assert.DoesNotContain(newest, Engine.objects);
	}

	[Fact]
	public void EndlessSpawnerStopsBelowTheCourse() {
		Play("Portrait", "on", 20);
		Program.Find<ballScript>().transform.position = new Vector3(0, -1000, 0);
		Program.Do("wait 1.7");
		int count = Engine.objects.Count;
		Assert.Contains("run on", Program.Do("wait 5"));
		Assert.Equal(count, Engine.objects.Count);
	}

	[Theory]
	[InlineData("Portrait", "SpawnObject", 2f, 0.9f, 4f, 1.8f)]
	[InlineData("LandscapeLeft", "SpawnObjectLand", 6f, 2.7f, 8f, 3.6f)]
	public void EndlessSpawnerMakesEachKindInTheOrientationsSizesTiltedSymmetrically(string turn, string spawn, float w1, float h1, float w2, float h2) {
		// Thousands of direct calls give enough draws to meet every kind and both sizes.
		Play(turn, "on");
		int before = Engine.objects.Count;
		for (int n = 0; n < 3000; n++) {
			Engine.Call(Program.Find<spawnClouds>(), spawn);
		}
		List<GameObject> made = Engine.objects.Skip(before).ToList();
		Dictionary<string, string> sprites = new Dictionary<string, string> {
			{ "plain", null }, { "tilted", "rotate" }, { "falling", "fall" }, { "moving right", "move" }, { "moving left", "move" }
		};
		foreach (GameObject platform in made) {
			Vector3 size = platform.transform.localScale;
			Assert.True(size.x == w1 && size.y == h1 || size.x == w2 && size.y == h2);
			Assert.Equal(sprites[Program.Kind(platform)], platform.GetComponent<SpriteRenderer>().sprite?.name);
		}
		Assert.Equal(sprites.Count, made.Select(Program.Kind).Distinct().Count());
		// For each width the tilts must come within 0.99 of both −most and +most, with most being
		// 12 for the narrow size and 15 for the wide.
		foreach (var (width, most) in new[] { (w1, 12f), (w2, 15f) }) {
			List<float> tilts = made.Where(p => p.transform.localScale.x == width && Program.Kind(p) == "tilted").Select(p => p.transform.rotation.eulerAngles.z).ToList();
			Assert.InRange(tilts.Min(), -most, 0.99f - most);
			Assert.InRange(tilts.Max(), most - 0.99f, most);
		}
	}

	[Fact]
	public void MovingPlatformsGoRightAndLeftAtFourUnitsASecondAndWrapRound() {
		Play("Portrait", "on");
		Transform right = Spawn<movingPlatform>().transform, left = Spawn<movingPlatformLeft>().transform;
		// In portrait CamW is 11.25, so edge is about 4.31. A platform stepping 4/60 past one edge
		// reappears at the other.
		float edge = camScript.CamW / 4 + 1.5f, step = 4f / 60;
		for (int frame = 0; frame < 200; frame++) {
			float r = right.position.x, l = left.position.x;
			Program.Do("wait 0");
			Assert.Equal(r + step > edge ? -edge : r + step, right.position.x, 4);
			Assert.Equal(l - step < -edge ? edge : l - step, left.position.x, 4);
		}
	}

	[Fact]
	public void FallingPlatformStaysPutUntilTheBallLandsThenFalls() {
		Play("Portrait", "on");
		Transform platform = Spawn<fallingPlatform>().transform;
		float y = platform.position.y;
		// Awake made the body kinematic, so the platform holds still. After land, about 61 frames
		// of the frame loop's gravity drop it roughly 5, which is more than 4.
		Program.Do("wait 1");
		Assert.Equal(y, platform.position.y);
		Program.Do("land");
		Program.Do("wait 1");
		Assert.True(platform.position.y < y - 4);
	}
}
