// One test for each thing the level does, then the rules each rests on, through GameManager in the
// scene that example/ loads and with its frame step. The engine's statics are shared, so tests run
// one at a time, each on a fresh level.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// xUnit makes a new instance for each test, so the constructor below runs before every test.
/// </summary>
public class GameManagerTests
{
	private GameManager game;

	public GameManagerTests()
	{
		// Statics outlive Level.Load, so prefs, counters, flags, timeScale and recorded sounds
		// from the last test are reset here first.
		PlayerPrefs.DeleteAll();
		GameManager.score = 0;
		GameManager.enemycounter = 0;
		GameManager.helicounter = 0;
		GameManager.hitbullet = false;
		GameManager.isSnipper = false;
		Time.timeScale = 1f;
		AudioSource.played.Clear();
		game = Level.Load();
		// One frame has run by the time a test starts, so Drawn already holds a full frame.
		Frames();
	}

	/// <summary>
	/// Frame clears GUI.drawn first, so this lists only what the last frame drew.
	/// </summary>
	private IEnumerable<string> Drawn => GUI.drawn.Select(drawn => drawn.what);

	private void Frames(int count = 1)
	{
		for (int i = 0; i < count; i++)
		{
			Level.Frame();
		}
		// A frame that asked for a level above 0 has replaced Level.game with a new GameManager,
		// so the field is fetched again.
		game = Level.game;
	}

	/// <summary>
	/// Coordinates are screen pixels on the 1280 x 720 screen that Level.Load sets. The touch lasts
	/// one frame.
	/// </summary>
	private void Tap(float x, float y, TouchPhase phase = TouchPhase.Ended)
	{
		Input.touches = new[] { new Touch { position = new Vector2(x, y), phase = phase } };
		Frames();
	}

	/// <summary>
	/// GUI points, origin top left. The click presses at most one button.
	/// </summary>
	private void Click(float x, float y)
	{
		GUI.click = new Vector2(x, y);
		Frames();
	}

	private void Escape()
	{
		Input.keysDown.Add(KeyCode.Escape);
		Frames();
	}

	/// <summary>
	/// OnColliderHit is called directly, between frames, so time does not move between shots.
	/// </summary>
	private void Shoot(int times = 1)
	{
		for (int i = 0; i < times; i++)
		{
			game.OnColliderHit();
		}
	}

	private static GameObject Place(string tag)
	{
		// This sits on the camera's axis, 20 units ahead; the camera is at the origin looking
		// along +z. The collider radius is 1.
		return Level.Place(tag, new Vector3(0f, 0f, 20f));
	}

	// Level start
	[Fact]
	public void StartResetsTheLevelAndTheFirstFrameDrawsTheHud()
	{
		// These statics are first set to other values so that the expectations below show Start
		// resetting them.
		GameManager.vehicl_count = 3;
		GameManager.MAX_HEALTH = 10f;
		GameManager.firstdest = true;
		GameManager.gamebtn_2 = true;
		game = Level.Load();
		Assert.Equal(8, GameManager.vehicl_count);
		Assert.Equal(1000f, GameManager.MAX_HEALTH);
		Assert.False(GameManager.firstdest || GameManager.gamebtn_2 || game.muzzleFlash_1.enabled);
		Assert.Equal(64, game.texting.fontSize);
		Assert.Equal(new[] { 23, 37, 25 }, game.guiSkin.customStyles.Take(3).Select(style => style.fontSize));
		Frames();
		// The distance "250" is vehicle_endpoint at z 250 minus the placeholder vehicle at the
		// origin.
		Assert.Equal(new[] { "clockBG", "clockFG", "texSnipper", "vehicleremainings", "08/08", "Distanceremainings", "250", "bulletsremainings", "200/200", "targetPointer", "guiSkin[8]" }, Drawn);
	}

