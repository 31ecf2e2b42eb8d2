/*
 * Drives the title screen: one-time SDK and ad setup, the sound toggle, scene loading and the
 * store page link.
 */
using UnityEngine;
using SDK.Api;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class StartGame : MonoBehaviour {


	[SerializeField] Image _imgSound;
	[SerializeField] Sprite _soundOn, _soundOff;
	public string package;
	static int count;

	static Core core;
	void Start () {
		// count is static, so Core init and ad setup run once per app run even when this scene
		// reloads.
		if(count==0)
		{
			core = new Core();
			core.init();
			count++;
			if (Advertisement.isSupported) {
				Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
			}
		}
	}
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.Quit();
		}
	}

	public void SwitchSound(){
		// 0 means sound on and any other value, here 122, means off, matching SoundController's
		// check.
		if (PlayerPrefs.GetInt ("sound") == 0) {
			GetComponent<AudioSource> ().Pause ();
			_imgSound.sprite = _soundOff;
			PlayerPrefs.SetInt("sound",122);
		} else {
			GetComponent<AudioSource> ().Play ();
			_imgSound.sprite = _soundOn;
			PlayerPrefs.SetInt("sound",0);
		}
	}
	public void VaoGame(){
		Application.LoadLevel ("map1");
	}
	public void Rate5Sao(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id="+package);
	}
}
