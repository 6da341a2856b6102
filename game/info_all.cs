/*
 * Shows one shared tooltip for the build buttons and hides it after a delay. Each Show method
 * works only when tooltipswitch and inforightswitch are both 1 in PlayerPrefs. It moves the
 * tooltip to its button's row, loads that button's text from PlayerPrefs and sets timeLimit.
 * Update counts timeLimit down and keeps the tooltip visible while it is above 1. Main writes the
 * texts under the same keys those methods read.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class info_all
	: MonoBehaviour
{
	public Text Tooltip;
	public Text info;
	public float timeLimit;
	public virtual void Update()
	{
		// Only the part of timeLimit above 1 is shown time: 2.5 gives about 1.5 seconds and 4
		// about 3 seconds. At or below 1 the value stops decreasing.
		if (!((timeLimit <= 1f)))
		{
			Tooltip.gameObject.active = true;
			timeLimit -= Time.deltaTime;
		}
		else
			Tooltip.gameObject.active = false;
	}
	
	public virtual void ShowWindInfo()
	{
		if (PlayerPrefs.GetInt("tooltipswitch") == 1 && PlayerPrefs.GetInt("inforightswitch") == 1)
		{
			// Zeroing first makes a new call restart the countdown from the full value instead of
			// adding to the one in progress.
			timeLimit = 0f;
			// The y positions step down by about 60 per button (155, 95, 35, -20, -81, -141), with
			// x fixed at 194.
			Tooltip.rectTransform.anchoredPosition = new Vector2(194f, 155f);
			info.text = PlayerPrefs.GetString("wind_info");
			Tooltip.gameObject.active = true;
			if (!((timeLimit >= 1f)))
				timeLimit = 2.5f;
			else
				timeLimit = 0f;
		}
	}
	
	public virtual void ShowNukeInfo()
	{
		if (PlayerPrefs.GetInt("tooltipswitch") == 1 && PlayerPrefs.GetInt("inforightswitch") == 1)
		{
			timeLimit = 0f;
			Tooltip.rectTransform.anchoredPosition = new Vector2(194f, 95f);
			info.text = PlayerPrefs.GetString("nuke_info");
			Tooltip.gameObject.active = true;
			// Nuke and coal get 4 instead of 2.5, so their three-line texts stay up 3 seconds.
			if (!((timeLimit >= 1f)))
				timeLimit = 4f;
			else
				timeLimit = 0f;
		}
	}
	
	public virtual void ShowCoalInfo()
	{
		if (PlayerPrefs.GetInt("tooltipswitch") == 1 && PlayerPrefs.GetInt("inforightswitch") == 1)
		{
			timeLimit = 0f;
			Tooltip.rectTransform.anchoredPosition = new Vector2(194f, 35f);
			info.text = PlayerPrefs.GetString("coal_info");
			Tooltip.gameObject.active = true;
			if (!((timeLimit >= 1f)))
				timeLimit = 4f;
			else
				timeLimit = 0f;
		}
	}
	
	public virtual void ShowSunInfo()
	{
		if (PlayerPrefs.GetInt("tooltipswitch") == 1 && PlayerPrefs.GetInt("inforightswitch") == 1)
		{
			timeLimit = 0f;
			Tooltip.rectTransform.anchoredPosition = new Vector2(194f, -20f);
			info.text = PlayerPrefs.GetString("sun_info");
			Tooltip.gameObject.active = true;
			if (!((timeLimit >= 1f)))
				timeLimit = 2.5f;
			else
				timeLimit = 0f;
		}
	}
	
	public virtual void water()
	{
		if (PlayerPrefs.GetInt("tooltipswitch") == 1 && PlayerPrefs.GetInt("inforightswitch") == 1)
		{
			timeLimit = 0f;
			Tooltip.rectTransform.anchoredPosition = new Vector2(194f, -81f);
			info.text = PlayerPrefs.GetString("water_info");
			Tooltip.gameObject.active = true;
			if (!((timeLimit >= 1f)))
				timeLimit = 2.5f;
			else
				timeLimit = 0f;
		}
	}
	
	public virtual void buldozer()
	{
		if (PlayerPrefs.GetInt("tooltipswitch") == 1 && PlayerPrefs.GetInt("inforightswitch") == 1)
		{
			timeLimit = 0f;
			Tooltip.rectTransform.anchoredPosition = new Vector2(194f, -141f);
			info.text = PlayerPrefs.GetString("buldozer_info");
			Tooltip.gameObject.active = true;
			if (!((timeLimit >= 1f)))
				timeLimit = 2.5f;
			else
				timeLimit = 0f;
		}
	}
	
	public virtual void Main()
	{
		// Each key must match a GetString key in a Show method. The prices in these texts equal
		// the money thresholds in buttons.
		PlayerPrefs.SetString("wind_info", "Ára: 5000 \nenergia termelés: 50/darab");
		PlayerPrefs.SetString("nuke_info", "Ára: 35000 \nenergia termelés: 750/darab \nszenyezés mértéke: 4 % /darab");
		PlayerPrefs.SetString("coal_info", "Ára: 15000 \nenergia termelés: 300/darab \nszenyezés mértéke: 0.5 % /darab");
		PlayerPrefs.SetString("sun_info", "Ára: 7000 \nenergia termelés: 100/darab");
		PlayerPrefs.SetString("water_info", "Ára: 7000 \nenergia termelés: 100/darab");
		PlayerPrefs.SetString("buldozer_info", "Rombolásból visszakapható \npénz : 1000 - 5000");
	}
}