	// Distance
	[Fact]
	public void DistanceFollowsTheVehicleRoundedAndStopsAtTenOrLess()
	{
		// 250 - 1.2345 = 248.7655, which is shown as "248.77".
		game.vehicle.position = new Vector3(0f, 0f, 1.2345f);
		Frames();
		Assert.Contains("248.77", Drawn);
		game.vehicle.position = new Vector3(0f, 0f, 240f);
		Frames();
		// At z 240 the distance is 10. At z 100 it would be 150, but "10" is still shown, because
		// the value stops updating once it has reached 10 or less.
		game.vehicle.position = new Vector3(0f, 0f, 100f);
		Frames();
		Assert.Contains("10", Drawn);
	}

	// Scope
	[Fact]
	public void TapInTheZoomAreaTogglesTheScopeWithNoFlashOnShots()
	{
		// The point (1180, 360) is near the right edge, inside the zoom area. A second touch
		// there, even one that is Canceled, turns the scope off again.
		Tap(1180f, 360f);
		Assert.Equal(10f, Camera.main.fieldOfView);
		Assert.Contains("texsnipperPointer", Drawn);
		Assert.DoesNotContain("targetPointer", Drawn);
		Place("Container");
		Shoot();
		Assert.False(game.muzzleFlash_1.enabled);
		Tap(1180f, 360f, TouchPhase.Canceled);
		Assert.Equal(65f, Camera.main.fieldOfView);
		Assert.Contains("targetPointer", Drawn);
	}

	[Fact]
	public void TouchOutsideTheZoomAreaChangesNothing()
	{
		Tap(100f, 100f);
		Assert.Equal(65f, Camera.main.fieldOfView);
		Assert.False(GameManager.isSnipper);
	}

	// Pause
	[Fact]
	public void PauseButtonAndEscapeShowTheDialogFreezeTimeAndResume()
	{
		game.heliAudio.Play();
		// The pause button sits near the top left.
		Click(60f, 50f);
		Assert.Equal(0f, Time.timeScale);
		Assert.False(game.heliAudio.isPlaying);
		Assert.Contains("pauseTex", Drawn);
		Assert.Contains(GUI.drawn, drawn => drawn.what == "guiSkin[8]" && drawn.rect.height > 90f);
		// One more frame is run to show that the paused frame draws no HUD.
		Frames();
		Assert.DoesNotContain("08/08", Drawn);
		// The resume button in the pause dialog.
		Click(960f, 430f);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(game.heliAudio.isPlaying);
		Assert.Contains(GUI.drawn, drawn => drawn.what == "guiSkin[7]" && drawn.rect.width > 300f);
		Escape();
		Assert.Equal(0f, Time.timeScale);
		Assert.False(game.heliAudio.isPlaying);
		Assert.Contains("pauseTex", Drawn);
		Escape();
		Assert.Equal(1f, Time.timeScale);
		Assert.True(game.heliAudio.isPlaying);
		Assert.Contains("08/08", Drawn);
	}

	// Leave or restart from the pause dialog
	[Fact]
	public void MenuFromPauseStoresLevelnoAndAsksForTheMenu()
	{
		Escape();
		// The menu button in the pause dialog. Level 0 is asked for, but Frame does not load it.
		Click(640f, 430f);
		Assert.Equal(0, Application.levelAsked);
		Assert.Equal(1, PlayerPrefs.GetInt("levelno"));
		Assert.Equal(AndroidActivityIndicatorStyle.Large, Handheld.indicatorShown);
	}

	[Fact]
	public void RestartFromPauseLoadsTheLevelAnewKeepingStaticsAndPrefs()
	{
		GameManager before = game;
		Shoot();
		GameManager.score = 40;
		GameManager.jselect = 3;
		PlayerPrefs.SetString("SoundOn", "True");
		Escape();
		// The restart button. levelAsked is above 0, so Frame loads a new GameManager. Start
		// resets score but not jselect, and prefs survive.
		Click(320f, 430f);
		Assert.NotSame(before, game);
		Assert.Equal(0, GameManager.score);
		Assert.Equal(3, GameManager.jselect);
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Frames();
		Assert.Contains("200/200", Drawn);
	}

