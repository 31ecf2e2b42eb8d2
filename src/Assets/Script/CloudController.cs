using UnityEngine;

public class CloudController : MonoBehaviour {
	Transform myTranform;
	public float speed;
	// Use this for initialization
	void Start () {
		myTranform = transform;
	}
	
	// Update is called once per frame
	void Update () {
		myTranform.Translate (Vector3.left * speed * Time.deltaTime);
		// Wraps from x -8 back to x 38 so clouds loop across the level.
		if (myTranform.position.x < -8)
			myTranform.position = new Vector3 (38, myTranform.position.y,0);
	}
}
