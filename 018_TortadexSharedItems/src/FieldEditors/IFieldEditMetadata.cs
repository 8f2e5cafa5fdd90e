/*
 * Declares a caption visibility enum and interfaces exposing a caption, its mandatory flag and a
 * maximum length.
 */
namespace Tortadex.SharedItems.FieldEditors
{
	public enum FieldEditCaptionVisibility
	{
		Default, Visible, Hidden
	}
	
	public interface IFieldEditMetadata
	{
		string Caption { get; set; }
		bool CaptionIsMandatory { get; set; }
	}
	
	
	public interface IFieldEditMetadataMaxLength
	{
		int MaxLength { get; set; }
	}
}
