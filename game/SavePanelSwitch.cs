/*
 * ShowSavePanel hides the menu object and shows the save2 panel in its place.
 */
using UnityEngine;
using UnityEngine.UI;

public class SavePanelSwitch : MonoBehaviour {

public GameObject save2;
public GameObject menu;	
	public void ShowSavePanel () {
	menu.gameObject.active=false;
	save2.gameObject.active=true;
	}
}
