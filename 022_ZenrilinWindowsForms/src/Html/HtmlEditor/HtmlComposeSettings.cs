using System.ComponentModel;
using System.Drawing;

namespace Zenrilin.Windows.Forms.Html.HtmlEditor
{
	/// <summary>
	/// The look of text that has no formatting of its own: when Enabled, the body shows in
	/// DefaultFont with ForeColor on BackColor; otherwise in the editor control's own Font and
	/// colours.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class HtmlComposeSettings
	{
		private readonly HtmlEditor _Owner;
		private bool _Enabled;
		private Font _DefaultFont;
		private Color _ForeColor = Color.Black;
		private Color _BackColor = Color.White;

		internal HtmlComposeSettings(HtmlEditor aOwner)
		{
			_Owner = aOwner;
		}

		[DefaultValue(false)]
		public bool Enabled
		{
			get { return _Enabled; }
			set { _Enabled = value; _Owner.ComposeSettingsChanged(); }
		}

		public Font DefaultFont
		{
			get { return _DefaultFont; }
			set { _DefaultFont = value; _Owner.ComposeSettingsChanged(); }
		}

		public Color ForeColor
		{
			get { return _ForeColor; }
			set { _ForeColor = value; _Owner.ComposeSettingsChanged(); }
		}

		public Color BackColor
		{
			get { return _BackColor; }
			set { _BackColor = value; _Owner.ComposeSettingsChanged(); }
		}

		public override string ToString()
		{
			return string.Empty;
		}
	}
}
