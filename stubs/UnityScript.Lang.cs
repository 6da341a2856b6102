// Stand-in for UnityScript.Lang.Array, which the scripts converted from UnityScript use; it is
// served by no registry here. Only the members the scripts call.
using System.Collections.Generic;

namespace UnityScript.Lang
{
	/// <summary>Grows when set past its end; reads null past its end.</summary>
	public class Array
	{
		readonly List<object> items = new List<object>();

		public object this[int index]
		{
			get => index >= 0 && index < items.Count ? items[index] : null;
			set
			{
				while (items.Count <= index)
					items.Add(null);
				items[index] = value;
			}
		}
	}
}
