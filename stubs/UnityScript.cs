// Stand-in for the UnityScript runtime that converted UnityScript code calls: not the real library.
namespace UnityScript.Lang
{
	public class UnityBuiltins
	{
		public static int parseInt(string value) { return int.Parse(value.Trim(), System.Globalization.CultureInfo.InvariantCulture); }
	}
}
