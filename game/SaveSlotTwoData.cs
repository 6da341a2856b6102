/*
 * Copies the current game's PlayerPrefs values into slot-two keys: each named value gets an "s"
 * prefix and a 2 suffix, and "string11" through "string169" go to "str11" through "str169".
 */
using UnityEngine;

public class SaveSlotTwoData : MonoBehaviour {
public string string1;
public string string3;


public void save2 () {
	PlayerPrefs.SetInt("syear2",PlayerPrefs.GetInt("year"));
	PlayerPrefs.SetInt("smonth2",PlayerPrefs.GetInt("month"));
	// day and contamination are floats, so they use the float getter and setter.
	PlayerPrefs.SetFloat("sday2",PlayerPrefs.GetFloat("day"));
	PlayerPrefs.SetInt("senergy2",PlayerPrefs.GetInt("energy"));
	PlayerPrefs.SetInt("smoney2",PlayerPrefs.GetInt("money"));
	PlayerPrefs.SetInt("scoal2",PlayerPrefs.GetInt("coal"));
	PlayerPrefs.SetInt("snuke2",PlayerPrefs.GetInt("nuke"));
	PlayerPrefs.SetInt("swind2",PlayerPrefs.GetInt("wind"));
	PlayerPrefs.SetInt("ssun2",PlayerPrefs.GetInt("sun"));
	PlayerPrefs.SetInt("swater2",PlayerPrefs.GetInt("water"));
	PlayerPrefs.SetInt("sclrb2",PlayerPrefs.GetInt("clrb"));
	PlayerPrefs.SetInt("sclrw2",PlayerPrefs.GetInt("clrw"));
	PlayerPrefs.SetFloat("scontamination2",PlayerPrefs.GetFloat("contamination"));
	// Missing source keys are copied as 0; the slot only loads later if "string11" held 7 at save
	// time.
	for(int w=11;w<170;w++){
	string1="string"+w;
	string3="str"+w;
	PlayerPrefs.SetInt (string3,PlayerPrefs.GetInt (string1));
	}
	}
}
