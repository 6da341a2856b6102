using UnityEngine;
using UnityEngine.UI;

public class ResumeOnEscape : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	if(Input.GetKeyDown(KeyCode.Escape)){
	resume();
	}
	}

public void resume() {
	// Resumes only if a live game exists, marked by string11 equal to 7; "start" 1 means continue
	// the current game.
	if(PlayerPrefs.GetInt("string11")==7){
	PlayerPrefs.SetInt ("start",1);
	Application.LoadLevel("16x9 v2");}
	}
}
