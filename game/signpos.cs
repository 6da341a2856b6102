/*
 * Each frame, reads pressed and comp from the objects component on obj and, while pressed is 1,
 * copies one of eight slot images' anchored positions onto sign. It only moves sign;
 * objects.Update hides it while pressed is 0. Start does nothing.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using UnityEngine.UI;

[Serializable]
public class signpos : MonoBehaviour
{
	public Image sign;
	public Image Slot1;
	public Image Slot2;
	public Image Slot3;
	public Image Slot4;
	public Image Slot5;
	public Image Slot6;
	public Image Slot7;
	public Image Slot8;
	/// <summary>
	/// Each comp test below calls GetComponent on obj again, so one frame can make up to nine
	/// lookups.
	/// </summary>
	public GameObject obj;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Moves sign onto the slot matching comp (1..8) while pressed is 1. Other comp values
		// leave it in place. obj must carry an objects component, or this throws every frame.
		if (((objects)obj.gameObject.GetComponent(typeof(objects))).pressed == 1)
		{
			if (((objects)obj.gameObject.GetComponent(typeof(objects))).comp == 1)
			{
				// anchoredPosition is measured from each RectTransform's own anchors, so sign
				// lands on the slot only if both share the same parent and anchor setup.
				sign.rectTransform.anchoredPosition = Slot1.rectTransform.anchoredPosition;
			}
			else if (((objects)obj.gameObject.GetComponent(typeof(objects))).comp == 2)
			{
				sign.rectTransform.anchoredPosition = Slot2.rectTransform.anchoredPosition;
			}
			else if (((objects)obj.gameObject.GetComponent(typeof(objects))).comp == 3)
			{
				sign.rectTransform.anchoredPosition = Slot3.rectTransform.anchoredPosition;
			}
			else if (((objects)obj.gameObject.GetComponent(typeof(objects))).comp == 4)
			{
				sign.rectTransform.anchoredPosition = Slot4.rectTransform.anchoredPosition;
			}
			else if (((objects)obj.gameObject.GetComponent(typeof(objects))).comp == 5)
			{
				sign.rectTransform.anchoredPosition = Slot5.rectTransform.anchoredPosition;
			}
			else if (((objects)obj.gameObject.GetComponent(typeof(objects))).comp == 6)
			{
				sign.rectTransform.anchoredPosition = Slot6.rectTransform.anchoredPosition;
			}
			else if (((objects)obj.gameObject.GetComponent(typeof(objects))).comp == 7)
			{
				sign.rectTransform.anchoredPosition = Slot7.rectTransform.anchoredPosition;
			}
			else if (((objects)obj.gameObject.GetComponent(typeof(objects))).comp == 8)
			{
				sign.rectTransform.anchoredPosition = Slot8.rectTransform.anchoredPosition;
			}
		}
	}

}
