using System;

namespace Centaur {
	/// <summary>
	/// Identifikator objektu modulu, na ktery se da odkazat z konfigurace ci kde pozadovana dvojice module_name + object
	/// </summary>
	public class ModuleObjectIdentifier {
		public ModuleObjectIdentifier() {
			ModuleName = String.Empty;
			Identifier = String.Empty;
		}

		public ModuleObjectIdentifier(string aFullIdentifier) {
			FullIdentifier = aFullIdentifier;
		}

		/// <summary>
		/// Always inserts the colon, so an instance with both parts empty reads back as ":".
		/// </summary>
		public override string ToString() => FullIdentifier;

		public string FullIdentifier {
			get => ModuleName + ":" + Identifier;
			set {
				if (String.IsNullOrEmpty(value)) {
					ModuleName = String.Empty;
					Identifier = String.Empty;
					return;
				}
				// Only the first colon splits: "a:b:c" gives module "a" and identifier "b:c".
				// Without a colon the whole value becomes the identifier and the module stays
				// empty.
				int lPosDelim = value.IndexOf(":");
				if (lPosDelim != -1) {
					ModuleName = value.Substring(0, lPosDelim);
					Identifier = value.Substring(lPosDelim + 1, value.Length - lPosDelim - 1);
				} else {
					ModuleName = String.Empty;
					Identifier = value;
				}
			}
		}

		public string ModuleName { get; set; }

		public string Identifier { get; set; }

		/// <summary>
		/// Pokud je zadany identifier kratky (bez dvojtecky) tak jej doplni o modul takze bude plny identifier modulu.
		/// Pokud je identifier dlouhy jej neupravuje !!!
		/// </summary>
		/// <param name="aIdentifier"></param>
		/// <param name="aModuleName"></param>
		/// <returns></returns>
		public static string MakeAbsoluteIdentifier(string aIdentifier, string aModuleName) {
			if (aIdentifier.IndexOf(':') == -1) {
				// Neobsahuje modul !!!
				return aModuleName + ":" + aIdentifier;
			}
			return aIdentifier;
		}
	} // class
} // namespace
