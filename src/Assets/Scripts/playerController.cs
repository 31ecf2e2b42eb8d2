/*
 * Lets the player aim and fire one bullet per turn. Pressing the mouse starts a drag that turns
 * the gun and head toward the pointer, and releasing fires, then firing stays off until Ready is
 * called. The first instance becomes the shared Instance. A bullet is handed to CameraFollow, and
 * falling below y -5 removes the player from ObseverController and destroys it.
 */
using UnityEngine;

public class playerController : MonoBehaviour
{
	private static playerController _instance;
	public static playerController Instance
	{
		get { return _instance; }
	}

	private bool _canFire;
	public bool canFire
	{
		get { return _canFire;}
		set { _canFire = value;}
	}
	public Transform Gun;
	public Transform Head;
	public Transform HongSung;
	public GameObject Bullet;
	public GameObject Direction;
	private bool _dragging;

	private Vector3 _beginPos;
	private Vector3 _endPos;
	private Vector3 _dir;
	private bool _dead;

	private Transform myTranform;

	private void Awake()
	{
		if (_instance == null) 
		{
			_instance = this;
		}
	}

	void Start ()
	{
		myTranform = transform;
	}
	
	void Update ()
	{
		if (_dead) 
		{
			return;
		}
		if (Input.GetMouseButtonDown (0) && _canFire) 
		{
			_dragging = true;
			_beginPos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			_beginPos.z = 0;
		}

		if (_dragging) 
		{
			_endPos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			_endPos.z = 0;
			// Aim changes only while the pointer is more than 0.5 units right of the gun;
			// otherwise _dir keeps its last value.
			if(_endPos.x - 0.5f > Gun.position.x)
			{
				_dir = _endPos - Gun.position;
				Gun.up = _dir;
				Head.right = _dir;
				Direction.SetActive (true);
			}
		}

		if (Input.GetMouseButtonUp (0) && _canFire) 
		{
			_canFire = false;
			GameObject myBullet = (GameObject)Instantiate (Bullet, HongSung.position, Quaternion.identity);
			// Speed grows with pointer distance: a pointer 2 units from the gun gives speed 10.
			myBullet.GetComponent<Rigidbody2D> ().velocity = _dir * 5;
			CameraFollow.Instance.Bullet = myBullet.transform;
			CameraFollow.Instance.isMove = true;
			SoundController.Instance.playSound (sounds.plFire);
			Direction.SetActive (false);
			_dragging = false;
		}

		if (myTranform.position.y < -5)
		{
			_dead = true;
			ObseverController.Instance.RemovePlayer (this.gameObject);
			Destroy (this.gameObject);
		}
	}

	public void	Ready()
	{
		_canFire = true;
		Direction.SetActive (true);
	}
}
