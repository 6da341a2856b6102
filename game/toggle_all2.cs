/*
 * Keeps three checkmark images in step with the tooltipswitch, infotopswitch and inforightswitch
 * PlayerPrefs flags, where a nonzero flag means on and shows its mark.
 */
using UnityEngine;
using UnityEngine.UI;

public class toggle_all2 : MonoBehaviour {
public Image mark1;
public Image mark2;
public Image mark3;
	void Start () {
		// Missing flags read as 0, so on the first run every mark starts hidden.
		if (PlayerPrefs.GetInt("tooltipswitch")==0){
			mark1.gameObject.active=false;
		}else{
			mark1.gameObject.active=true;
		}
		if (PlayerPrefs.GetInt("infotopswitch")==0){
			mark2.gameObject.active=false;
		}else{
			mark2.gameObject.active=true;
		}
		if (PlayerPrefs.GetInt("inforightswitch")==0){
			mark3.gameObject.active=false;
		}else{
			mark3.gameObject.active=true;
		}

	}

	/// <summary>
	/// Flips the flag between 0 and 1 and the mark with it; any nonzero value counts as on and
	/// becomes 0.
	/// </summary>
	public void tooltip () {
		if (PlayerPrefs.GetInt("tooltipswitch")==0){
			mark1.gameObject.active=true;
			PlayerPrefs.SetInt("tooltipswitch",1);
		}else{
			mark1.gameObject.active=false;
			PlayerPrefs.SetInt("tooltipswitch",0);
		}
	}

	public void inforight () {
		if (PlayerPrefs.GetInt("inforightswitch")==0){
			mark3.gameObject.active=true;
			PlayerPrefs.SetInt("inforightswitch",1);
		}else{
			mark3.gameObject.active=false;
			PlayerPrefs.SetInt("inforightswitch",0);
		}
	}

	/// <summary>
	/// Turns all three flags and marks on at once.
	/// </summary>
	public void clear () {
			PlayerPrefs.SetInt("tooltipswitch",1);
			PlayerPrefs.SetInt("infotopswitch",1);
			PlayerPrefs.SetInt("inforightswitch",1);
			mark1.gameObject.active=true;
			mark2.gameObject.active=true;
			mark3.gameObject.active=true;
	}
}
