/*
 * Deletes the slot-one keys that SaveSlotOneData.save1 writes: the thirteen "s"-prefixed values
 * and "st11" through "st169".
 */
using UnityEngine;

public class DeleteSlotOneData : MonoBehaviour {
public Transform SlotTransform;
public string string1;

	public void ClearSlotOneKeys () {
	PlayerPrefs.DeleteKey("syear");
	PlayerPrefs.DeleteKey("smonth");
	PlayerPrefs.DeleteKey("sday");
	PlayerPrefs.DeleteKey("senergy");
	PlayerPrefs.DeleteKey("smoney");
	PlayerPrefs.DeleteKey("scoal");
	PlayerPrefs.DeleteKey("snuke");
	PlayerPrefs.DeleteKey("swind");
	PlayerPrefs.DeleteKey("ssun");
	PlayerPrefs.DeleteKey("swater");
	PlayerPrefs.DeleteKey("sclrb");
	PlayerPrefs.DeleteKey("sclrw");
	PlayerPrefs.DeleteKey("scontamination");
	// Once "st11" is gone it reads as 0, so LoadSlotOneButton's check for 7 fails and slot one no
	// longer loads.
	for(int w=11;w<170;w++){
	string1="st"+w;
	PlayerPrefs.DeleteKey(string1);
	}

	}
}
