/*
 * Back button: from the credits panel it returns to settings; otherwise it hides the load, save
 * and settings panels and shows the menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class backbutton : MonoBehaviour {

public GameObject load2;
public GameObject menu;
public GameObject save2;
public GameObject settings2;
public GameObject credits;




	public void backb () {
	if(credits.gameObject.active){
	settings2.gameObject.active=true;
	credits.gameObject.active=false;
	}
	else{
	menu.gameObject.active=true;
	load2.gameObject.active=false;
	save2.gameObject.active=false;
	settings2.gameObject.active=false;
	}
	}
}
