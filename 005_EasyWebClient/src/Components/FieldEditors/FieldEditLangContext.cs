/*
 * Adapts an EditLangContext control into a string field editor that can hold a text for each
 * language. Most settings pass straight through to the inner control: ReadOnly, Mask, MaxLength,
 * MultiLanguage and the tool tip. EditType and CaptionOnLeft also re-run the layout. The inner
 * control's MemberDataChanged is passed on to DoEditValueChanged. Localized texts are loaded and
 * saved through LangTextData under the trimmed FieldName. EditInit hands over any LangController
 * before it finishes the inner control's initialization.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Tortadex.SharedItems;
using Tortadex.SharedItems.FieldEditors;
using Tortadex.SharedItems.Resources;

using EasyWeb.Client.Components.Edits;
using EasyWeb.Interfaces;

using Zenrilin.Data;
using Tortadex.Client.UsersManager;

namespace EasyWeb.Client.Components.FieldEditors
{
	public sealed partial class FieldEditLangContext : FieldEditBaseStringBindableValue, ILangContextControl, System.ComponentModel.ISupportInitialize
	{
		#region Startup

		public FieldEditLangContext()
		{
			// These are set before InitializeComponent, so the caption starts on the left and no
			// controller is attached until one is assigned.
			_CaptionOnLeft = true;
			LangController = null;

			CaptionControlAutoCreate = true;
			InitializeComponent();
			// The handler is attached after InitializeComponent because edit_LangContext only
			// exists once the designer code has run.
			edit_LangContext.MemberDataChanged += new MemberDataChangedHandler(EditLangContextOnMemberDataChanged);
		}

		private void EditLangContextOnMemberDataChanged(Control aSender)
		{
			DoEditValueChanged();
		}

		#endregion
		#region Base
		public override bool ReadOnly
		{
			get { return edit_LangContext.ReadOnly; }
			set { edit_LangContext.ReadOnly = value; }
		}

		public int Height
		{
			get { return base.Height; }
			// The chained assignment gives the inner control and this control the same height,
			// inner control first.
			set { base.Height = edit_LangContext.Height = value; }
		}

		public override System.TypeCode EditTypeCode
		{
			get { return System.TypeCode.String; }
		}
		#endregion

		#region EditType

		private EditLangContext.LangContextEditType _EditType;

		[DefaultValue("")]
		[Category("EasyWeb Data")]
		public EditLangContext.LangContextEditType EditType
		{
			get { return _EditType; }
			set
			{
				// Both the stored value and the inner control are updated, then the layout is
				// redone because UpdateSizes branches on EditType.
				edit_LangContext.EditType = _EditType = value;
				DoUpdateSizes();
			}
		}

		#endregion

		#region EditValue

		[Bindable(true)]
		public override object EditValue
		{
			get
			{
				object aValue = edit_LangContext.EditValue;
				// A null value, as DataUtils.IsNull judges it, is reported as string.Empty, so
				// bound data never gets null from this editor.
				if (DataUtils.IsNull(aValue))
					return string.Empty;

				// Trimming only replaces the value when it changes the text. For example, " en "
				// comes back as the string "en", while "en" is returned as the original object.
				if (TrimValue)
				{
					string aStr = System.Convert.ToString(aValue);
					string aStrTrim = aStr.Trim();
					if (aStr != aStrTrim)
						aValue = aStrTrim;
				}

				return aValue;
			}
			set
			{
				edit_LangContext.EditValue = value;
			}
		}

		#endregion

		#region Mask

		[DefaultValue("")]
		[Category("Icarus Edit")]
		[FieldEditConfigParam]
		public string Mask
		{
			get { return edit_LangContext.Mask; }
			set { edit_LangContext.Mask = value; }
		}

		#endregion

		#region TrimValue
		[FieldEditConfigParam]
		[DefaultValue(false)]
		[Category("Icarus Edit")]
		public bool TrimValue
		{
			get;
			set;
		}
		#endregion

		#region MaxLength
		[FieldEditConfigParam]
		[DefaultValue(0)]
		[Category("Icarus Edit")]
		public int MaxLength
		{
			get { return edit_LangContext.MaxLength; }
			set
			{
				edit_LangContext.MaxLength = value;
			}
		}
		#endregion

		#region CaptionOnLeft

		private bool _CaptionOnLeft = true;

		[FieldEditConfigParam]
		[DefaultValue(true)]
		[Category("Icarus Edit")]
		public bool CaptionOnLeft
		{
			get { return _CaptionOnLeft; }
			set
			{
				_CaptionOnLeft = value;
				DoUpdateSizes();
			}
		}

		#endregion

		#region UpdateSizes
		/// <summary>
		/// Picks one of four layouts. A plain TextEdit is stretched full size or placed under the
		/// caption. Any other edit type gets the internal layout or the caption-on-top layout with
		/// the extra true flag.
		/// </summary>
		protected override void UpdateSizes()
		{
			if (EditType == EditLangContext.LangContextEditType.TextEdit)
			{
				if (CaptionOnLeft)
					FieldEditHelper.ArrangeLayoutCaptionEditFullSize(this, edit_LangContext);
				else
					FieldEditHelper.ArrangeLayoutCaptionEditCaptionOnTop(this, edit_LangContext, false);
			}
			else
			{
				if (CaptionOnLeft)
					FieldEditHelper.ArrangeLayoutCaptionEditInternal(this, edit_LangContext, 0, true);
				else
					FieldEditHelper.ArrangeLayoutCaptionEditCaptionOnTop(this, edit_LangContext, true);
			}
		}
		#endregion

		#region SetToolTipText
		protected override void SetToolTipText()
		{
			edit_LangContext.ToolTipText = ToolTipText;
		}
		#endregion

		#region MultiLanguage
		private bool _MultiLanguage = true;

		[Category("Icarus Edit")]
		[DefaultValue(true)]
		[Browsable(true)]
		public bool MultiLanguage
		{
			get { return _MultiLanguage; }
			set
			{
				_MultiLanguage = value;
				edit_LangContext.MultiLanguage = value;
			}
		}
		#endregion

		#region LangController
		private ILangContextController _LangController;

		[Category("EasyWeb")]
		[DefaultValue(null)]
		[Browsable(true)]
		public ILangContextController LangController
		{
			get { return _LangController; }
			set
			{
				_LangController = value;
			}
		}

		protected override void EditInit()
		{
			// The controller is passed on only when one was assigned, so the inner control
			// otherwise keeps whatever controller it already has.
			if (LangController != null)
				edit_LangContext.LangController = LangController;
			edit_LangContext.EndInit();
		}
		#endregion

		#region LocalizedText

		public void SaveTexts(LangTextDataItem langTextDataItem)
		{
			edit_LangContext.SaveTexts(langTextDataItem);
		}

		public void LoadTexts(LangTextDataItem langTextDataItem)
		{
			edit_LangContext.LoadTexts(langTextDataItem);
		}

		public void SaveTexts(LangTextData langTextData, string itemName)
		{
			edit_LangContext.SaveTexts(langTextData, itemName);
		}

		public void LoadTexts(LangTextData langTextData, string itemName)
		{
			edit_LangContext.LoadTexts(langTextData, itemName);
		}

		public void SetLocalizedText(LangTextData aLangTextData)
		{
			// Loads texts into the editor from aLangTextData under the trimmed FieldName. A null,
			// empty or whitespace-only FieldName throws with the localized Exception_Empty
			// message.
			string aItemName = this.FieldName == null ? "" : this.FieldName.Trim();
			if (aItemName.Length > 0)
				edit_LangContext.LoadTexts(aLangTextData, aItemName);
			else
				throw new Exception(Exception_Empty);
		}

		public void GetLocalizedText(LangTextData aLangTextData)
		{
			// The reverse of SetLocalizedText: saves the editor's texts into aLangTextData under
			// the same trimmed key, with the same exception for an empty key.
			string aItemName = this.FieldName == null ? "" : this.FieldName.Trim();
			if (aItemName.Length > 0)
				edit_LangContext.SaveTexts(aLangTextData, aItemName);
			else
				throw new Exception(Exception_Empty);
		}

		public string GetTextDefault()
		{
			return edit_LangContext.GetTextDefault();
		}
		#endregion

		#region AutoInit

		private bool _AutoInit = true;

		[Category("Icarus")]
		[DefaultValue(true)]
		public bool AutoInit
		{
			get { return _AutoInit; }
			set { _AutoInit = value; }
		}

		/// <summary>
		/// Whether the base class runs automatic initialization follows AutoInit, which defaults to
		/// true.
		/// </summary>
		protected override bool IsAutoInitEnabled
		{
			get { return AutoInit; }
		}
		#endregion

		#region ISupportInitialize Members

		/// <summary>
		/// Explicit ISupportInitialize members pass straight to the base class's BeginInit and
		/// EndInit.
		/// </summary>
		void System.ComponentModel.ISupportInitialize.BeginInit()
		{
			base.BeginInit();
		}

		void System.ComponentModel.ISupportInitialize.EndInit()
		{
			base.EndInit();
		}

		#endregion
	}
}
