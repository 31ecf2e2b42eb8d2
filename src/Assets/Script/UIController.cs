/*
 * Shows the in-round UI: hides the tap-to-start prompt, opens the winner or loser panel, and
 * reloads or changes scenes on request.
 */
using UnityEngine;
using UnityEngine.UI;
public class UIController : MonoBehaviour {

	static UIController _instance;
	public static UIController Instance {
		get {return _instance;}
	}
	void Awake () {
		if (_instance == null) {
			_instance = this;
		}
	}

	[SerializeField] GameObject _tapToStart, _winner, _loser;
	[SerializeField] Text _txtScore;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel("play1");
		}
	}
	public void TapStart(){
		// The Animator is turned off first so it no longer drives the prompt's scale while iTween
		// shrinks it to zero.
		_tapToStart.GetComponent<Animator> ().enabled = false;
		iTween.ScaleTo (_tapToStart, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "easetype", iTween.EaseType.easeInBack));
	}
	public void ShowWinner(){
		// Integer Random.Range excludes its top value, so the score shown runs from 500 to 2499
		// and is not tied to play.
		_txtScore.text = "Total Score : " + Random.Range (500, 2500);
		_winner.SetActive (true);
	}
	public void ShowGameOver(){
		_loser.SetActive (true);
	}
	public void NextLevel(string level){
		Application.LoadLevel (level);
	}
	public void Replay(){
		Application.LoadLevel (Application.loadedLevelName);
	}

	public void Rate5Star(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.Baby.Raft.Wars.ShotBall");
	}
}
