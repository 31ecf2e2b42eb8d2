using UnityEngine;

public class BulletEnemy : MonoBehaviour {
	bool _end;
	Transform myTranform;
	// Use this for initialization
	void Start () {
		myTranform = transform;
	}
	
	// Update is called once per frame
	void Update () {
		if (_end)
			return;
		// Below y -5 the shot is over and the player gets the turn; _end stops a second handoff
		// before Destroy completes.
		if(myTranform.position.y<-5f){
			_end = true;
			CameraFollow.Instance.MoveToBegin();
			Destroy(this.gameObject);
		}
	}
	void OnCollisionEnter2D(Collision2D coli){
		SoundController.Instance.playSound (sounds.Colli);
	}
}
