using UnityEngine;

public class BulletPlayer : MonoBehaviour {
	bool _end;
	Transform myTranfrom;
	// Use this for initialization
	void Start () {
		myTranfrom = transform;
	}
	
	// Update is called once per frame
	void Update () {
		if (_end)
			return;
		// Below y -5 the shot is over and the enemy gets the turn; _end stops a second handoff
		// before Destroy completes.
		if(myTranfrom.position.y<-5f){
			_end = true;
			CameraFollow.Instance.MoveToEnd();
			Destroy(this.gameObject);
		}
	}
	void OnCollisionEnter2D(Collision2D coli){
		SoundController.Instance.playSound (sounds.Colli);
	}
}
