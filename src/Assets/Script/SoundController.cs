/*
 * Plays one-shot clips for game events at this object's position, unless the stored "sound"
 * preference is nonzero. A nonzero value also stops the attached background AudioSource at start.
 */
using UnityEngine;

public class SoundController : MonoBehaviour {

	static SoundController _instance;
	
	int sound;
	Transform myTranform;
	public AudioClip plFire, enFire, victory,coli;
	public static SoundController Instance {
		get { return _instance;}
	}
	void Awake () {
		if (_instance == null) {
			_instance = this;
		}
	}
	// Use this for initialization
	void Start () {
		// GetInt returns 0 for a missing key, so sound starts on by default.
		sound = PlayerPrefs.GetInt ("sound");
		myTranform = transform;
		if (sound != 0)
			GetComponent<AudioSource> ().Stop ();
	}
	public void playSound(sounds s){
		if (sound != 0)
			return;
		switch (s) {
		case sounds.plFire:
			AudioSource.PlayClipAtPoint (plFire, myTranform.position);
			break;
		case sounds.enFire:
			AudioSource.PlayClipAtPoint (enFire, myTranform.position);
			break;
		case sounds.victory:
			AudioSource.PlayClipAtPoint (victory, myTranform.position);
			break;
		case sounds.Colli:
			AudioSource.PlayClipAtPoint (coli, myTranform.position);
			break;
		}
	}
}
