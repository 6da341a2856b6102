// Stand-in for Boo.Lang.Runtime.RuntimeServices, which the scripts converted from UnityScript call;
// Boo.Lang is served by no registry here. Only the members the scripts call.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(int lhs, string rhs) => lhs.ToString(CultureInfo.InvariantCulture) + rhs;

		public static string op_Addition(string lhs, string rhs) => lhs + rhs;

		/// <summary>Boxed numbers compare by value; null equals nothing.</summary>
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == null || rhs == null)
				return false;
			if (lhs is IConvertible && rhs is IConvertible && !(lhs is string) && !(rhs is string))
				return Convert.ToDouble(lhs, CultureInfo.InvariantCulture) == Convert.ToDouble(rhs, CultureInfo.InvariantCulture);
			return lhs.Equals(rhs);
		}

		public static int UnboxInt32(object value) => Convert.ToInt32(value, CultureInfo.InvariantCulture);
	}
}