	// Shooting
	[Theory]
	[InlineData("Enemy1")]
	[InlineData("Enemy2")]
	[InlineData("Enemy3")]
	[InlineData("Enemy4")]
	[InlineData("Enemy5")]
	[InlineData("Enemy6")]
	[InlineData("Enemy7")]
	[InlineData("Enemy8")]
	[InlineData("Enemy9")]
	[InlineData("TowerEnemy")]
	public void ShotEnemyDiesIsRemovedAndTheFlashGoesOff(string tag)
	{
		Place(tag);
		Shoot();
		Assert.True(game.muzzleFlash_1.enabled);
		Assert.Equal(10, GameManager.score);
		Assert.Equal(1, GameManager.enemycounter);
		// 93 frames of 1/30 s are about 3.1 s, enough for the flash to be switched off.
		Frames(93);
		Assert.False(game.muzzleFlash_1.enabled);
		// The dead enemy has gone, so this shot scores nothing. It still uses a round, and both
		// shots leave 198 of 200.
		Shoot();
		Assert.Equal(10, GameManager.score);
		Frames();
		Assert.Contains("198/200", Drawn);
	}

	[Fact]
	public void DyingBodyIsNotCountedAgain()
	{
		Place("Enemy3");
		Shoot();
		// One frame after the kill, the dying body can still be hit, yet it is not counted again.
		Frames();
		Shoot();
		Assert.Equal(10, GameManager.score);
		Assert.Equal(1, GameManager.enemycounter);
	}

	[Fact]
	public void HeliEnemyDiesOnTheFifthHit()
	{
		Place("HeliEnmies");
		// Four hits leave it alive.
		Shoot(4);
		Assert.Equal(0, GameManager.score);
		Shoot();
		Assert.Equal(10, GameManager.score);
		Assert.Equal(1, GameManager.enemycounter);
	}

	[Fact]
	public void EnemyHeliDiesAtTenHitsWithLevel5AndHelicounterRisesOnceAScene()
	{
		// With levelno_4 at 5 it takes 10 hits. The hit count drops back to 0 on the kill, and
		// later kills in the same scene leave helicounter at 1.
		PlayerPrefs.SetInt("levelno_4", 5);
		Place("EnemyHeli");
		Shoot(9);
		Assert.Equal(9, game.enemyHelifire_1);
		Assert.Equal(0, GameManager.helicounter);
		Shoot();
		Assert.Equal(0, game.enemyHelifire_1);
		Assert.Equal(1, GameManager.helicounter);
		Shoot(10);
		Assert.Equal(0, game.enemyHelifire_1);
		Assert.Equal(1, GameManager.helicounter);
	}

	[Fact]
	public void EnemyHeliNeedsFiftyHitsWithLevel6()
	{
		PlayerPrefs.SetInt("levelno_4", 6);
		Place("EnemyHeli");
		Shoot(10);
		Assert.Equal(10, game.enemyHelifire_1);
		Shoot(40);
		Assert.Equal(0, game.enemyHelifire_1);
		Assert.Equal(1, GameManager.helicounter);
	}

	[Theory]
	[InlineData("Container", "metal", "metalSound")]
	[InlineData("HeliEffct", "heiSmokeEffect", "metalSound")]
	[InlineData("WoodenTower", "wood", "woodSound")]
	[InlineData("Sandbags", "dust", null)]
	[InlineData("HeliPad", "prefebTerrain", null)]
	[InlineData("Terrain", "prefebTerrain", null)]
	[InlineData("helieffectss", "heliEffectss", null)]
	public void ShotSurfaceShowsItsEffectAndSoundOnlyWithSoundOn(string tag, string effect, string sound)
	{
		Place(tag);
		Shoot();
		// The stub's Instantiate names the copy after the prefab with "(Clone)".
		Assert.Contains(EngineHost.objects, shown => shown.name == effect + "(Clone)");
		// With no SoundOn pref nothing plays. It must be the string "True".
		Assert.Empty(AudioSource.played);
		PlayerPrefs.SetString("SoundOn", "True");
		Shoot();
		Assert.Equal(sound == null ? new string[0] : new[] { sound }, AudioSource.played);
	}

