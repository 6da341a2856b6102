/*
 * Slides a side panel in and out. Openpanel and Closepanel only set the direction flag and toggle
 * visibility. Update moves the panel horizontally at 500 units per second until x reaches 310
 * (open) or 497 (closed), then clears the flag.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using UnityEngine.UI;

[Serializable]
public class panel : MonoBehaviour
{
	public Image SlidingPanel;
	public GameObject openbut;
	public int bit;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// A "zoomed" value of 1 hides both the panel and the open button every frame, overriding
		// any slide.
		if (PlayerPrefs.GetInt("zoomed") == 1)
		{
			openbut.gameObject.SetActive(false);
			SlidingPanel.gameObject.SetActive(false);
		}
		else if (!SlidingPanel.gameObject.active)
		{
			openbut.gameObject.SetActive(true);
		}
		if (bit == 1)
		{
			if (!(SlidingPanel.rectTransform.anchoredPosition.x <= 310))
			{
				SlidingPanel.rectTransform.anchoredPosition = new Vector2(SlidingPanel.rectTransform.anchoredPosition.x - UnityEngine.Time.deltaTime * 500,-225f);
			}else{
				bit = 0;
			}
		}
		else if (bit == 2)
		{
			if (!(SlidingPanel.rectTransform.anchoredPosition.x >= 497))
			{
				SlidingPanel.rectTransform.anchoredPosition = new Vector2(SlidingPanel.rectTransform.anchoredPosition.x + UnityEngine.Time.deltaTime * 500,-225f);
			}else{
				openbut.gameObject.SetActive(true);
				bit = 0;
			}
		}
	}

	public virtual void Openpanel()
	{
		bit = 1;
		SlidingPanel.gameObject.SetActive(true);
		openbut.gameObject.SetActive(false);
	}

	public virtual void Closepanel()
	{
		bit = 2;
	}

}
