using UnityEngine;
using UnityEngine.UI;

public class LoadSlotTwoButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
		
	// Update is called once per frame
	void Update () {
		
	}
	public void load2 () {
	// Loads slot two only when str11 holds 7; "start" 3 selects this slot.
	if(PlayerPrefs.GetInt("str11")==7){
	PlayerPrefs.SetInt ("start",3);
	Application.LoadLevel("16x9 v2");
	}
	}
	
}
