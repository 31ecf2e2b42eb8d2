using UnityEngine;

public class UIEndGame : MonoBehaviour {

	[SerializeField] GameObject _rate, _gameOver;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Swaps the game-over panel for the rating panel.
	/// </summary>
	public void ShowRate(){
		_gameOver.SetActive (false);
		_rate.SetActive (true);
	}
}
