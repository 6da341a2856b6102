/*
 * Deletes the slot-two keys that SaveSlotTwoData.save2 writes: the thirteen values ending in 2 and
 * "str11" through "str169".
 */
using UnityEngine;

public class DeleteSlotTwoData : MonoBehaviour {
public Transform SlotTransform;
public string string1;
	
	public void ClearSlotTwoKeys () {
	PlayerPrefs.DeleteKey("syear2");
	PlayerPrefs.DeleteKey("smonth2");
	PlayerPrefs.DeleteKey("sday2");
	PlayerPrefs.DeleteKey("senergy2");
	PlayerPrefs.DeleteKey("smoney2");
	PlayerPrefs.DeleteKey("scoal2");
	PlayerPrefs.DeleteKey("snuke2");
	PlayerPrefs.DeleteKey("swind2");
	PlayerPrefs.DeleteKey("ssun2");
	PlayerPrefs.DeleteKey("swater2");
	PlayerPrefs.DeleteKey("sclrb2");
	PlayerPrefs.DeleteKey("sclrw2");
	PlayerPrefs.DeleteKey("scontamination2");
	// Once "str11" is gone it reads as 0, so LoadSlotTwoButton's check for 7 fails and slot two no
	// longer loads.
	for(int w=11;w<170;w++){
	string1="str"+w;
	PlayerPrefs.DeleteKey(string1);
	}
	}
}
