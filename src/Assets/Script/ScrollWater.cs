using UnityEngine;

public class ScrollWater : MonoBehaviour {
	public float speed;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Repeat keeps the offset within 0..1, so the texture scroll loops seamlessly.
		GetComponent<Renderer> ().material.mainTextureOffset = new Vector2 (Mathf.Repeat (Time.timeSinceLevelLoad * speed, 1), 0);
	}
}
