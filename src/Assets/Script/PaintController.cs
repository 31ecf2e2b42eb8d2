using UnityEngine;

/// <summary>
/// Enemy variant that also shows _Winner when it falls below y -6.
/// </summary>
public class PaintController : enemy {

	bool _end;
	Transform myTranform;
	[SerializeField] GameObject _Winner;

	// Use this for initialization
	protected override void Start () {
		base.Start ();
		// base.Start has already added this object; the duplicate check ignores this call.
		ObseverController.Instance.AddEnemy (gameObject);
		myTranform = transform;
	}
	
	// Update is called once per frame
	void Update () {
		if (_end)
			return;
		if(myTranform.position.y<-6f){
			_end = true;
			ObseverController.Instance.RemoveEnemy(this.gameObject);
			_Winner.SetActive(true);
			Destroy(this.gameObject);
		}
	}
}
