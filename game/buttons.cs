/*
 * Handlers for build buttons. Each reads money from the objects component on StateObject and, if
 * it meets a fixed price, sets pressed to 1 and comp to a type code: 1 wind, 2 nuclear, 3 coal, 4
 * sun, 9 water, or 14 and 15. No money is subtracted here; the methods only flag the request.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class buttons
	: MonoBehaviour
{
	public GameObject StateObject;
	public virtual void BuyWind()
	{
		// The test is money >= 5000, so exactly 5000 is enough. With less, nothing changes and the
		// earlier pressed and comp values stay.
		if (!(((objects) StateObject.gameObject.GetComponent(typeof(objects))).money < 5000))
		{
			((objects) StateObject.gameObject.GetComponent(typeof(objects))).pressed = 1;
			((objects) StateObject.gameObject.GetComponent(typeof(objects))).comp = 1;
		}
	}
	
	public virtual void BuyNuclear()
	{
		if (!(((objects) StateObject.gameObject.GetComponent(typeof(objects))).money < 35000))
		{
			((objects) StateObject.gameObject.GetComponent(typeof(objects))).pressed = 1;
			((objects) StateObject.gameObject.GetComponent(typeof(objects))).comp = 2;
		}
	}
	
	public virtual void BuyCoal()
	{
		if (!(((objects) StateObject.gameObject.GetComponent(typeof(objects))).money < 15000))
		{
			((objects) StateObject.gameObject.GetComponent(typeof(objects))).pressed = 1;
			((objects) StateObject.gameObject.GetComponent(typeof(objects))).comp = 3;
		}
	}
	
	public virtual void BuySun()
	{
		if (!(((objects) StateObject.gameObject.GetComponent(typeof(objects))).money < 7000))
		{
			((objects) StateObject.gameObject.GetComponent(typeof(objects))).pressed = 1;
			((objects) StateObject.gameObject.GetComponent(typeof(objects))).comp = 4;
		}
	}
	
	/// <summary>
	/// Demolish has no price check, so it always flags comp 0.
	/// </summary>
	public virtual void Demolish()
	{
		((objects) StateObject.gameObject.GetComponent(typeof(objects))).pressed = 1;
		((objects) StateObject.gameObject.GetComponent(typeof(objects))).comp = 0;
	}
	
	public virtual void BuyWater()
	{
		if (!(((objects) StateObject.gameObject.GetComponent(typeof(objects))).money < 7000))
		{
			((objects) StateObject.gameObject.GetComponent(typeof(objects))).pressed = 1;
			((objects) StateObject.gameObject.GetComponent(typeof(objects))).comp = 9;
		}
	}
	
	/// <summary>
	/// Types 14 and 15 share the 2500 price.
	/// </summary>
	public virtual void BuyType14()
	{
		if (!(((objects) StateObject.gameObject.GetComponent(typeof(objects))).money < 2500))
		{
			((objects) StateObject.gameObject.GetComponent(typeof(objects))).pressed = 1;
			((objects) StateObject.gameObject.GetComponent(typeof(objects))).comp = 14;
		}
	}
	
	public virtual void BuyType15()
	{
		if (!(((objects) StateObject.gameObject.GetComponent(typeof(objects))).money < 2500))
		{
			((objects) StateObject.gameObject.GetComponent(typeof(objects))).pressed = 1;
			((objects) StateObject.gameObject.GetComponent(typeof(objects))).comp = 15;
		}
	}
	
	public virtual void Main()
	{
	}
}
