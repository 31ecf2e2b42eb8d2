/*
 * Pans the camera along x to follow the bullet in flight and runs the turn handoff between player
 * and enemy. The first click pans to the player side, hides the tap prompt and asks
 * ObseverController for a player attack 2.5 seconds later. While isMove or isBack is set, the
 * camera chases Bullet right or left. When a bullet falls out, MoveToBegin or MoveToEnd clears
 * that tracking, pans to one side and starts the other side's attack. Setting endGame stops both
 * the tracking and these handoffs.
 */
using UnityEngine;
using System.Collections;

public class CameraFollow : MonoBehaviour {

	static CameraFollow _instance;

	Transform _bullet;
	bool _isMove;
	bool _isBack;
	bool _endGame;
	Transform myTranform;
	bool _first;

	public static CameraFollow Instance {
		get{ return _instance;}
	}
	public Transform Bullet {
		get { return _bullet;}
		set { _bullet = value;}
	}
	public bool isMove {
		get { return _isMove;}
		set { _isMove = value;}
	}
	public bool isBack {
		get { return _isBack;}
		set { _isBack = value;}
	}
	public bool endGame {
		get { return _endGame;}
		set { _endGame = value;}
	}
	void Awake () {
		if (_instance == null) {
			_instance = this;
		}
	}
	// Use this for initialization
	void Start () {
		myTranform = transform;
	}
	
	// Update is called once per frame
	void Update () {
		if (_endGame)
			return;
		// Bullet must be set whenever isMove or isBack is true. The x comparison keeps the camera
		// moving one way only: a camera at 5 with the bullet at 7.3 snaps to 7.3, but never back.
		if (_isMove) {
			if (myTranform.position.x < _bullet.position.x && _bullet.position.y> -3 && inside(0,29)) {
				myTranform.position = new Vector3 (_bullet.position.x, 0, -10);
			}
		}
		if (_isBack) {
			if (myTranform.position.x > _bullet.position.x && _bullet.position.y> -3 && inside(0,29)) {
				myTranform.position = new Vector3 (_bullet.position.x, 0, -10);
			}
		}
		if(Input.GetMouseButtonDown(0) && !_first){
			_first = true;
			iTween.MoveTo(transform.gameObject,iTween.Hash("x",0.1f,"time",2f,"easetype",iTween.EaseType.linear));
			UIController.Instance.TapStart();
			Invoke("fight",2.5f);

		}
	}
	void fight(){
		ObseverController.Instance.PlayerAttack ();
	}
	/// <summary>
	/// Tests the camera's own x against [x, y], not the bullet's.
	/// </summary>
	bool inside(float x, float y){
		if (myTranform.position.x < x || myTranform.position.x > y)
			return false;
		return true;
	}
	IEnumerator MoveToBeginPosition(){
		_isMove = false;
		_isBack = false;
		_bullet = null;
		iTween.MoveTo(transform.gameObject,iTween.Hash("x",0.2f,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (1.5f);
		ObseverController.Instance.PlayerAttack ();


	}
	public void MoveToBegin(){
		if (_endGame)
			return;
		StartCoroutine (MoveToBeginPosition ());
	}

	IEnumerator MoveToEndPosition(){
		_isMove = false;
		_isBack = false;
		_bullet = null;
		iTween.MoveTo(transform.gameObject,iTween.Hash("x",28.8f,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (2.5f);
		ObseverController.Instance.EnemyAttack ();
	}
	public void MoveToEnd(){
		if (_endGame)
			return;
		StartCoroutine (MoveToEndPosition ());
	}
}
