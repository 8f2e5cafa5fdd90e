using System;
using System.Collections.Generic;
using System.Text;

namespace Zenrilin.BatchLogger {
	/// <summary>
	/// Collects the messages of a batch job with their levels and keeps the highest level seen.
	/// </summary>
	public class BatchLog {

		/// <summary>
		/// One written message.
		/// </summary>
		public class BatchLogEntry {
			public BatchLogEntry(BatchLogLevel aLevel, String aText, Exception aException) {
				this.Time = DateTime.Now;
				this.Level = aLevel;
				this.Text = aText;
				this.Exception = aException;
			}
			public DateTime Time { get; private set; }
			public BatchLogLevel Level { get; private set; }
			public String Text { get; private set; }
			public Exception Exception { get; private set; }

			public override String ToString() {
				String rt = BatchLogLevelUtils.GetResultLevelString(this.Level) + ": " + this.Text;
				if (this.Exception != null) { rt += Environment.NewLine + this.Exception; }
				return rt;
			}
		}

		private readonly List<BatchLogEntry> _Entries = new List<BatchLogEntry>();
		private readonly Boolean _KeepEntries;
		private readonly Object _Lock = new Object();
		private BatchLogLevel _ResultLevel = BatchLogLevel.Success;
		private Int32 _Count;

		/// <summary>
		/// With aKeepEntries false only the levels are tracked (ResultLevel, IsError, Count); the
		/// texts are dropped.
		/// </summary>
		public BatchLog(Boolean aKeepEntries) {
			this._KeepEntries = aKeepEntries;
		}

		public void Write(BatchLogLevel aLevel, String aText, Exception aException) {
			lock (this._Lock) {
				this._Count++;
				if (aLevel > this._ResultLevel) { this._ResultLevel = aLevel; }
				if (this._KeepEntries) { this._Entries.Add(new BatchLogEntry(aLevel, aText, aException)); }
			}
		}

		public void Write(BatchLogLevel aLevel, String aText) { this.Write(aLevel, aText, null); }

		public void WriteException(Exception aException) { this.Write(BatchLogLevel.Exception, aException.Message, aException); }

		/// <summary>
		/// Highest level written so far; Success when nothing was written.
		/// </summary>
		public BatchLogLevel ResultLevel { get { return this._ResultLevel; } }

		/// <summary>
		/// True once an Error or Exception entry was written.
		/// </summary>
		public Boolean IsError { get { return this._ResultLevel >= BatchLogLevel.Error; } }

		public Boolean IsWarning { get { return this._ResultLevel >= BatchLogLevel.Warning; } }

		/// <summary>
		/// Number of writes, counted even when the entries are not kept.
		/// </summary>
		public Int32 Count { get { return this._Count; } }

		public BatchLogEntry[] GetEntries() {
			lock (this._Lock) { return this._Entries.ToArray(); }
		}

		public void Clear() {
			lock (this._Lock) {
				this._Entries.Clear();
				this._Count = 0;
				this._ResultLevel = BatchLogLevel.Success;
			}
		}

		/// <summary>
		/// The kept entries, one per line.
		/// </summary>
		public override String ToString() {
			StringBuilder sb = new StringBuilder();
			foreach (BatchLogEntry entry in this.GetEntries()) { sb.AppendLine(entry.ToString()); }
			return sb.ToString();
		}

	}//class BatchLog
}
