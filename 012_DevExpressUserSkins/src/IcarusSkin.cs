/*
 * Returns a new two-entry string array: the skin name and a lowercase, dot-terminated form.
 */
namespace DevExpress.UserSkins {
	public class IcarusSkin {
		public IcarusSkin() { }
		public string[] SkinInfo1 {
			get {
				// Each get builds a new array, so callers' changes don't persist.
				string[] Skin = new string[2];
				Skin[0] = "IcarusSkin";
				Skin[1] = "icarusskin.";
				return Skin;
			}
		}
	}
}