	// Remote kill
	[Fact]
	public void HitbulletKillsTheLastHitBodyOnce()
	{
		// Shooting a Soldier gives no score by itself. Setting hitbullet kills the last body hit
		// on the next frame, and the score comes a frame later.
		GameObject body = Place("Soldier");
		Shoot();
		Assert.Equal(0, GameManager.score);
		GameManager.hitbullet = true;
		Frames();
		Assert.True(body.animation.IsPlaying("Daying_on_back"));
		Assert.False(GameManager.hitbullet);
		Frames();
		Assert.Equal(10, GameManager.score);
		Assert.Equal(1, GameManager.enemycounter);
	}

	// Game over
	[Fact]
	public void HealthOutShowsMissionFailedKeepsTheBestScoreAndRestarts()
	{
		GameManager.score = 30;
		// Health at 0 ends the game in the next frame.
		GameManager.MAX_HEALTH = 0f;
		Frames();
		Assert.Contains("missionFailed", Drawn);
		Assert.Contains(" Target is not achieved ", Drawn);
		Assert.Equal(30, PlayerPrefs.GetInt("bestScore"));
		GameManager before = game;
		// The restart button of the game-over dialog.
		Click(800f, 430f);
		Assert.NotSame(before, game);
		Assert.Equal(0, GameManager.score);
		GameManager.score = 20;
		GameManager.MAX_HEALTH = 0f;
		Frames();
		// The best score keeps the higher value: 30 stays, since 20 is lower.
		Assert.Equal(30, PlayerPrefs.GetInt("bestScore"));
	}

