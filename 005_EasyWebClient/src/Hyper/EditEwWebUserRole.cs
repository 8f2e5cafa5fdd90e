/*
 * Field editor of type EasyWeb.WebUserRole with three settings, ReferenceType, DisplayColumnName
 * and EditHeight, each stored in a field and copied into the edit parameters under its own name
 * whenever it is set.
 */
namespace EasyWeb.Client.Hyper
{
	using Hyperion.Schema;
	using System;
	using System.ComponentModel;


	public class EditEwWebUserRole : FieldEditBase
	{
		protected override Object GetEditTypeNameOrDirectImpl()
		{
			return "EasyWeb.WebUserRole";
		}


		private String _ReferenceType;

		[Category( "Data" )]
		public String ReferenceType
		{
			get { return _ReferenceType; }
			set
			{
				_ReferenceType = value;
				SetEditParam( "ReferenceType", _ReferenceType );
			}
		}


		private String _DisplayColumnName;

		[Category( "Visual" )]
		public String DisplayColumnName
		{
			get { return _DisplayColumnName; }
			set
			{
				_DisplayColumnName = value;
				SetEditParam( "DisplayColumnName", _DisplayColumnName );
			}
		}


		/// <summary>
		/// No default is set, so EditHeight stays 0 and its parameter unwritten until assigned.
		/// </summary>
		private int _EditHeight;

		[Category( "Visual" )]
		public int EditHeight
		{
			get { return _EditHeight; }
			set
			{
				_EditHeight = value;
				SetEditParam( "EditHeight", _EditHeight );
			}
		}
	}
}
