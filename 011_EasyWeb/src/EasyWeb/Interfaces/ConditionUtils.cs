/*
 * Checks a value against a ConditionType. The IsNull pair treats only null and DBNull as missing.
 * The OrEmpty pair also counts empty text and near-zero numbers as missing.
 */
using System;
using EasyWeb.Interfaces.Properties;

namespace EasyWeb.Interfaces
{
	public class ConditionUtils
	{
		static bool IsValuNullOrEmpty(object aValue)
		{
			// Convert.ToString gives an empty string for null and DBNull, so both count as empty
			// here.
			if (string.IsNullOrEmpty(Convert.ToString(aValue)))
			{
				return true;
			}

			try
			{
				// A value that converts to a decimal under 0.0001, such as 0 or "0", counts as
				// empty. A value that cannot convert falls through to false.
				if (Convert.ToDecimal(aValue) < 0.0001m)
				{
					return true;
				}
			}
			catch
			{
				// ignore
			}

			return false;
		}

		public static bool CheckValueCondition(object aValue, ConditionType aConditionType)
		{
			switch (aConditionType)
			{
				case ConditionType.None:
					return true;
				case ConditionType.IsNotNull:
					return ((aValue != null) && !(aValue is DBNull));
				case ConditionType.IsNotNullOrEmpty:
					return !IsValuNullOrEmpty(aValue);
				case ConditionType.IsNull:
					return ((aValue == null) || (aValue is DBNull));
				case ConditionType.IsNullOrEmpty:
					return IsValuNullOrEmpty(aValue);
				default:
					throw new Exception(string.Format(Resources.Exception_ConditionUtils_CheckValueCondition_UnrecognizedConditionType, aConditionType));
			}
		}
	}
}
