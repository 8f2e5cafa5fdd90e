namespace Zenrilin {
	/// <summary>
	/// Severity of a batch log entry or of a whole report; the values are ordered, so levels are
	/// compared with &lt; and &gt;=.
	/// </summary>
	public enum BatchLogLevel {
		Success = 0,
		Warning = 1,
		Error = 2,
		Exception = 3
	}
}
