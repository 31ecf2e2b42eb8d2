// The start: plays the host's part. Loads startGame, then takes one typed command a line
// (see README) until the input ends or the game quits.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Play
{
	public static void Main ()
	{
		Start ();
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null) {
			Console.WriteLine ("> " + line);
			try {
				Do (line);
			} catch (Exception e) {
				Console.WriteLine (e.Message);
			}
		}
	}

	public static void Start ()
	{
		Scenes.Register ();
		Engine.Load ("startGame");
		Engine.Frame ();
	}

	public static void Do (string line)
	{
		string[] a = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		switch (a.Length == 0 ? "" : a [0]) {
		case "click":
			Click (a [1], a.Skip (2).ToArray ());
			break;
		case "tap":
			Press (a, 1, true, false);
			Press (a, 1, false, true);
			break;
		case "drag":
			Press (a, 1, true, false);
			Press (a, 3, false, false);
			Press (a, 3, false, true);
			break;
		case "key":
			Input.key = (KeyCode)Enum.Parse (typeof (KeyCode), a [1]);
			Engine.Frame ();
			break;
		case "wait":
			Engine.Run (Number (a [1]));
			break;
		case "knock":
			Find (a [1]).AddComponent<Rigidbody2D> ();
			break;
		case "hit":
			Find (a [1])._components.OfType<MonoBehaviour> ().ToList ().ForEach (b => b.Send ("OnCollisionEnter2D", new Collision2D ()));
			Engine.Frame ();
			break;
		case "look":
			Engine.objects.ForEach (Look);
			break;
		default:
			Console.WriteLine ("unknown command: " + line);
			break;
		}
	}

	static void Click (string method, object[] args)
	{
		MonoBehaviour button = Engine.objects.SelectMany (o => o._components.OfType<MonoBehaviour> ())
			.FirstOrDefault (b => b.GetType ().GetMethod (method) != null);
		if (button == null)
			throw new Exception ("no button " + method);
		button.Send (method, args);
		Engine.Frame ();
	}

	static void Press (string[] a, int i, bool down, bool up)
	{
		Input.mousePosition = new Vector3 (Number (a [i]), Number (a [i + 1]));
		Input.mouseDown = down;
		Input.mouseUp = up;
		Engine.Frame ();
	}

	static float Number (string s)
	{
		return float.Parse (s, CultureInfo.InvariantCulture);
	}

	static GameObject Find (string name)
	{
		GameObject g = Engine.objects.FirstOrDefault (o => o.name == name);
		if (g == null)
			throw new Exception ("no object " + name);
		return g;
	}

	static void Look (GameObject o)
	{
		Text text = o.GetComponent<Text> ();
		Image image = o.GetComponent<Image> ();
		Console.WriteLine (o.name + " " + o.transform.position + (o.activeSelf ? "" : " inactive")
			+ (text == null ? "" : " \"" + text.text + "\"") + (image == null ? "" : " " + image.sprite.name));
	}
}
