/*
 * Deletes the slot-three keys that SaveSlotThreeData.save3 writes: the thirteen values ending in 3
 * and "stri11" through "stri169".
 */
using UnityEngine;

public class DeleteSlotThreeData : MonoBehaviour {
public Transform SlotTransform;
public string string1;
	
	public void ClearSlotThreeKeys () {
	PlayerPrefs.DeleteKey("syear3");
	PlayerPrefs.DeleteKey("smonth3");
	PlayerPrefs.DeleteKey("sday3");
	PlayerPrefs.DeleteKey("senergy3");
	PlayerPrefs.DeleteKey("smoney3");
	PlayerPrefs.DeleteKey("scoal3");
	PlayerPrefs.DeleteKey("snuke3");
	PlayerPrefs.DeleteKey("swind3");
	PlayerPrefs.DeleteKey("ssun3");
	PlayerPrefs.DeleteKey("swater3");
	PlayerPrefs.DeleteKey("sclrb3");
	PlayerPrefs.DeleteKey("sclrw3");
	PlayerPrefs.DeleteKey("scontamination3");
		// Once "stri11" is gone it reads as 0, so LoadSlotThreeButton's check for 7 fails and slot
		// three no longer loads.
		for(int w=11;w<170;w++){
	string1="stri"+w;
	PlayerPrefs.DeleteKey(string1);
	}
	}
}
