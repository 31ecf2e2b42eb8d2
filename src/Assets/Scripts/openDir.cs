/*
 * Opens the application's data folder through Application.OpenURL whenever open is called.
 */
using UnityEngine;

public class openDir : MonoBehaviour
{
	void Start ()
	{
	}

	void Update (){
	}

	public void open()
	{
		Application.OpenURL (Application.dataPath);
	}
}
