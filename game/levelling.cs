/*
 * Empty MonoBehaviour; its Start, Update and Main do nothing.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class levelling
	: MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
}
