/*
 * Holds a server call target as module, object and method, parsed from and joined into a
 * 'module:object:method' string. An optional read-only flag fixed in the constructor makes every
 * setter throw InvalidOperationException.
 */
using System;
using JetBrains.Annotations;

namespace Centaur {
	public class ServerCallIdentifierInfo {
		private readonly bool _ReadOnly;

		[NotNull]
		private string _Module = String.Empty;

		[NotNull]
		private string _Object = String.Empty;

		[NotNull]
		private string _Method = String.Empty;

		public ServerCallIdentifierInfo(bool aReadOnly = false) {
			_ReadOnly = aReadOnly;
		}

		/// <summary>
		/// Calls SetIdentifier directly, skipping CheckReadOnly, so a read-only instance can still
		/// be filled once here.
		/// </summary>
		public ServerCallIdentifierInfo(string aIdentifier, bool aReadOnly = false) : this(aReadOnly) {
			SetIdentifier(aIdentifier);
		}

		private void CheckReadOnly() {
			if (_ReadOnly)
				throw new InvalidOperationException($"Cant set value because class is marked as read only!");
		}

		private void SetIdentifier(string identifier) {
			var parts = identifier.Split(new char[] { ':' });
			switch (parts.Length) {
				case 3:
					_Module = parts[0];
					_Object = parts[1];
					_Method = parts[2];
					break;
				// A two-part name means the default object: 'm:run' is stored as module 'm', empty
				// object and method 'run', and Identifier then reads 'm::run'.
				case 2:
					_Module = parts[0];
					_Object = string.Empty;
					_Method = parts[1];
					break;
				default:
					throw new CentaurException($"Can't parse method identifier '{identifier}' - right format is 'module:object:method' or 'module:method' for default object with empty name ...");
			}
		}

		[NotNull]
		public string Identifier {
			get => _Module + ":" + _Object + ":" + _Method;
			set {
				CheckReadOnly();
				SetIdentifier(value);
			}
		}

		[NotNull]
		public string Module {
			get => _Module;
			set {
				CheckReadOnly();
				_Module = value;
			}
		}

		[NotNull]
		public string Object {
			get => _Object;
			set {
				CheckReadOnly();
				_Object = value;
			}
		}

		[NotNull]
		public string Method {
			get => _Method;
			set {
				CheckReadOnly();
				_Method = value;
			}
		}
	} // class
} // namespace
