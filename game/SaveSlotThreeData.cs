/*
 * Copies the current game's PlayerPrefs values into slot-three keys: each named value gets an "s"
 * prefix and a 3 suffix, and "string11" through "string169" go to "stri11" through "stri169".
 */
using UnityEngine;

public class SaveSlotThreeData : MonoBehaviour {
public string string1;
public string string4;


public void save3 () {
	PlayerPrefs.SetInt("syear3",PlayerPrefs.GetInt("year"));
	PlayerPrefs.SetInt("smonth3",PlayerPrefs.GetInt("month"));
	// day and contamination are floats, so they use the float getter and setter.
	PlayerPrefs.SetFloat("sday3",PlayerPrefs.GetFloat("day"));
	PlayerPrefs.SetInt("senergy3",PlayerPrefs.GetInt("energy"));
	PlayerPrefs.SetInt("smoney3",PlayerPrefs.GetInt("money"));
	PlayerPrefs.SetInt("scoal3",PlayerPrefs.GetInt("coal"));
	PlayerPrefs.SetInt("snuke3",PlayerPrefs.GetInt("nuke"));
	PlayerPrefs.SetInt("swind3",PlayerPrefs.GetInt("wind"));
	PlayerPrefs.SetInt("ssun3",PlayerPrefs.GetInt("sun"));
	PlayerPrefs.SetInt("swater3",PlayerPrefs.GetInt("water"));
	PlayerPrefs.SetInt("sclrb3",PlayerPrefs.GetInt("clrb"));
	PlayerPrefs.SetInt("sclrw3",PlayerPrefs.GetInt("clrw"));
	PlayerPrefs.SetFloat("scontamination3",PlayerPrefs.GetFloat("contamination"));
	// Missing source keys are copied as 0; the slot only loads later if "string11" held 7 at save
	// time.
	for(int w=11;w<170;w++){
	string1="string"+w;
	string4="stri"+w;
	PlayerPrefs.SetInt (string4,PlayerPrefs.GetInt (string1));
	}
	}
}
