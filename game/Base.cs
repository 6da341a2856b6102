/*
 * Stores 0 under "start", then loads the "16x9 v2" scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class Base : MonoBehaviour {

public void LoadLevel() {
	PlayerPrefs.SetInt("start",0);
	Application.LoadLevel("16x9 v2");
}
}
