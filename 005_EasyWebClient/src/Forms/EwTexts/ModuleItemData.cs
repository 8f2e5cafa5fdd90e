/*
 * Holds an id and a display name; ToString returns only the name, so any list showing items by
 * ToString shows the name.
 */
namespace EasyWeb.Client.Forms.EwTexts
{
	//---------------------------------------------------------------------
	public class ModuleItemData
	{ 
		public ModuleItemData( string aId, string aName )
		{
			Id = aId;
			Name = aName;
		}

		public override string ToString()
		{
			return this.Name;
		}
	
		public string Id { get; set; }
		public string Name { get; set; }
	}
	//---------------------------------------------------------------------

}
