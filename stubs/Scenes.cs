// Stand-in for the scene files startGame and map1, which are engine assets: builds in code the
// objects each scene holds and wires their [SerializeField] fields as the scene file would.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	public static void Register ()
	{
		Engine.scenes ["startGame"] = Menu;
		Engine.scenes ["map1"] = Map1;
	}

	public static void Set (object target, string field, object value)
	{
		target.GetType ().GetField (field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue (target, value);
	}

	static GameObject Make (string name, float x, float y, GameObject parent = null, bool active = true)
	{
		GameObject g = new GameObject (name);
		if (parent != null)
			g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3 (x, y);
		g.SetActive (active);
		return g;
	}

	static GameObject Prefab<T> (string name) where T : Component, new ()
	{
		GameObject g = new GameObject (name);
		Engine.objects.Remove (g);
		g.AddComponent<Rigidbody2D> ();
		g.AddComponent<T> ();
		return g;
	}

	static void Menu ()
	{
		GameObject menu = Make ("Menu", 0, 0);
		menu.AddComponent<AudioSource> ();
		StartGame start = menu.AddComponent<StartGame> ();
		start.package = "com.Baby.Raft.Wars.ShotBall";
		Sprite on = new Sprite { name = "SoundOn" };
		Image image = Make ("Sound", 3, 2).AddComponent<Image> ();
		image.sprite = on;
		Set (start, "_imgSound", image);
		Set (start, "_soundOn", on);
		Set (start, "_soundOff", new Sprite { name = "SoundOff" });
		Make ("openDir", -3, 2).AddComponent<openDir> ();
	}

	static void Map1 ()
	{
		GameObject camera = Make ("Main Camera", 28.8f, 0);
		camera.transform.localPosition.z = -10;
		camera.AddComponent<Camera> ();
		camera.AddComponent<CameraFollow> ();
		GameObject player = Make ("Player", 1, -2);
		ObseverController observer = Make ("Observer", 0, 0).AddComponent<ObseverController> ();
		Set (observer, "_player", new List<GameObject> { player });

		GameObject ui = Make ("UI", 0, 0);
		GameObject tap = Make ("TapToStart", 0, 1, ui);
		tap.AddComponent<Animator> ();
		GameObject winner = Make ("Winner", 0, 0, ui, false);
		GameObject loser = Make ("Loser", 0, 0, ui, false);
		UIController controller = ui.AddComponent<UIController> ();
		Set (controller, "_tapToStart", tap);
		Set (controller, "_winner", winner);
		Set (controller, "_loser", loser);
		Set (controller, "_txtScore", Make ("Score", 0, 1, winner).AddComponent<Text> ());
		UIEndGame end = ui.AddComponent<UIEndGame> ();
		Set (end, "_gameOver", loser);
		Set (end, "_rate", Make ("Rate", 0, 0, ui, false));

		GameObject sound = Make ("Sound", 0, 0);
		sound.AddComponent<AudioSource> ();
		SoundController sounds = sound.AddComponent<SoundController> ();
		sounds.plFire = new AudioClip { name = "plFire" };
		sounds.enFire = new AudioClip { name = "enFire" };
		sounds.victory = new AudioClip { name = "victory" };
		sounds.coli = new AudioClip { name = "coli" };

		player.AddComponent<Animator> ();
		playerController p = player.AddComponent<playerController> ();
		p.Gun = Make ("Gun", 0.3f, 0.5f, player).transform;
		p.HongSung = Make ("HongSung", 0, 0.6f, p.Gun.gameObject).transform;
		p.Head = Make ("Head", 0, 1, player).transform;
		p.Direction = Make ("Direction", 0.5f, 0.5f, player, false);
		p.Bullet = Prefab<BulletPlayer> ("PlayerBullet");

		GameObject en = Make ("Enemy", 28, -2);
		en.AddComponent<Animator> ();
		enemy e = en.AddComponent<enemy> ();
		e.Gun = Make ("EnemyGun", -0.3f, 0.5f, en, false).transform;
		e.Gun.eulerAngles = new Vector3 (0, 0, 359);
		Make ("Muzzle", -0.4f, 0, Make ("Barrel", 0, 0, e.Gun.gameObject));
		e.Bullet = Prefab<BulletEnemy> ("EnemyBullet");

		Make ("Cloud", 10, 3).AddComponent<CloudController> ().speed = 0.5f;
		GameObject water = Make ("Water", 14, -5);
		water.AddComponent<Renderer> ();
		water.AddComponent<ScrollWater> ().speed = 0.1f;
	}
}
