/*
 * Keeps the lists of live player and enemy objects, decides when a round ends, and sends each
 * turn's attack to the first object of a side. Enemies register themselves, while the player list
 * comes from the inspector. When a list empties, the camera is frozen. Then either a video ad is
 * shown and the outcome waits for its callback, or the outcome runs at once: the winning side
 * plays "winner", the matching panel opens and the camera pans to that side.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Advertisements;

public class ObseverController : MonoBehaviour {

	static ObseverController _instance;
	[SerializeField] List<GameObject> _player;
	List<GameObject> _enemy;
	bool _endGame;
	public static ObseverController Instance{
		get{ 
			if (_instance == null) {
				_instance = new GameObject ("obsever").AddComponent<ObseverController> ();
			}
			return _instance;
		}
	}
	public List<GameObject> Player {
		get { return _player;}
		set { _player = value;}
	}
	public List<GameObject> Enemy {
		get { return _enemy;}
		set { _enemy = value;}
	}
	void Awake () {
		if (_instance == null) {
			_instance = this;
		}
		// _enemy is reset here, so enemies must call AddEnemy after this Awake, as enemy does from
		// Start.
		_enemy = new List<GameObject> ();
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel("startGame");
		}
	}
	public void AddEnemy(GameObject g){
		if (!_enemy.Contains (g)) {
			_enemy.Add (g);
		}
	}
	public void RemoveEnemy(GameObject g){
		if (_enemy.Contains (g)) {
			_enemy.Remove (g);
		}
		// The end check runs on every call, even when g was not in the list.
		if (_enemy.Count <= 0) {
			// Setting CameraFollow.endGame also stops its tracking and its MoveToBegin and
			// MoveToEnd handoffs.
			_endGame = true;
			CameraFollow.Instance.endGame = true;
			if (Advertisement.isSupported && Advertisement.IsReady())
			{
				ShowOptions options = new ShowOptions();                       
				options.resultCallback = ShowResultWinner;
				Advertisement.Show("video", options);
			}
			else {
				for (int i = 0; i < _player.Count; i++) {
					_player [i].GetComponent<Animator> ().Play ("winner");
				}
				UIController.Instance.ShowWinner ();
				iTween.MoveTo(Camera.main.gameObject,iTween.Hash("x",0f,"time",1f,"easetype",iTween.EaseType.linear));
				SoundController.Instance.playSound(sounds.victory);
			}
		}
	}


	void ShowResultWinner(ShowResult result) {
		switch (result)
		{
		// Every ad result leads to the same win sequence as the branch without an ad.
		case ShowResult.Finished:
		case ShowResult.Skipped:
		case ShowResult.Failed:
			for (int i = 0; i < _player.Count; i++) {
				_player [i].GetComponent<Animator> ().Play ("winner");
			}
			UIController.Instance.ShowWinner ();
			iTween.MoveTo(Camera.main.gameObject,iTween.Hash("x",0f,"time",1f,"easetype",iTween.EaseType.linear));
			SoundController.Instance.playSound(sounds.victory);
			break;
		}
	}
	public void AddPlayer(GameObject g){
		if (!_player.Contains (g)) {
			_player.Add (g);
		}
	}
	public void RemovePlayer(GameObject g){
		if (_player.Contains (g)) {
			_player.Remove (g);
		}
		if (_player.Count <= 0) {
			_endGame = true;
			CameraFollow.Instance.endGame = true;
			if (Advertisement.isSupported && Advertisement.IsReady())
			{
				ShowOptions options = new ShowOptions();
				options.resultCallback = ShowResultGameOver;
				Advertisement.Show("video", options);
			}
			else {
				for (int i = 0; i < _enemy.Count; i++) {
					_enemy [i].GetComponent<Animator> ().Play ("winner");
				}
				UIController.Instance.ShowGameOver ();
				// x 29 is the enemy side, where CameraFollow's MoveToEnd pans before an enemy
				// attack.
				iTween.MoveTo(Camera.main.gameObject,iTween.Hash("x",29f,"time",1f,"easetype",iTween.EaseType.linear));
				SoundController.Instance.playSound(sounds.victory);
			}
		}
	}

	void ShowResultGameOver(ShowResult result) {
		switch (result)
		{
		case ShowResult.Finished:
		case ShowResult.Skipped:
		case ShowResult.Failed:
			for (int i = 0; i < _enemy.Count; i++) {
				_enemy [i].GetComponent<Animator> ().Play ("winner");
			}
			UIController.Instance.ShowGameOver ();
			iTween.MoveTo(Camera.main.gameObject,iTween.Hash("x",29f,"time",1f,"easetype",iTween.EaseType.linear));
			SoundController.Instance.playSound(sounds.victory);
			break;
		}
	}

	/// <summary>
	/// Only the first player in the list acts, through Ready on its playerController.
	/// </summary>
	public void PlayerAttack(){
		if (_endGame)
			return;
		if (_player.Count > 0) {
			_player [0].GetComponent<playerController> ().Ready ();
		}
	}
	public void EnemyAttack(){
		if (_endGame)
			return;
		if (_enemy.Count > 0) {
			_enemy [0].GetComponent<enemy> ().EnemyFire ();
		}
	}
}
