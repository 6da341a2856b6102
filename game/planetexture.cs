/*
 * Sets the renderer's texture every frame from bit, starting with texture1: texture1 while bit is
 * 0, texture2 otherwise.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class planetexture : MonoBehaviour
{
	public Texture2D texture2;
	public Texture2D texture1;
	public int bit;

	public virtual void Start()
	{
		this.GetComponent<Renderer>().material.mainTexture = texture1;
	}

	public virtual void Update()
	{
		if (bit == 0)
		{
			this.GetComponent<Renderer>().material.mainTexture = texture1;
		}
		else
		{
			this.GetComponent<Renderer>().material.mainTexture = texture2;
		}
	}

}
