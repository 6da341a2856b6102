/*
 * CREDIT hides the settings, load and save panels and shows CreditsPanel; backbutton.backb undoes
 * this by reopening settings.
 */
using UnityEngine;
using UnityEngine.UI;

public class credits : MonoBehaviour {
public GameObject settings2;
public GameObject CreditsPanel;
public GameObject load2;
public GameObject save2;


	public void CREDIT () {
	settings2.gameObject.active=false;
	load2.gameObject.active=false;
	save2.gameObject.active=false;
	CreditsPanel.gameObject.active=true;
	}
}
