// Stand-in for the Boo and UnityScript runtimes that converted UnityScript code calls: not the real libraries.
using System;

namespace Boo.Lang.Runtime
{
	public class RuntimeServices
	{
		// Boo's ==: the same reference, numbers by value, engine objects by their own Equals (a destroyed one equals null)
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (ReferenceEquals(lhs, rhs)) return true;
			if (lhs == null) return rhs.Equals(null);
			if (rhs == null) return lhs.Equals(null);
			if (lhs is IConvertible && rhs is IConvertible && !(lhs is string) && !(rhs is string))
				return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
			return lhs.Equals(rhs);
		}

		public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }
		public static string op_Addition(string lhs, object rhs) { return lhs + rhs; }
	}
}

namespace UnityScript.Lang
{
	public class UnityBuiltins
	{
		public static int parseInt(string value) { return int.Parse(value.Trim(), System.Globalization.CultureInfo.InvariantCulture); }
	}
}
