using UnityEngine;
using UnityEngine.UI;

public class LoadSlotOneButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
		
	// Update is called once per frame
	void Update () {
		
	}
	public void load1 () {
	// Loads only when st11 equals 7, the value copied in from string11, so an empty or deleted
	// slot does nothing.
	if(PlayerPrefs.GetInt("st11")==7)
	{
	PlayerPrefs.SetInt ("start",2);
	Application.LoadLevel("16x9 v2");
	}
	}
	
}
