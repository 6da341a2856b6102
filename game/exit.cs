/*
 * ClearDataAndQuit deletes the current game's year, month, day, resource and "string11" to
 * "string169" keys, leaving the saved slot keys intact, then quits.
 */
using UnityEngine;

public class exit : MonoBehaviour {
public string string1;


// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void ClearDataAndQuit () {
	PlayerPrefs.DeleteKey("year");
	PlayerPrefs.DeleteKey("month");
	PlayerPrefs.DeleteKey("day");
	PlayerPrefs.DeleteKey("energy");
	PlayerPrefs.DeleteKey("money");
	PlayerPrefs.DeleteKey("coal");
	PlayerPrefs.DeleteKey("nuke");
	PlayerPrefs.DeleteKey("wind");
	PlayerPrefs.DeleteKey("sun");
	PlayerPrefs.DeleteKey("water");
	// Without "string11", ResumeOnEscape reads 0 instead of 7 and will not resume.
	for(int w=11;w<170;w++){
	string1="string"+w;
	PlayerPrefs.DeleteKey(string1);
	}	
	Application.Quit ();
	}
}
