/*
 * Converts between EwComponentFloat and the lowercase text used in the Float attribute. Parsing
 * ignores case and maps anything other than left or right, including null, to None. None and any
 * other value format as an empty string.
 */
namespace EasyWeb.Interfaces.EwComponents
{
	using System;
	public static class EwComponentFloatUtils
	{
		public static string FloatToString(EwComponentFloat aFloat)
		{
			switch (aFloat)
			{
				case EwComponentFloat.Left:
					return "left";
				case EwComponentFloat.Right:
					return "right";
				default:
					return string.Empty;
			}
		}

		public static EwComponentFloat StringToFloat(string aFloatString)
		{
			if (StringComparer.OrdinalIgnoreCase.Compare(aFloatString, "left") == 0)
			{
				return EwComponentFloat.Left;
			}
			if (StringComparer.OrdinalIgnoreCase.Compare(aFloatString, "right") == 0)
			{
				return EwComponentFloat.Right;
			}
			return EwComponentFloat.None;
		}
	}
}
