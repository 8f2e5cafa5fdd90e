/*
 * Maps each BatchLogLevel member to a fixed display word.
 */
using System;

namespace Zenrilin.BatchLogger {
	public static class BatchLogLevelUtils {
		/// <summary>
		/// Display text of a result level.
		/// </summary>
		public static String GetResultLevelString(BatchLogLevel aLevel) {
			switch (aLevel) {
				case BatchLogLevel.Success: return "Success";
				case BatchLogLevel.Warning: return "Warning";
				case BatchLogLevel.Error: return "Error";
				case BatchLogLevel.Exception: return "Exception";
			}
			// A value outside the four members falls back to the enum's ToString, which gives its
			// number.
			return aLevel.ToString();
		}
	}
}
