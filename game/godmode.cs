using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class godmode
	: MonoBehaviour
{
	public GameObject obj;
	/// <summary>
	/// OnMouseOver runs each frame the cursor is over this collider. Money is added only if the
	/// right button went down in that same frame.
	/// </summary>
	public virtual void OnMouseOver()
	{
		if (Input.GetMouseButtonDown(1))
			((objects) obj.gameObject.GetComponent(typeof(objects))).money = ((objects) obj.gameObject.GetComponent(typeof(objects))).money + 10000;
	}
	
	public virtual void Main()
	{
	}
}