	[Fact]
	public void RoundsOutShowTheAmmunitionLineAndFreezeTimeASecondLater()
	{
		// 200 shots use every round.
		Shoot(200);
		// 29 more frames are about 0.97 s, still under a second, so time runs on. Two more bring
		// it to about 1.03 s and time freezes.
		Frames(29);
		Assert.Contains(" A M M U N I T I O N  D E F I C I E N C Y ..! ", Drawn);
		Assert.Equal(1f, Time.timeScale);
		Frames(2);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void MenuFromGameOverStoresLevelnoAndAsksForTheMenu()
	{
		GameManager.MAX_HEALTH = 0f;
		Frames();
		Click(400f, 430f);
		Assert.Equal(0, Application.levelAsked);
		Assert.Equal(1, PlayerPrefs.GetInt("levelno"));
	}

	// Level complete
	[Fact]
	public void ArrivalWithLevelnoOneShowsLevelCompletedAndRestarts()
	{
		PlayerPrefs.SetInt("levelno", 1);
		// z 245 leaves a distance of 5, which is 10 or less, so the vehicle counts as arrived.
		game.vehicle.position = new Vector3(0f, 0f, 245f);
		Frames();
		Assert.Contains("levelCompleted", Drawn);
		Assert.Equal(0f, Time.timeScale);
		GameManager.score = 50;
		// The restart button of the level-completed dialog. The new Start resets the score, and
		// time runs again.
		Click(800f, 420f);
		Assert.Equal(0, GameManager.score);
		Assert.Equal(1f, Time.timeScale);
		Frames();
		Assert.Contains("250", Drawn);
	}

	[Fact]
	public void MenuFromLevelCompletedAsksForTheMenu()
	{
		PlayerPrefs.SetInt("levelno", 1);
		game.vehicle.position = new Vector3(0f, 0f, 245f);
		Frames();
		// The menu button of the level-completed dialog.
		Click(400f, 420f);
		Assert.Equal(0, Application.levelAsked);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void NoLevelCompletedWithoutLevelnoOne()
	{
		game.vehicle.position = new Vector3(0f, 0f, 245f);
		Frames();
		Assert.DoesNotContain("levelCompleted", Drawn);
		Assert.Equal(1f, Time.timeScale);
	}

	// Reload
	[Fact]
	public void ReloadPlaysBothSoundsAndTheGunAndUsesOneReload()
	{
		game.ReloadWeapon();
		Assert.Equal(new[] { "ReloadSound", "ReloadSound_1" }, AudioSource.played);
		Assert.True(game.GunMachine.animation.IsPlaying("Take 0013"));
		// countReload is private, so it is read by reflection.
		Assert.Equal(19, typeof(GameManager).GetField("countReload", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game));
	}

	// Sounds
	[Fact]
	public void VoiceLinesPlayAndExplosionOnlyWithSoundOn()
	{
		game.PlayFirstVoiceSound();
		game.PlaySeconVoiceSound();
		game.PlayThirdVoiceSound();
		game.PlayForthVoiceSound();
		game.PlayFithVoiceSound();
		game.PlaySixthVoiceSound();
		game.Explosion();
		// The voice lines play without SoundOn. Explosion adds nothing without it.
		Assert.Equal(new[] { "circleBackSound", "ctAffirmSound", "allQuietSound", "anyoneSeeAnythingSound", "nothingHappeningOverHereSound", "ctEnemysSound" }, AudioSource.played);
		AudioSource.played.Clear();
		PlayerPrefs.SetString("SoundOn", "True");
		game.Explosion();
		Assert.Equal(new[] { "explosionSound", "explosionSound" }, AudioSource.played);
	}

	[Fact]
	public void ButtonClickOnlyWithSoundOn()
	{
		Escape();
		Click(960f, 430f);
		Assert.Empty(AudioSource.played);
		PlayerPrefs.SetString("SoundOn", "True");
		Escape();
		Click(960f, 430f);
		Assert.Equal(new[] { "buttonclick", "buttonclick" }, AudioSource.played);
	}

	// Gun
	[Fact]
	public void GunAnimationAndMuzzleFlashFollowTheirCalls()
	{
		game.startAnimation();
		Assert.True(game.GunMachine.animation.IsPlaying("Take 0011"));
		game.stopAnimation();
		Assert.False(game.GunMachine.animation.IsPlaying("Take 0011"));
		game.muzzle_start();
		Assert.True(game.muzzleFlash_1.enabled);
		game.muzzle_stop();
		Assert.False(game.muzzleFlash_1.enabled);
		GameManager.isSnipper = true;
		game.muzzle_start();
		Assert.False(game.muzzleFlash_1.enabled);
	}

	// Delayed smoke
	[Fact]
	public void FirstHeliEffctHitTurnsSmokeOnTwoSecondsLaterOnce()
	{
		Place("HeliEffct");
		Shoot();
		// 57 frames are 1.9 s, under two seconds, so the smoke is still off. Four more bring it to
		// about 2.03 s and it turns on.
		Frames(57);
		Assert.False(game.smokeEffect.activeSelf);
		Frames(4);
		Assert.True(game.smokeEffect.activeSelf);
		game.smokeEffect.SetActive(false);
		Shoot();
		// After the second hit, 70 frames (about 2.3 s) pass with the smoke still off, because
		// only the first hit schedules it.
		Frames(70);
		Assert.False(game.smokeEffect.activeSelf);
	}

	// Banner
	[Fact]
	public void BannerIsClearedThreeAndAHalfSecondsIn()
	{
		// The banner starts with "texting" because Level.Load names placeholder GUITexts after
		// their field. With the constructor's frame, 101 frames are about 3.37 s, so it is still
		// set. Ten more reach 3.7 s and it is cleared.
		Frames(100);
		Assert.Equal("texting", game.texting.text);
		Frames(10);
		Assert.Equal(string.Empty, game.texting.text);
	}
}
