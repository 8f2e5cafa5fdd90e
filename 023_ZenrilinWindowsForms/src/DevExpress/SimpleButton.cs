/*
 * Extends the DevExpress SimpleButton so that ImageList is typed as a Windows Forms ImageList and
 * ImageIndex uses the standard image-index editor and converter. The designer can then offer an
 * image picker for the button.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Zenrilin.Windows.Forms.DevExpress
{
	[System.ComponentModel.ToolboxItem(true)]
	[DesignerCategory("code")]
	public class SimpleButton : global::DevExpress.XtraEditors.SimpleButton
	{
		public SimpleButton()
			: base()
		{
		}

		[Category(@"Appearance")]
		[DefaultValue((string)null)]
		public ImageList ImageList
		{
			get
			{
				// The as cast yields null when the base holds an image source that is not an
				// ImageList.
				return base.ImageList as ImageList;
			}
			set
			{
				base.ImageList = value;
			}
		}

		[Editor(@"System.Windows.Forms.Design.ImageIndexEditor, System.Design", typeof(UITypeEditor)),
		TypeConverter(typeof(ImageIndexConverter)),
		Category(@"Appearance"),
		DefaultValue(-1)]
		public new int ImageIndex
		{
			get
			{
				return base.ImageIndex;
			}
			set
			{
				base.ImageIndex = value;
			}
		}
	}
}
