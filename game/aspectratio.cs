/*
 * Reads the screen size, stores width over height times ten rounded to a whole number, and
 * switches to fullscreen at that resolution.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class aspectratio
	: MonoBehaviour
{
	public float height;
	public float width;
	public float aspect;
	public virtual void Start()
	{
		width = Screen.width;
		height = Screen.height;
		// For 1920 by 1080 this gives 17.78, rounded to 18.
		aspect = width / height * 10;
		aspect = Mathf.Round(aspect);
		Screen.SetResolution(((int) (width)), ((int) (height)), true);
	}
	
	public virtual void Update()
	{
	}
	
	public aspectratio()
	{
		height = Screen.height;
		width = Screen.width;
	}
	
	public virtual void Main()
	{
	}
}
