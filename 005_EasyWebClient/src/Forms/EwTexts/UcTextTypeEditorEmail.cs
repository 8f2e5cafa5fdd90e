/*
 * Edits an email text as a subject field plus a body editor, and passes both as one XML string
 * through Content. Setting Content parses the XML into the two controls, and getting it builds a
 * new text element from their current values.
 */
using EasyWeb.Client.Components.TextEditor;
using System;
using System.Windows.Forms;
using System.Xml.Linq;
using Zenrilin.Utils;
using Zenrilin.Windows.Forms;
using Zenrilin.Xml;

namespace EasyWeb.Client.Forms.EwTexts
{
	//---------------------------------------------------------------------
	public partial class UcTextTypeEditorEmail : UserControl, ITextTypeEditor
	{
		public UcTextTypeEditorEmail()
		{
			InitializeComponent();
		}

		public string Content
		{
			set
			{
				// Null clears both controls instead of being parsed.
				if ( value == null )
				{
					textEditor.Content = String.Empty;
					this.edit_Subject.Text = String.Empty;

					return;
				}

				// Parse throws on malformed XML before either control is changed, so both keep
				// their old values.
				var aXml = XElement.Parse( value );

				var aSubject = aXml.GetElementValue( "subject", string.Empty ).NotNull().NormalizeLineBreaksToCrLf().Trim();
				var aBody = aXml.GetElementValue( "body", string.Empty ).NotNull().NormalizeLineBreaksToCrLf().Trim();

				textEditor.Content = aBody;
				this.edit_Subject.Text = aSubject;
			}
			get
			{
				var aXml = new XElement( "text" );
				aXml.SetElementValue( "subject", Convert.ToString( this.edit_Subject.Text ).Trim() );
				aXml.SetElementValue( "body", Convert.ToString( textEditor.Content ).Trim() );
				// The body is marked is_html false on every read of Content.
				aXml.Element( "body" ).SetAttributeValue( "is_html", "false" );
				return aXml.ToString( SaveOptions.None );
			}
		}
	}
	//---------------------------------------------------------------------
}
