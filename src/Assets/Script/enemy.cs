/*
 * An enemy registers with ObseverController on start and removes itself once it falls below y -5.
 * EnemyFire runs one shot: the gun turns down to a random angle and a bullet is launched from its
 * muzzle. The bullet is handed to CameraFollow to track leftward, and then the gun resets and
 * hides.
 */
using UnityEngine;
using System.Collections;

public class enemy : MonoBehaviour {

	static enemy _instance;
	Animator _myAnim;
	Transform _myTranform;
	public Transform Gun;
	public GameObject Bullet;
	bool _dead;
	public static enemy Instance {
		get { return _instance; }
	}
	void Awake(){
		if (_instance == null) {
			_instance = this;
		}
	}
	// Use this for initialization
	protected virtual void Start () {
		_myAnim = GetComponent<Animator> ();
		_myTranform = transform;
		ObseverController.Instance.AddEnemy (this.gameObject);
	}

	// Update is called once per frame
	void Update () {
		if (_dead)
			return;
		if (_myTranform.position.y < -5){
			_dead = true;
			ObseverController.Instance.RemoveEnemy(this.gameObject);
			Destroy (this.gameObject);
		}
			
	}
	void OnBecameInvisible(){
	}
	IEnumerator fire(){
		_myAnim.Play ("none");
		Gun.gameObject.SetActive (true);
		int angle = Random.Range (300, 315);
		// Turns 2 degrees per frame; from the 359 reset with a target of 305, that takes 27
		// frames.
		while (Gun.eulerAngles.z > angle) {
			Gun.eulerAngles = new Vector3 (0, 0, Gun.eulerAngles.z- 2);
			yield return null;
		}
		yield return new WaitForSeconds (1);
		GameObject g = (GameObject)Instantiate (Bullet, Gun.GetChild (0).GetChild (0).position, Quaternion.identity);
		Vector3 dir = Gun.GetChild (0).GetChild (0).position - Gun.position;
		float force = Random.Range (39f,45f);
		// The muzzle offset is not normalized, so launch speed also scales with the gun's length.
		g.GetComponent<Rigidbody2D> ().velocity = dir * force;
		CameraFollow.Instance.Bullet = g.transform;
		CameraFollow.Instance.isBack = true;
		SoundController.Instance.playSound (sounds.enFire);
		yield return new WaitForSeconds (1f);
		Gun.eulerAngles = new Vector3 (0, 0, 359);
		Gun.gameObject.SetActive (false);
		_myAnim.Play ("idle");
	}

	public void EnemyFire(){
		StartCoroutine (fire ());
	}
}
