/*
 * settings hides the menu object and shows the settings2 panel in its place.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingsPanelSwitch : MonoBehaviour {
public GameObject settings2;
public GameObject menu;

	public void settings () {
	menu.gameObject.active=false;
	settings2.gameObject.active=true;
	}
}
