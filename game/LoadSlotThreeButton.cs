using UnityEngine;
using UnityEngine.UI;

public class LoadSlotThreeButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
		
	// Update is called once per frame
	void Update () {
		
	}
	public void load3 () {
	// Loads slot three only when stri11 holds 7; "start" 4 selects this slot.
	if(PlayerPrefs.GetInt("stri11")==7)
	{
	PlayerPrefs.SetInt ("start",4);
	Application.LoadLevel("16x9 v2");
	}
	}
	
}
