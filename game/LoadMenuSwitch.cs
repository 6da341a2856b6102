using UnityEngine;
using UnityEngine.UI;

public class LoadMenuSwitch : MonoBehaviour {

public GameObject load2;
public GameObject menu;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Replaces the main menu with the load panel.
	/// </summary>
	public void ShowLoadPanel(){
	menu.gameObject.active=false;
	load2.gameObject.active=true;
	}
}
