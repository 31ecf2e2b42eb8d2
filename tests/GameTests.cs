using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
	public GameTests ()
	{
		typeof (StartGame).GetField ("count", BindingFlags.Static | BindingFlags.NonPublic).SetValue (null, 0);
		Advertisement.isInitialized = false;
		PlayerPrefs.SetInt ("sound", 0);
		Engine.quit = false;
		Engine.log.Clear ();
		Play.Start ();
	}

	static void Do (params string[] lines) { Array.ForEach (lines, Play.Do); }
	static GameObject O (string name) { return Engine.objects.First (o => o.name == name); }
	static float X (string name) { return O (name).transform.position.x; }
	static int Said (string line) { return Engine.log.Count (l => l == line); }
	static bool Gone (string name) { return !Engine.objects.Any (o => o.name == name); }
	static void Until (Func<bool> done) { for (int i = 0; i < 1000 && !done (); i++) Engine.Frame (); }
	static void Ready () { Do ("click VaoGame", "tap 0 0", "wait 3"); }
	static void Fire () { Ready (); Do ("drag 1 0 3 1"); }
	static void EnemyFired () { Until (() => Said ("sound enFire") > 0); }
	const string Store = "open https://play.google.com/store/apps/details?id=com.Baby.Raft.Wars.ShotBall";

	[Fact]
	public void MenuStartsSdkAndAdsOnce ()
	{
		Do ("click VaoGame", "key Escape", "wait 0.1");
		Assert.Equal ("startGame", Application.loadedLevelName);
		Assert.Equal (1, Said ("java com.firebase.client.core.Core.init(com.unity3d.player.UnityPlayer.currentActivity)"));
		Assert.Equal (1, Said ("ads initialized YOUR_UNITY_ADS_GAME_ID"));
	}

	[Fact]
	public void SoundSwitch ()
	{
		Image image = O ("Sound").GetComponent<Image> ();
		Do ("click SwitchSound");
		Assert.Equal ("SoundOff", image.sprite.name);
		Assert.Equal (122, PlayerPrefs.GetInt ("sound"));
		Do ("click SwitchSound");
		Assert.Equal ("SoundOn", image.sprite.name);
		Assert.Equal (0, PlayerPrefs.GetInt ("sound"));
		Assert.Equal (new[] { "music pause", "music play" }, Engine.log.Where (l => l.StartsWith ("music")));
	}

	[Fact]
	public void SoundOffInLevelPlaysNothing ()
	{
		Do ("click SwitchSound");
		Fire ();
		Do ("hit PlayerBullet(Clone)", "knock Player", "wait 2");
		Assert.Equal (1, Said ("music stop"));
		Assert.DoesNotContain (Engine.log, l => l.StartsWith ("sound"));
	}

	[Fact]
	public void PlayLoadsMap1 ()
	{
		Do ("click VaoGame");
		Assert.Equal ("map1", Application.loadedLevelName);
	}

	[Fact]
	public void RateAndLeave ()
	{
		Do ("click Rate5Sao", "key Escape");
		Assert.Equal (1, Said (Store));
		Assert.True (Engine.quit);
	}

	[Fact]
	public void TapStartsOnce ()
	{
		Do ("click VaoGame", "tap 0 0", "wait 2.4");
		Animator label = O ("TapToStart").GetComponent<Animator> ();
		Assert.False (label.enabled);
		Assert.Equal (0, label.transform.localScale.x);
		Assert.Equal (0.1f, X ("Main Camera"), 3);
		Assert.False (O ("Direction").activeSelf);
		Do ("wait 0.2");
		Assert.True (O ("Direction").activeSelf);
		label.enabled = true;
		Do ("tap 0 0");
		Assert.True (label.enabled);
	}

	[Fact]
	public void AimAndFire ()
	{
		Fire ();
		playerController p = playerController.Instance;
		Transform bullet = O ("PlayerBullet(Clone)").transform;
		Vector2 v = bullet.GetComponent<Rigidbody2D> ().velocity;
		Assert.Equal (5 * (3.1f - p.Gun.position.x), v.x, 3);
		Assert.Equal (5 * (1 - p.Gun.position.y), v.y, 3);
		Assert.Equal (Math.Atan2 (v.y, v.x) * 180 / Math.PI, p.Head.eulerAngles.z, 2);
		Assert.Equal (p.HongSung.position.x, bullet.position.x);
		Assert.Equal (1, Said ("sound plFire"));
		Assert.False (p.Direction.activeSelf);
	}

	[Fact]
	public void PointerNotRightOfGunDoesNotAim ()
	{
		Ready ();
		Do ("drag 1 0 1.6 3");
		Assert.Equal (0, playerController.Instance.Gun.eulerAngles.z);
		Assert.Equal (0, O ("PlayerBullet(Clone)").GetComponent<Rigidbody2D> ().velocity.x);
	}

	[Fact]
	public void PressBeforeReadyDoesNothing ()
	{
		Do ("click VaoGame", "drag 1 0 3 1");
		Assert.True (Gone ("PlayerBullet(Clone)"));
	}

	[Fact]
	public void CameraFollowsBothBullets ()
	{
		Fire ();
		Do ("wait 0.5");
		Assert.Equal (X ("PlayerBullet(Clone)"), X ("Main Camera"));
		EnemyFired ();
		Do ("wait 0.5");
		Assert.Equal (X ("EnemyBullet(Clone)"), X ("Main Camera"));
	}

	[Fact]
	public void PlayerShotLandsThenEnemyFires ()
	{
		Fire ();
		Until (() => Gone ("PlayerBullet(Clone)"));
		Do ("wait 1.1");
		Assert.Equal (28.8f, X ("Main Camera"), 3);
		Do ("wait 1.3");
		Assert.False (O ("EnemyGun").activeSelf);
		Do ("wait 0.2");
		Assert.True (O ("EnemyGun").activeSelf);
	}

	[Fact]
	public void EnemyFires ()
	{
		Fire ();
		EnemyFired ();
		Transform gun = enemy.Instance.Gun;
		Assert.InRange (gun.eulerAngles.z, 299, 314);
		Vector3 muzzle = gun.GetChild (0).GetChild (0).position;
		Transform bullet = O ("EnemyBullet(Clone)").transform;
		Assert.Equal (muzzle.x, bullet.position.x);
		Assert.InRange (bullet.GetComponent<Rigidbody2D> ().velocity.x / (muzzle.x - gun.position.x), 39, 45);
		Do ("wait 1");
		Assert.Equal (359, gun.eulerAngles.z, 3);
		Assert.False (gun.gameObject.activeSelf);
		Assert.Equal (1, Said ("animator Enemy: idle"));
	}

	[Fact]
	public void EnemyShotLandsThenPlayerReady ()
	{
		Fire ();
		EnemyFired ();
		Until (() => Gone ("EnemyBullet(Clone)"));
		Do ("wait 1.1");
		Assert.Equal (0.2f, X ("Main Camera"), 3);
		Assert.False (O ("Direction").activeSelf);
		Do ("wait 0.5");
		Assert.True (playerController.Instance.canFire);
		Assert.True (O ("Direction").activeSelf);
	}

	[Fact]
	public void BulletHitsPlayColli ()
	{
		Fire ();
		Do ("hit PlayerBullet(Clone)");
		EnemyFired ();
		Do ("hit EnemyBullet(Clone)");
		Assert.Equal (2, Said ("sound coli"));
	}

	[Fact]
	public void WinShowsAdThenWinner ()
	{
		Fire ();
		Do ("knock Enemy");
		Until (() => O ("Winner").activeSelf);
		Assert.Equal (Engine.log.IndexOf ("ad shown: video") + 1, Engine.log.IndexOf ("animator Player: winner"));
		Assert.InRange (int.Parse (O ("Score").GetComponent<Text> ().text.Replace ("Total Score : ", "")), 500, 2499);
		Assert.Equal (1, Said ("sound victory"));
		Do ("wait 5");
		Assert.Equal (0, X ("Main Camera"), 3);
	}

	[Fact]
	public void PaintTargetShowsItsWinner ()
	{
		Do ("click VaoGame");
		GameObject shown = new GameObject ("PaintWinner");
		shown.SetActive (false);
		GameObject paint = new GameObject ("Paint");
		PaintController target = paint.AddComponent<PaintController> ();
		Scenes.Set (target, "_Winner", shown);
		target.Gun = O ("EnemyGun").transform;
		paint.AddComponent<Rigidbody2D> ();
		paint.AddComponent<Animator> ();
		Engine.Frame ();
		ObseverController.Instance.Enemy.Reverse ();
		ObseverController.Instance.EnemyAttack ();
		Assert.Equal (1, Said ("animator Paint: none"));
		Until (() => paint == null);
		Assert.True (shown.activeSelf);
		Assert.Equal (new[] { O ("Enemy") }, ObseverController.Instance.Enemy);
		Assert.False (O ("Winner").activeSelf);
	}

	[Fact]
	public void LoseShowsLoser ()
	{
		Ready ();
		Do ("knock Player", "wait 2");
		Assert.True (O ("Loser").activeSelf);
		Assert.Equal (Engine.log.IndexOf ("ad shown: video") + 1, Engine.log.IndexOf ("animator Enemy: winner"));
		Assert.Equal (29, X ("Main Camera"), 3);
		Assert.Equal (1, Said ("sound victory"));
	}

	[Fact]
	public void EndWithoutAdThenReplayIsFresh ()
	{
		Advertisement.isInitialized = false;
		Ready ();
		Do ("knock Enemy", "wait 2");
		Assert.True (O ("Winner").activeSelf);
		Do ("click Replay", "tap 0 0", "wait 3", "knock Player", "wait 2");
		Assert.True (O ("Loser").activeSelf);
		Assert.Equal (0, Said ("ad shown: video"));
	}

	[Fact]
	public void LevelButtonsAndKeys ()
	{
		Do ("click VaoGame", "click NextLevel map1", "click Rate5Star");
		O ("Loser").SetActive (true);
		Do ("click ShowRate");
		Assert.Equal (2, Said ("scene map1 loaded"));
		Assert.Equal (1, Said (Store));
		Assert.True (O ("Rate").activeSelf);
		Assert.False (O ("Loser").activeSelf);
		Do ("key Escape");
		Assert.Equal (1, Said ("scene play1 can't be loaded"));
		Assert.Equal ("startGame", Application.loadedLevelName);
	}

	[Fact]
	public void CloudsDriftAndWaterScrolls ()
	{
		Do ("click VaoGame", "wait 1");
		Assert.Equal (9.5f, X ("Cloud"), 3);
		O ("Cloud").transform.position = new Vector3 (-7.995f, 3);
		O ("Water").GetComponent<ScrollWater> ().speed = 3;
		Do ("wait 0.02");
		Assert.Equal (38, X ("Cloud"));
		Assert.Equal (Time.timeSinceLevelLoad * 3 % 1, O ("Water").GetComponent<Renderer> ().material.mainTextureOffset.x, 3);
	}

	[Fact]
	public void OpenDataFolder ()
	{
		Do ("click open");
		Assert.Equal (1, Said ("open " + Application.dataPath));
	}
}
