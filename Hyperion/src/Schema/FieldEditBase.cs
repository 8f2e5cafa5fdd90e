using System;
using System.Reflection;
using Tortadex.SharedItems.FieldEditors;
using Zenrilin;
using Zenrilin.Utils;

namespace Hyperion.Schema
{
	/// <summary>
	/// A field of a Hyperion form, edited by a WinForms field editor: the editor registered in
	/// <see cref="FieldEditorsRegister"/> under the name <see cref="GetEditTypeNameOrDirectImpl"/>
	/// gives ("Basic.Memo", "EasyWeb.TextHtml"), or the editor class or instance it gives directly.
	/// The editor gets <see cref="FieldName"/>, <see cref="Caption"/> and the editor parameters
	/// (<see cref="Params"/>: each sets the editor's property of that name), and is shown in the
	/// form when the field is loaded.
	/// </summary>
	public abstract class FieldEditBase : WinFormsCross.Schema.WinFormsComponentBase
	{
		private readonly NamedParams _Params = new NamedParams();
		private Tortadex.SharedItems.FieldEditors.FieldEditBase _Editor;
		private object _EditValue;

		protected FieldEditBase()
		{
			DockFill = true;
		}

		/// <summary>
		/// The editor parameters, by the name of the editor property each one sets.
		/// </summary>
		public NamedParams Params
		{
			get { return _Params; }
		}

		/// <summary>
		/// Sets an editor parameter; null removes it, so the editor keeps its own default.
		/// </summary>
		protected void SetEditParam( string aName, object aValue )
		{
			if( aValue == null )
				_Params.Remove( aName );
			else
				_Params[ aName ] = aValue;
		}

		/// <summary>
		/// Name of the edited field.
		/// </summary>
		public string FieldName { get; set; }

		public string Caption { get; set; }

		/// <summary>
		/// The edited value: the editor's once it exists, the value given before that otherwise.
		/// </summary>
		public object EditValue
		{
			get { return _Editor != null ? _Editor.EditValue : _EditValue; }
			set
			{
				_EditValue = value;
				if( _Editor != null )
					_Editor.EditValue = value;
			}
		}

		/// <summary>
		/// The editor's registered name (a string), its class (a Type) or an editor (a WinForms
		/// field editor).
		/// </summary>
		public object GetEditTypeNameOrDirect()
		{
			return GetEditTypeNameOrDirectImpl();
		}

		protected abstract object GetEditTypeNameOrDirectImpl();

		/// <summary>
		/// Creates the WinForms editor of the field and sets it up. A parameter whose name is no
		/// writable property of the editor is left out (it belongs to another editor of the name).
		/// </summary>
		public Tortadex.SharedItems.FieldEditors.FieldEditBase CreateEditor()
		{
			object typeNameOrDirect = GetEditTypeNameOrDirectImpl();
			Tortadex.SharedItems.FieldEditors.FieldEditBase editor = typeNameOrDirect as Tortadex.SharedItems.FieldEditors.FieldEditBase;
			if( editor == null )
			{
				var editorType = typeNameOrDirect as Type;
				if( editorType != null )
					editor = Activator.CreateInstance( editorType ) as Tortadex.SharedItems.FieldEditors.FieldEditBase;
				else
					editor = FieldEditorsRegister.Create( Convert.ToString( typeNameOrDirect ) );
			}
			if( editor == null )
				throw new HyperionException( string.Format( "Field '{0}': '{1}' is no field editor!", FieldName, typeNameOrDirect ) );

			if( !string.IsNullOrEmpty( FieldName ) )
				editor.FieldName = FieldName;
			if( Caption != null )
				editor.Caption = Caption;
			foreach( var param in _Params )
			{
				PropertyInfo property = editor.GetType().GetProperty( param.Key, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase );
				if( property == null || !property.CanWrite || property.GetIndexParameters().Length > 0 )
					continue;
				property.SetValue( editor, ConvertUtils.ConvertObject( param.Value, property.PropertyType ), null );
			}
			return editor;
		}

		public override System.Windows.Forms.Control GetWinFormsControl()
		{
			if( _Editor == null )
			{
				_Editor = CreateEditor();
				if( _EditValue != null )
					_Editor.EditValue = _EditValue;
			}
			return _Editor;
		}
	}
}
