/*
 * Copies the current game's PlayerPrefs values into slot-one keys: each named value gets an "s"
 * prefix, and "string11" through "string169" go to "st11" through "st169".
 */
using UnityEngine;

public class SaveSlotOneData : MonoBehaviour {
public string string1;
public string string2;


public void save1 () {
	PlayerPrefs.SetInt("syear",PlayerPrefs.GetInt("year"));
	PlayerPrefs.SetInt("smonth",PlayerPrefs.GetInt("month"));
	// day and contamination are floats, so they use the float getter and setter.
	PlayerPrefs.SetFloat("sday",PlayerPrefs.GetFloat("day"));
	PlayerPrefs.SetInt("senergy",PlayerPrefs.GetInt("energy"));
	PlayerPrefs.SetInt("smoney",PlayerPrefs.GetInt("money"));
	PlayerPrefs.SetInt("scoal",PlayerPrefs.GetInt("coal"));
	PlayerPrefs.SetInt("snuke",PlayerPrefs.GetInt("nuke"));
	PlayerPrefs.SetInt("swind",PlayerPrefs.GetInt("wind"));
	PlayerPrefs.SetInt("ssun",PlayerPrefs.GetInt("sun"));
	PlayerPrefs.SetInt("swater",PlayerPrefs.GetInt("water"));
	PlayerPrefs.SetInt("sclrb",PlayerPrefs.GetInt("clrb"));
	PlayerPrefs.SetInt("sclrw",PlayerPrefs.GetInt("clrw"));
	PlayerPrefs.SetFloat("scontamination",PlayerPrefs.GetFloat("contamination"));
	// Missing source keys are copied as 0; the slot only loads later if "string11" held 7 at save
	// time.
	for(int w=11;w<170;w++){
	string1="string"+w;
	string2="st"+w;
	PlayerPrefs.SetInt (string2,PlayerPrefs.GetInt (string1));
	}
	}
}
