/*
 * Runs a click-driven tutorial through stages 0 to 3, showing one arrow and tab panel per stage
 * and hiding the previous pair. Each frame it rereads the nuke position from PlayerPrefs and sets
 * bit on the objects component to 1. Stage 2 aims the camera and arrow at that position. Stage 3
 * hides the overlay, clears bit and sets camoff back to 0.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class TutorialGuide
	: MonoBehaviour
{
	public GameObject obj;
	public GameObject Overlay;
	public Image arrow1;
	public Image arrow2;
	public Image arrow3;
	public Image TabStage2;
	public Image TabStage1;
	public Image TabStage0;
	public int stage;
	public int NukeX;
	public int NukeZ;
	public virtual void Start()
	{
		PlayerPrefs.SetInt("camoff", 1);
	}
	
	public virtual void Update()
	{
		NukeX = PlayerPrefs.GetInt("nukeposx");
		NukeZ = PlayerPrefs.GetInt("nukeposz");
		((objects) obj.gameObject.GetComponent(typeof(objects))).bit = 1;
		if (stage == 0)
		{
			arrow3.gameObject.active = true;
			TabStage0.gameObject.active = true;
			// A click only changes stage; the next stage's panels appear on the following frame.
			if (Input.GetMouseButtonDown(0))
				stage = 1;
		}
		else
		{
			if (stage == 1)
			{
				arrow3.gameObject.active = false;
				TabStage0.gameObject.active = false;
				arrow2.gameObject.active = true;
				TabStage1.gameObject.active = true;
				if (Input.GetMouseButtonDown(0))
					stage = 2;
			}
			else
			{
				if (stage == 2)
				{
					arrow2.gameObject.active = false;
					TabStage1.gameObject.active = false;
					arrow1.gameObject.active = true;
					TabStage2.gameObject.active = true;
					// With the nuke at (5, 7) the camera goes to (3, 10, 6) and the arrow below to
					// (4, 7).
					Camera.main.transform.position = new Vector3(NukeX - 2, 10f, NukeZ - 1);
					arrow1.rectTransform.anchoredPosition = new Vector2(NukeX - 1, NukeZ);
					if (Input.GetMouseButtonDown(0))
						stage = 3;
				}
				else
				{
					if (stage == 3)
					{
						// Stage 3 has no exit, so this repeats every frame, and bit ends each
						// Update at 0 after being set to 1 above.
						Overlay.gameObject.active = false;
						((objects) obj.gameObject.GetComponent(typeof(objects))).bit = 0;
						PlayerPrefs.SetInt("camoff", 0);
					}
				}
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
