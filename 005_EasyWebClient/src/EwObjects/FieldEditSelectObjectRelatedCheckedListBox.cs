/*
 * A field editor that keeps a list of related objects as checked items, where the keys of the
 * shown items form the edit value. Items come from three places: the EditValue and
 * EditValueAsString setters (resolved through GetEditItemsDetails), rows picked in the popup grid
 * (GetSelectionDetails, then CloseUp), and the ellipsis action (GetItemsToAdd). Each of these
 * paths merges into the list through JoinListBoxEditValues, which then calls RecalcListBoxSize to
 * resize the panel. Unchecking an item removes it from the list. The message dictionary can block
 * the popup and the add action, and the popup size and grid layout are stored under StateKey on
 * every close and read back in EditInit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Centaur.Client.Qx.XtraGrid;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using EasyWeb.Client.Components;
using EasyWeb.Client.Components.CustomFields;
using EasyWeb.Client.EwObjects;
using EasyWeb.Client.Forms;
using EasyWeb.Client.Properties;
using EasyWeb.Interfaces;
using Hyperion.WinFormsImpl.Controls;
using Tortadex.Application;
using Tortadex.Application.StateStorage;
using Tortadex.CentaurClient;
using Tortadex.SharedItems;
using Tortadex.SharedItems.FieldEditors;
using Newtonsoft.Json;
using Zenrilin;
using Zenrilin.Windows.Forms.DevExpress;
using Zenrilin.Windows.Forms;
using Zenrilin.Data;
using Zenrilin.Utils;

namespace EasyWeb.Client.EwObjects
{
	[DefaultBindingProperty("EditValue")]
	[TypeDescriptionProvider(typeof(AbstractControlDescriptionProvider<FieldEditSelectObjectRelatedCheckedListBox, FieldEditBase>))]
	public abstract class FieldEditSelectObjectRelatedCheckedListBox : FieldEditBase, ISupportInitialize
	{
		/// <summary>
		/// In row mode (HeightInItemsCount), a negative ListBoxHeight falls back to this many
		/// placeholder rows for measuring.
		/// </summary>
		private const int cListBoxDefaultItemsToShow = 1;
		/// <summary>
		/// With HeightInItemsCount on, this default means zero placeholder rows are measured.
		/// </summary>
		private const int cListBoxDefaultHeight = 0;
		/// <summary>
		/// Indexes into popupEdit.Properties.Buttons in the order InitializeComponent adds the
		/// three buttons; ReadOnly, Nullable, ConfigureButtons and listBox_KeyDown all rely on that
		/// order.
		/// </summary>
		private const int cButtonDownIndex = 0;
		private const int cButtonEllipsisIndex = 1;
		private const int cButtonDeleteIndex = 2;
		/// <summary>
		/// ConfigureButtons sets the popup editor width to the visible button count times this
		/// value, so three visible buttons give a width of 42.
		/// </summary>
		private const int cButtonWidth = 14;
		/// <summary>
		/// Checked keys are joined with this separator and the setter splits on it, so a key that
		/// contains a space would be read back as two keys.
		/// </summary>
		private const string cDelimiter = " ";

		/// <summary>
		/// Created in the constructor after InitializeComponent so that gridView exists; ReadLayout
		/// and WriteLayout use it to restore and store the grid layout next to the popup size.
		/// </summary>
		private TableViewLayoutStateManager _TableViewLayoutStateManager = null;
		private FieldConfigEditorButton _EditorButtons;
		/// <summary>
		/// Name of the state subtree that holds the popup size and grid layout; a subclass can
		/// change it so that different editors keep separate layouts.
		/// </summary>
		protected string StateKey { get; set; } = "checked_list";

		#region Messages

		/// <summary>
		/// Keyed by the MessageId constants, so a later AddMessage with the same id replaces the
		/// earlier text; each access in this class locks the dictionary itself.
		/// </summary>
		private readonly IDictionary<string, string> _Messages = new Dictionary<string, string>();
		protected const string MessageIdValue = "value";
		protected const string MessageIdList = "list";
		protected const string MessageIdListFatal = "list_fatal";

		protected void AddMessage(string messageId, string mess)
		{
			lock (_Messages)
			{
				_Messages[messageId] = mess;
			}
		}

		protected void RemoveMessage(string messageId)
		{
			lock (_Messages)
			{
				_Messages.Remove(messageId);
			}
		}

		/// <summary>
		/// Decides only whether the message box is shown; a fatal list message blocks the popup for
		/// every user, shown or not.
		/// </summary>
		private bool WarningsPermitted => PermsHelper.UserLevelAdmin;

		#endregion

		#region Config Parameters

		[Category("Icarus")]
		[DefaultValue(true)]
		public bool AutoInit { get; set; } = true;

		protected virtual Type RelatedObjectType { get; set; }

		protected virtual string QueryIdentifierFull { get; set; }

		#region Icarus Edit Parameters

		/// <summary>
		/// The setter re-applies button visibility and width right away, so popupEdit must already
		/// exist; InitializeCustom sets it to Both after InitializeComponent.
		/// </summary>
		[Category("Icarus Edit")]
		[FieldEditConfigParam]
		[DefaultValue(FieldConfigEditorButton.Both)]
		public FieldConfigEditorButton EditorButtons
		{
			get { return _EditorButtons; }
			set
			{
				_EditorButtons = value;
				ConfigureButtons();
			}
		}

		#endregion

		#region Visual Parameters

		private bool _HeightInItemsCount;

		/// <summary>
		/// When true, ListBoxHeight and ListBoxMaximumHeight are row counts, and RecalcListBoxSize
		/// measures placeholder rows to turn them into pixels.
		/// </summary>
		public bool HeightInItemsCount
		{
			get { return _HeightInItemsCount; }
			set
			{
				if (_HeightInItemsCount != value)
				{
					_HeightInItemsCount = value;
					RecalcListBoxSize();
				}
			}
		}

		private int _ItemHeight;

		private int _ListBoxHeight;

		/// <summary>
		/// Pixels, or rows when HeightInItemsCount is set; a negative value counts as zero pixels
		/// or as one row. Any change reruns RecalcListBoxSize.
		/// </summary>
		[FieldEditConfigParam]
		[Category("Visual")]
		[DefaultValue(cListBoxDefaultHeight)]
		public int ListBoxHeight
		{
			get { return _ListBoxHeight; }
			set
			{
				if (_ListBoxHeight != value)
				{
					_ListBoxHeight = value;
					RecalcListBoxSize();
				}
			}
		}

		private int? _ListBoxMaximumHeight;

		/// <summary>
		/// Applies only when AutoSize is on. In pixel mode a value that is zero or less, or below
		/// ListBoxHeight, is raised to ListBoxHeight.
		/// </summary>
		public int? ListBoxMaximumHeight
		{
			get { return _ListBoxMaximumHeight; }
			set
			{
				var mv = _ListBoxMaximumHeight;
				if (mv != value)
				{
					_ListBoxMaximumHeight = value;
					RecalcListBoxSize();
				}
			}
		}

		private Size _MaximumSize;

		[Category("Visual")]
		public Size MaximumSize
		{
			get { return _MaximumSize; }
			set { _MaximumSize = value; }
		}

		private int _Height;

		[FieldEditConfigParam]
		[Category("Visual")]
		[DefaultValue(FieldConfigEditorButton.Both)]
		public int Height
		{
			get { return _Height; }
			set { _Height = value; }
		}

		private int _ItemSpacing;

		/// <summary>
		/// Added to each measured item height in listBox_MeasureItem; zero or a negative value adds
		/// nothing.
		/// </summary>
		[Category("Visual")]
		[DefaultValue(0)]
		public int ItemSpacing
		{
			get { return _ItemSpacing; }
			set
			{
				if (_ItemSpacing != value)
				{
					_ItemSpacing = value;
					RecalcListBoxSize();
				}
			}
		}

		#endregion

		#endregion

		#region FieldEdit Editor

		public override bool ReadOnly
		{
			get { return popupEdit.Properties.ReadOnly; }
			set
			{
				// The assignment yields the new ReadOnly value, so val is true only when editing
				// is allowed; the three buttons and the list are enabled to match.
				var val = !(popupEdit.Properties.ReadOnly = value);
				popupEdit.Properties.Buttons[cButtonDownIndex].Enabled = val;
				popupEdit.Properties.Buttons[cButtonEllipsisIndex].Enabled = val;
				popupEdit.Properties.Buttons[cButtonDeleteIndex].Enabled = val;
				listBox.Enabled = val;
			}
		}

		private string _Lang;

		[Category("Icarus Edit")]
		[DefaultValue("*")]
		public string Lang
		{
			get { return _Lang; }
			// Each set also writes the value into the "Lang" parameter of the grid's query source,
			// which changes what the popup lists.
			set
			{
				_Lang = value;
				SetQueryParam("Lang", Centaur.Data.DataType.String, _Lang);
			}
		}

		/// <summary>
		/// Unchecking removes an item in listBox_ItemCheck, so this returns the key of each shown
		/// item, in list order.
		/// </summary>
		private string[] GetEditValue()
		{
			return listBox.Items.OfType<CheckedListBoxItem>()
				.Where(it => it.CheckState == CheckState.Checked)
				.Select( it => (string)it.Value)
				.ToArray();
		}

		[Bindable(true)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override object EditValue
		{
			get
			{
				return GetEditValue();
			}
			set
			{
				// Only a list of EwObjectIdentifier is accepted; it is resolved to key/description
				// pairs and merged in, so items already shown stay. Any other value, null
				// included, leaves the items as they are and only resizes and sorts them, which is
				// why the Delete button clears the list separately.
				var val = value as System.Collections.Generic.IList<EwObjectIdentifier>;
				if (val != null)
				{
					_EditValueDetailed = GetEditItemsDetails(val);
					JoinListBoxEditValues(_EditValueDetailed);
				}
				else
				{
					RecalcListBoxSize(true);				
				}
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string EditValueAsString
		{
			get
			{
				return GetItemsCheckedKeysAsString();
			}
			set
			{
				SetItemsAsString(value);
			}
		}

		private string GetItemsCheckedKeysAsString()
		{
			return string.Join(cDelimiter, GetEditValue());
		}

		private void SetItemsAsString(string value)
		{
			// Example: "12 7  30" splits into "12", "7" and "30"; each is turned into an
			// identifier and resolved. An empty or blank string gives null details, and merging
			// null adds nothing, so the items already shown stay.
			string[] strItems = null;
			if (!string.IsNullOrWhiteSpace(value))
			{
				strItems =
					value.Split(new[] {cDelimiter}, StringSplitOptions.RemoveEmptyEntries)
						.Where(s => s.Trim().Length > 0)
						.ToArray();
			}
			if (strItems == null || strItems.Length == 0)
			{
				_EditValueDetailed = null;
			}
			else
			{
				var keyValues = strItems.Select(s => GetEwObjectIdentifier(s)).ToList();
				_EditValueDetailed = GetEditItemsDetails(keyValues);
			}				
			JoinListBoxEditValues(_EditValueDetailed);			
		}

		private bool _Nullable;

		/// <summary>
		/// The delete button is shown only when the editor is nullable; its click handler checks
		/// Nullable again before clearing.
		/// </summary>
		public override bool Nullable
		{
			get { return _Nullable; }
			set
			{
				_Nullable = value;
				popupEdit.Properties.AllowNullInput = (Nullable ? DefaultBoolean.True : DefaultBoolean.False);
				popupEdit.Properties.Buttons[cButtonDeleteIndex].Visible = Nullable;
			}
		}

		[Category("Icarus")]
		public override TypeCode EditTypeCode
		{
			get { return TypeCode.Object; }
		}

		public SortOrder SortOrder { get; set; }

		/// <summary>
		/// Parameters set here feed the server-mode query behind the popup grid; Lang goes through
		/// this method too.
		/// </summary>
		protected void SetQueryParam(string name, Centaur.Data.DataType dataType, object value)
		{
			qxQuerySource.Params.Set(name, dataType, value);
		}
		#endregion

		/// <summary>
		/// The order matters: the before-hook, the designer controls, InitializeCustom (which needs
		/// those controls), the after-hook, and then layout. The hooks are virtual calls from the
		/// base constructor, so a subclass override runs before the subclass constructor body.
		/// </summary>
		protected FieldEditSelectObjectRelatedCheckedListBox()
		{
			InitBeforeInitializeComponent();

			InitializeComponent();
			InitializeCustom();

			InitAfterInitializeComponent();

			DoUpdateSizes();
			_TableViewLayoutStateManager = new TableViewLayoutStateManager
			{
				GridView = gridView
			};
		}

		/// <summary>
		/// Detaches the handlers attached in InitializeComponent and InitializeCustom; Dispose
		/// calls it after the component container is disposed.
		/// </summary>
		private void OnDispose(bool disposing)
		{
			if (popupEdit != null)
			{
				popupEdit.Properties.CloseUp -= popupEdit_Properties_CloseUp;
				popupEdit.Properties.ButtonClick -= popupEdit_Properties_ButtonClick;
				popupEdit.QueryPopUp -= PopupEditQueryPopUp;
			}
			if (listBox != null)
			{
				listBox.MouseWheel -= ListBoxOnMouseWheel;
			}
		}

		private void InitBeforeInitializeComponent()
		{
			BeforeInitializeComponent();
		}

		/// <summary>
		/// Setting Nullable shows the delete button, setting EditorButtons sizes the buttons, and
		/// the final recalculation shows the empty-list label because the list starts empty.
		/// </summary>
		private void InitializeCustom()
		{
			_ListBoxHeight = cListBoxDefaultHeight;
			Nullable = true;
			listBox.StyleController = moduleIndex.SharedResources.StyleControllerCheckBoxes;
			listBox.MouseWheel += ListBoxOnMouseWheel;
			CaptionControlAutoCreate = false;
			CaptionControl = label_Caption;

			popupEdit.StyleController = SharedResources.Instance.StyleControllerEdits;

			EditorButtons = FieldConfigEditorButton.Both;

			RecalcListBoxSize();
		}

		private void InitAfterInitializeComponent()
		{
			AfterInitializeComponent();
		}

		protected virtual void BeforeInitializeComponent() { }

		protected virtual void AfterInitializeComponent() { }

		#region Create Gridview Columns
		
		/// <summary>
		/// Subclasses add the grid columns here. It is called after the grid control is forced to
		/// initialize and before ReadLayout, so the saved layout and the default popup width apply
		/// to these columns.
		/// </summary>
		protected abstract void CreateColumns(GridView gridView);

		#endregion

		#region popupGridView

		/// <summary>
		/// Closes the popup; popupEdit_Properties_CloseUp then decides from the close mode whether
		/// the picked rows are added.
		/// </summary>
		private void GridViewOnDoubleClick(object sender, EventArgs eventArgs)
		{
			popupEdit.ClosePopup();
		}

		/// <summary>
		/// Opening is cancelled when a fatal list message exists; otherwise the old grid selection
		/// is cleared so that only rows picked now are returned.
		/// </summary>
		private void PopupEditQueryPopUp(object sender, CancelEventArgs e)
		{
			e.Cancel = CheckMessageIsError();
			if (!e.Cancel)
			{
				gridView.ClearSelection();
			}
		}

		/// <summary>
		/// Dictionary keys are unique, so each SingleOrDefault finds at most one entry. Only a
		/// non-blank list_fatal text returns true. The box shows that text plus
		/// GetFatalAdditionalMessage after a blank line, or else the list warning. For example,
		/// with only a list warning "x" and an admin user, a box with "x" appears and the result is
		/// false. The value message is never read here.
		/// </summary>
		protected bool CheckMessageIsError()
		{
			lock (_Messages)
			{
				var blnRes = false;
				if (_Messages.Any())
				{
					var mes = _Messages.SingleOrDefault(m => m.Key == MessageIdListFatal).Value;
					if (!string.IsNullOrWhiteSpace(mes))
					{
						blnRes = true;
					}
					else
					{
						mes = _Messages.SingleOrDefault(m => m.Key == MessageIdList).Value;
					}
					if (!string.IsNullOrWhiteSpace(mes) && WarningsPermitted)
					{
						if (blnRes)
						{
							var addMes = GetFatalAdditionalMessage();
							if (!string.IsNullOrWhiteSpace(addMes))
							{
								mes = mes + Environment.NewLine + Environment.NewLine + addMes;
							}
						}
						System.Windows.MessageBox.Show(
							mes,
								Resources.CommonString_ErrorExclamation,
								System.Windows.MessageBoxButton.OK,
							System.Windows.MessageBoxImage.Hand
						);
					}
					return blnRes;
				}
				return blnRes;
			}
		}

		///<summary>Вернуть дополнительное сообщение</summary>
		protected virtual string GetFatalAdditionalMessage()
		{
			return string.Empty;
		}

		///<summary>name запрещение редактировать значения, берущиеся из селектора</summary>
		private void PopupEditOnEditValueChanging(object sender, ChangingEventArgs e)
		{
			e.NewValue = null;
		}

		#endregion

		/// <summary>
		/// Runs in EditInit, so RelatedObjectType and QueryIdentifierFull from the subclass must be
		/// set by then.
		/// </summary>
		private void InitDataSource()
		{
			qxQuerySource.Connection = CentaurProvider.Instance.CentaurConnection;
			qxQuerySource.ElementType = RelatedObjectType;
			qxQuerySource.QueryIdentifierFull = QueryIdentifierFull;
			gridControl.DataSource = qxQuerySource;
		}

		/// <summary>
		/// The delete button's visibility belongs to Nullable, but it still counts in VisibleCount
		/// for the width.
		/// </summary>
		private void ConfigureButtons()
		{
			popupEdit.Properties.Buttons[cButtonDownIndex].Visible = _EditorButtons.Has(FieldConfigEditorButton.Popup);
			popupEdit.Properties.Buttons[cButtonEllipsisIndex].Visible = _EditorButtons.Has(FieldConfigEditorButton.Form);
			popupEdit.Width = popupEdit.Properties.Buttons.VisibleCount * cButtonWidth;
		}

		#region Get Grid Columns

		private void CreateColumnsPrivate(GridView gridView)
		{
			gridView.GridControl.ForceInitialize();
			CreateColumns(gridView);
		}

		#endregion

		#region popupEdit Events

		/// <summary>
		/// Delete clears the list only when the editor is nullable. Ellipsis runs the same add path
		/// as Ctrl+Insert: it stops on a fatal message, asks the subclass for the items, merges
		/// them and selects the added ones.
		/// </summary>
		private void popupEdit_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			if (e.Button.Kind == ButtonPredefines.Delete)
			{
				if (Nullable)
				{
					EditValue = null;
					RemoveItemsFromList(-1);
				}
			}
			if (e.Button.Kind == ButtonPredefines.Ellipsis)
			{
				if (CheckMessageIsError())
				{
					return;
				}
				var selItems = GetItemsToAdd();
				if ((selItems != null) && (selItems.Count > 0))
				{
					JoinListBoxEditValues(selItems, true);
				}
			}
		}

		/// <summary>
		/// The subclass turns the selected grid rows into key/description pairs; CloseUp receives
		/// them as e.Value.
		/// </summary>
		private void popupEdit_QueryResultValue(object sender, QueryResultValueEventArgs e)
		{
			e.Value = GetSelectionDetails(gridView);
		}

		/// <summary>
		/// In design mode nothing happens. Cancel, Immediate and ButtonClick closes discard the
		/// result; any other close merges e.Value, which must be the pair list from
		/// GetSelectionDetails. The size and layout are saved on every close, cancelled ones
		/// included.
		/// </summary>
		private void popupEdit_Properties_CloseUp(object sender, CloseUpEventArgs e)
		{
			if (TortadexApplication.DesignMode)
			{
				return;
			}

			if (!(e.CloseMode == PopupCloseMode.Cancel || 
				e.CloseMode == PopupCloseMode.Immediate || 
				e.CloseMode == PopupCloseMode.ButtonClick))
			{
				var val = (IList<KeyValuePair<string, string>>) e.Value;
				JoinListBoxEditValues(val, true);
			}
			
			var popupWindow = ((IPopupControl)sender).PopupWindow;
			if (popupWindow != null)
			{
				WriteLayout(popupWindow);
			}
			listBox.Focus();
		}

		#endregion

		#region Display Value Details

		/// <summary>
		/// Holds the details last resolved by the EditValue or EditValueAsString setters; the
		/// getters read the list box instead.
		/// </summary>
		private IList<KeyValuePair<string, string>> _EditValueDetailed;
		/// <summary>
		/// In each pair, Key becomes the item's Value (the edit key) and Value becomes the shown
		/// description.
		/// </summary>
		protected abstract IList<KeyValuePair<string, string>> GetItemsToAdd();
		protected abstract IList<KeyValuePair<string, string>> GetSelectionDetails(GridView gridView);
		protected abstract IList<KeyValuePair<string, string>> GetEditItemsDetails(IList<EwObjectIdentifier> identifiers);

		/// <summary>
		/// Columns must exist before ReadLayout derives a default width from them and restores the
		/// layout.
		/// </summary>
		private void InitEditControls()
		{
			base.EditInit();
			CreateColumnsPrivate(gridView);
			ReadLayout();
		}

		#endregion

		#region Обработка ширины списка в зависимости от содержимого и пожеланий

		/// <summary>
		/// Turns each key token from EditValueAsString into an identifier for GetEditItemsDetails.
		/// </summary>
		protected abstract EwObjectIdentifier GetEwObjectIdentifier(object id);

		/// <summary>
		/// The data source is bound first, then the columns are created and the saved layout is
		/// read.
		/// </summary>
		protected override void EditInit()
		{
			base.EditInit();
			InitDataSource();
			InitEditControls();
		}

		#region PopupEdit Size

		///<summary>Чтение размеров popup из хранилища состояний</summary>
		protected void ReadLayout()
		{
			// A stored width of 0 means nothing was saved, so the width is computed from the
			// columns; the height defaults to the current popup height.
			IStateReadWrite stateRW = new StateSubTreeReadWrite(this, StateKey);
			var widthVal = stateRW.ReadInt("popup_size", "width", 0);
			var heightVal = stateRW.ReadInt("popup_size", "height", popupEdit.Properties.PopupFormSize.Height);
			if (widthVal == 0)
			{
				widthVal = DevExpressHelper.CalculatePopupWidth(gridView.Columns);
			}
			popupEdit.Properties.PopupFormSize = new Size(widthVal, heightVal);
			_TableViewLayoutStateManager.LayoutRead(stateRW);
		}

		///<summary>Сохранение размеров popup</summary>
		private void WriteLayout(Control popupWindow)
		{
			// After storing and flushing, the size is also applied to popupEdit, so the next
			// opening uses it without reading the state again.
			var size = DevExpressHelper.GetPopupSize(popupEdit, popupWindow.Size);
			IStateReadWrite stateRW = new StateSubTreeReadWrite(this, StateKey);
			stateRW.Write("popup_size", "width", size.Width);
			stateRW.Write("popup_size", "height", size.Height);
			_TableViewLayoutStateManager.LayoutWrite(stateRW);
			stateRW.Flush();
			popupEdit.Properties.PopupFormSize = size;
		}

		///<summary>name Отключение ограничения поведения колёсика мыши </summary>
		private void ListBoxOnMouseWheel(object sender, MouseEventArgs e)
		{
			// The wheel event is passed to this control's OnMouseWheel only when the list cannot
			// scroll further that way: it has no scroll bar, or it is at the top for an up turn,
			// or position plus large change exceeds the maximum for a down turn. Example: maximum
			// 20, large change 5, position 16 gives 21, so the event is passed on.
			var viewInfo = (CheckedListBoxViewInfo) listBox.GetViewInfo();
			if (!viewInfo.IsNeededVScroll || (e.Delta > 0 ? viewInfo.ScrollInfo.VScrollPosition == 0 :
				viewInfo.ScrollInfo.VScrollMaximum < viewInfo.ScrollInfo.VScrollPosition + viewInfo.ScrollInfo.VScrollLargeChange))
				OnMouseWheel(e);
		}
		#endregion

		protected override void UpdateSizes()
		{
			// Puts the caption above contentPanel; DoUpdateSizes reaches this from the constructor
			// and from the end of RecalcListBoxSize.
			FieldEditHelper.ArrangeLayoutCaptionEditCaptionOnTop(this, contentPanel, false);
		}

		#region OnPrepareContextParams

		public event PrepareContextParamsHandler OnPrepareContextParams;

		/// <summary>
		/// A null input gets a new empty set; subscribers may fill it through the event args, and
		/// the same instance is returned.
		/// </summary>
		protected virtual NamedParams PrepareContextParams(NamedParams aContextParams)
		{
			aContextParams = aContextParams ?? new NamedParams();
			var ev = OnPrepareContextParams;
			if (ev != null)
			{
				var eventArgs = new PrepareContextParamsEventArgs(aContextParams);
				ev(this, eventArgs);
			}

			return aContextParams;
		}

		#endregion

		#endregion

		#region Обработка клавиатуры и доп. действий с элементом
		/// <summary>
		/// Delete removes the selected items and Ctrl+Delete clears the list. F4, Insert and Add
		/// open the popup, and Ctrl+Insert or Ctrl+Add run the ellipsis action, each only while its
		/// button is visible and enabled, so read-only mode blocks them.
		/// </summary>
		private void listBox_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Delete:
					if (!(e.Shift || e.Alt))
					{
						if (!e.Control)
						{
							RemoveItemsFromList(null);
						}
						else
						{
							RemoveItemsFromList(-1);
						}
					}
					break;

				case Keys.F4:
					if (!(e.Shift || e.Alt || e.Control))
					{
						var btn = popupEdit.Properties.Buttons[cButtonDownIndex];
						if (btn.Visible && btn.Enabled)
						{
							popupEdit.ShowPopup();
							e.Handled = true;
						}
					}
					break;

				case Keys.Insert:
				case Keys.Add:
					if (!(e.Shift || e.Alt))
					{
						if (!e.Control)
						{
							var btn = popupEdit.Properties.Buttons[cButtonDownIndex];
							if (btn.Visible && btn.Enabled)
							{
								popupEdit.ShowPopup();
								e.Handled = true;
							}
						}
						else
						{
							var btn = popupEdit.Properties.Buttons[cButtonEllipsisIndex];
							if (btn.Visible && btn.Enabled)
							{
								HandleSelectItemFromList();
								e.Handled = true;
							}

						}
					}
					break;

				case Keys.A:
					if (!e.Shift && !e.Alt && e.Control)
					{
						listBox.SelectAll();
						e.Handled = true;
					}
					break;
			}
		}

		private void listBox_ItemChecking(object sender, ItemCheckingEventArgs e)
		{
			// Cancels the change unless the pointer lies inside the check glyph of the item under
			// it; when no item is under the pointer, the change goes through.
			var viewInfo = listBox.GetViewInfo() as CheckedListBoxViewInfo;
			var point = listBox.PointToClient(MousePosition);
			var checkedItemInfo = viewInfo?.GetItemInfoByPoint(point) as CheckedListBoxViewInfo.CheckedItemInfo;
			if (checkedItemInfo != null)
			{
				e.Cancel = !checkedItemInfo.CheckArgs.Bounds.Contains(point);
			}
		}

		/// <summary>
		/// Every item is drawn checked, so toggling one means removing it (the whole selection if
		/// the item is part of it), after which the edit value change is raised.
		/// </summary>
		private void listBox_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
		{
			RemoveItemsFromList(e.Index);
			OnItemCheck(e);
		}

		private void OnItemCheck(DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
		{
			DoEditValueChanged();
		}

		private void HandleSelectItemFromList()
		{
			if (CheckMessageIsError()) return;
			var selItems = GetItemsToAdd();
			if ((selItems != null) && (selItems.Count > 0))
			{
				JoinListBoxEditValues(selItems, true);
			}
		}

		/// <summary>
		/// null removes the selected items; -2 removes nothing and only resizes; any other negative
		/// value clears the list; a non-negative index removes the whole selection if that index is
		/// selected, else just that item. Items are collected before removal because each removal
		/// shifts the indices.
		/// </summary>
		private void RemoveItemsFromList(int? index)
		{
			listBox.SuspendLayout();
			try
			{
				if (index != null)
				{
					if (index < 0)
					{
						if (index != -2)
						{
							listBox.Items.Clear();
						}
					}
					else
					{
						if (listBox.SelectedIndices.Contains(index.Value)) //нужно чтобы была корректной обработка shift + Delete и ctrl + Delete
						{
							//листать нельзя, т.к. будут проблемы с удалением
							listBox.SelectedIndices.Select(it => listBox.Items[it])
								.ToList()
								.ForEach(it => { listBox.Items.Remove(it); });
						}
						else
						{
							listBox.Items.RemoveAt(index.Value);
						}
					}
				}
				else
				{
					listBox.SelectedIndices.Select(it => listBox.Items[it])
						.ToList()
						.ForEach(it => { listBox.Items.Remove(it); });
				}
				RecalcListBoxSize();
			}
			finally
			{
				listBox.ResumeLayout();
			}
		}

		#endregion

		#region Обработка отрисовки item в listBox



		/// <summary>
		/// Every item is drawn checked with the user-defined style; the item under the pointer
		/// shows the x picture, which pairs with the removal in listBox_ItemCheck.
		/// </summary>
		private void listBox_DrawItem(object sender, ListBoxDrawItemEventArgs e)
		{
			if (e.Index != -1)
			{
				var viewInfo = listBox.GetViewInfo() as CheckedListBoxViewInfo;
				if (viewInfo != null)
				{
					var checkedListBoxItem = viewInfo.GetItemByIndex(e.Index);
					checkedListBoxItem.CheckArgs.Cache = e.Cache;
					checkedListBoxItem.CheckArgs.CheckStyle = CheckStyles.UserDefined;
					checkedListBoxItem.CheckArgs.CheckState = CheckState.Checked;
					var pos = listBox.PointToClient(Control.MousePosition);
					var activeCheckItem = viewInfo.GetItemInfoByPoint(pos) as CheckedListBoxViewInfo.CheckedItemInfo;
					if (activeCheckItem != null && activeCheckItem.Index == e.Index)
					{
						checkedListBoxItem.CheckArgs.PictureChecked = Resources.x_15_15;
					}
					else
					{
						checkedListBoxItem.CheckArgs.PictureChecked = null;
					}
				}
			}		
		}

		#endregion

		#region Обработка списка

		private void JoinListBoxEditValues(IEnumerable<KeyValuePair<string, string>> val, bool selectAddedItems = false)
		{
			listBox.SuspendLayout();
			try
			{
				// Incoming pairs become checked items, and any whose key already appears in the
				// list is dropped. Example: list A, B plus incoming A, C appends only C.
				var origItems = listBox.Items.OfType<CheckedListBoxItem>().ToList();
				var newItems = (val ?? Enumerable.Empty<KeyValuePair<string, string>>())
					.Select(kvp => new CheckedListBoxItem(kvp.Key, kvp.Value, CheckState.Checked))
					.Except(origItems, new KeyEqualityComparer<CheckedListBoxItem>(
						(a, b) => string.Equals((string)a.Value, (string)b.Value)
						)).ToList();
				if (newItems.Any())
				{
					var itsCountOrig = listBox.Items.Count;
					listBox.Items.AddRange(newItems);
					RecalcListBoxSize(true);

					// The selection is moved to the rows from the old count onward, and the first
					// of them is scrolled to the top.
					if (selectAddedItems)
					{
						listBox.UnSelectAll();
						var idx = 0;
						newItems.ForEach(it => listBox.SetSelected(itsCountOrig + idx++, true));
						listBox.SelectedIndex = itsCountOrig;
						listBox.TopIndex = itsCountOrig;
					}
				}
				else
				{
					RecalcListBoxSize();
				}

			}
			finally
			{
				listBox.ResumeLayout();
			}
		}

		private void RecalcListBoxSize(bool sort = false)
		{
			// Handles calls made while the designer controls do not exist yet, such as property
			// setters that run before InitializeComponent.
			if ((listBox == null) || (listBox.Items == null)) return;
			var elementCnt = listBox.Items.Count;
			// The list is shown only when it has items; otherwise the empty label fills the panel.
			var calcEmpty = !(listBox.Visible = elementCnt > 0);
			lblEmptyList.Visible = calcEmpty;

			lblEmptyList.Dock = calcEmpty ? DockStyle.Fill : DockStyle.None;

			//Размер собственно ListBox
			listBox.SuspendLayout();
			try
			{
				IEnumerable<CheckedListBoxItem> tmpArr = null;
				List<int> selArr = null;
				var calcedContentSize = !calcEmpty ? listBox.CalcBestSize().Height : 0;
				int? eqContentSize = null;
				int listBoxHeight;
				if (HeightInItemsCount)
				{
					if (!calcEmpty)
					{
						var curValues = listBox.Items.OfType<CheckedListBoxItem>().ToList();
						tmpArr = curValues;
						var selIndices = listBox.SelectedIndices.OfType<int>().ToList();
						selArr = selIndices;
					}

					// In row mode the real items are held aside and replaced with placeholders so
					// that CalcBestSize yields the pixel height of N rows; they are restored with
					// their selection further down.
					listBox.Items.Clear();

					var listBoxShowCount = ListBoxHeight;
					if (listBoxShowCount < 0)
					{
						listBoxShowCount = cListBoxDefaultItemsToShow;
					}
					listBox.Items.AddRange(Enumerable.Repeat(new CheckedListBoxItem(), listBoxShowCount));
					
					var sz = listBox.CalcBestSize();
					listBoxHeight = sz.Height;
					if (AutoSize)
					{
						if (ListBoxMaximumHeight.HasValue)
						{
							if (listBoxShowCount == ListBoxMaximumHeight.Value)
							{
								eqContentSize = listBoxHeight;
							}
							else
							{
								listBox.Items.Clear();
								listBox.Items.AddRange(Enumerable.Repeat(new CheckedListBoxItem(), ListBoxMaximumHeight.Value));
								var sizeEq = listBox.CalcBestSize();
								eqContentSize = sizeEq.Height;
							}
						}
					}
				}
				else
				{
					listBoxHeight = ListBoxHeight;
					if (listBoxHeight < 0)
					{
						listBoxHeight = 0;
					}
					if (AutoSize)
					{
						if (ListBoxMaximumHeight.HasValue)
						{
							eqContentSize = ListBoxMaximumHeight.Value;
							if (eqContentSize <= 0 || eqContentSize < listBoxHeight)
							{
								eqContentSize = listBoxHeight;
							}
						}
					}
				}

				var size = listBoxHeight;
				var mSize = eqContentSize.GetValueOrDefault(listBoxHeight);
				if (AutoSize)
				{
					// This clamps the content height between the minimum and the maximum. Example
					// in pixel mode: ListBoxHeight 60 and maximum 200 give 120 for content 120,
					// 200 for content 300, and 60 for content 40 or an empty list.
					listBoxHeight = calcedContentSize > 0 ? (mSize < calcedContentSize ? mSize : (size > calcedContentSize ? size : calcedContentSize)) : size;
					listBoxHeight = listBoxHeight + 2;
				}

				contentPanel.Size = new Size(contentPanel.Width, listBoxHeight);

				if (HeightInItemsCount)
				{
					listBox.Items.Clear();
					if (tmpArr != null && tmpArr.Any())
					{
						listBox.Items.AddRange(tmpArr);
						if (selArr.Count > 0)
						{
							selArr.ForEach(it => listBox.SetSelected(it, true));
						}
					}
				}

				// Sorts only when the caller asks and SortOrder is not None, ordering by
				// Description.
				if (sort && SortOrder != SortOrder.None)
				{
					var arr = listBox.Items.OfType<CheckedListBoxItem>().ToList();
					listBox.Items.Clear();
					arr = SortOrder == SortOrder.Ascending ? 
						arr.OrderBy(it => it.Description).ToList() : 
						arr.OrderByDescending(it => it.Description).ToList();

					listBox.Items.AddRange(arr);
				}
				
				DoUpdateSizes();
			}
			finally
			{
				listBox.ResumeLayout();
			}
		}

		private void listBox_MeasureItem(object sender, MeasureItemEventArgs e)
		{
			// The spacing is added to the height the list measured, and the result is kept in
			// _ItemHeight.
			e.ItemHeight += _ItemSpacing > 0 ? _ItemSpacing : 0;
			_ItemHeight = e.ItemHeight;
		}

		#endregion 

		/// <summary>
		/// Lets the base class read the AutoInit designer setting.
		/// </summary>
		protected override bool IsAutoInitEnabled => AutoInit;

		/// <summary>
		/// Both explicit interface members forward to this control's own BeginInit and EndInit.
		/// </summary>
		void ISupportInitialize.BeginInit()
		{
			BeginInit();
		}

		void ISupportInitialize.EndInit()
		{
			EndInit();
		}

		private void gridView_KeyDown(object sender, KeyEventArgs e)
		{
			// A plain Enter closes the popup, in the same way as a double-click.
			if (e.KeyCode == Keys.Return && !e.Shift && !e.Alt && !e.Control)
			{
				popupEdit.ClosePopup();
			}
		}

		private void listBox_MouseMove(object sender, MouseEventArgs e)
		{
			// Repaints on each move so that the hover picture in listBox_DrawItem follows the
			// pointer.
			listBox.Invalidate();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			OnDispose(disposing);
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.CheckedListBoxControl listBox;
		private ModuleIndex moduleIndex;
		private DevExpress.XtraEditors.PanelControl contentPanel;
		private System.Windows.Forms.Label lblEmptyList;
		private Zenrilin.Windows.Forms.EditLabel label_Caption;
		private EasyWeb.Client.Components.PopupContainerEditCustom popupEdit;
		private DevExpress.XtraEditors.PopupContainerControl popupContainer;
		private DevExpress.XtraGrid.GridControl gridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView;
		private Centaur.Client.Qx.XtraGrid.QxQueryServerModeSource qxQuerySource;
		private System.Windows.Forms.Panel panel2;

		/// <summary>
		/// The list allows extended multi-selection, which the selection-wide removals need. The
		/// grid allows multi-select and does not add columns by itself, so only columns from
		/// CreateColumns appear, and popupEdit's own text entry is disabled.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldEditSelectObjectRelatedCheckedListBox));
			this.qxQuerySource = new Centaur.Client.Qx.XtraGrid.QxQueryServerModeSource();
			this.contentPanel = new DevExpress.XtraEditors.PanelControl();
			this.listBox = new DevExpress.XtraEditors.CheckedListBoxControl();
			this.moduleIndex = new ModuleIndex();
			this.lblEmptyList = new System.Windows.Forms.Label();
			this.label_Caption = new Zenrilin.Windows.Forms.EditLabel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.popupEdit = new EasyWeb.Client.Components.PopupContainerEditCustom();
			this.popupContainer = new DevExpress.XtraEditors.PopupContainerControl();
			this.gridControl = new DevExpress.XtraGrid.GridControl();
			this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			((System.ComponentModel.ISupportInitialize)(this.qxQuerySource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contentPanel)).BeginInit();
			this.contentPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.listBox)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.popupEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupContainer)).BeginInit();
			this.popupContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			this.SuspendLayout();
			// 
			// qxQuerySource
			// 
			this.qxQuerySource.QueryIdentifierFull = null;
			// 
			// contentPanel
			// 
			resources.ApplyResources(this.contentPanel, "contentPanel");
			this.contentPanel.AlwaysScrollActiveControlIntoView = false;
			this.contentPanel.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("contentPanel.Appearance.BackColor")));
			this.contentPanel.Appearance.FontSizeDelta = ((int)(resources.GetObject("contentPanel.Appearance.FontSizeDelta")));
			this.contentPanel.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("contentPanel.Appearance.FontStyleDelta")));
			this.contentPanel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("contentPanel.Appearance.GradientMode")));
			this.contentPanel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("contentPanel.Appearance.Image")));
			this.contentPanel.Appearance.Options.UseBackColor = true;
			this.contentPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.contentPanel.Controls.Add(this.listBox);
			this.contentPanel.Controls.Add(this.lblEmptyList);
			this.contentPanel.LookAndFeel.UseDefaultLookAndFeel = false;
			this.contentPanel.Name = "contentPanel";
			// 
			// listBox
			// 
			resources.ApplyResources(this.listBox, "listBox");
			this.listBox.DisplayMember = "Name";
			this.listBox.Name = "listBox";
			this.listBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.listBox.StyleController = this.moduleIndex.SharedResources.StyleControllerCheckBoxes;
			this.listBox.ValueMember = "Id";
			this.listBox.ItemChecking += new DevExpress.XtraEditors.Controls.ItemCheckingEventHandler(this.listBox_ItemChecking);
			this.listBox.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.listBox_ItemCheck);
			this.listBox.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.listBox_DrawItem);
			this.listBox.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.listBox_MeasureItem);
			this.listBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBox_KeyDown);
			this.listBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listBox_MouseMove);
			// 
			// lblEmptyList
			// 
			resources.ApplyResources(this.lblEmptyList, "lblEmptyList");
			this.lblEmptyList.AutoEllipsis = true;
			this.lblEmptyList.BackColor = System.Drawing.SystemColors.Window;
			this.lblEmptyList.Name = "lblEmptyList";
			// 
			// label_Caption
			// 
			resources.ApplyResources(this.label_Caption, "label_Caption");
			this.label_Caption.BackColor = System.Drawing.Color.Gainsboro;
			this.label_Caption.ForeColor = System.Drawing.Color.Black;
			this.label_Caption.Name = "label_Caption";
			// 
			// panel2
			// 
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Controls.Add(this.popupEdit);
			this.panel2.Controls.Add(this.popupContainer);
			this.panel2.Controls.Add(this.label_Caption);
			this.panel2.Name = "panel2";
			// 
			// popupEdit
			// 
			resources.ApplyResources(this.popupEdit, "popupEdit");
			this.popupEdit.Name = "popupEdit";
			this.popupEdit.Properties.AccessibleDescription = resources.GetString("popupEdit.Properties.AccessibleDescription");
			this.popupEdit.Properties.AccessibleName = resources.GetString("popupEdit.Properties.AccessibleName");
			this.popupEdit.Properties.AutoHeight = ((bool)(resources.GetObject("popupEdit.Properties.AutoHeight")));
			this.popupEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.popupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupEdit.Properties.Buttons")))),
			new DevExpress.XtraEditors.Controls.EditorButton(),
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupEdit.Properties.Buttons1"))))});
			this.popupEdit.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("popupEdit.Properties.Mask.AutoComplete")));
			this.popupEdit.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("popupEdit.Properties.Mask.BeepOnError")));
			this.popupEdit.Properties.Mask.EditMask = resources.GetString("popupEdit.Properties.Mask.EditMask");
			this.popupEdit.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("popupEdit.Properties.Mask.IgnoreMaskBlank")));
			this.popupEdit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("popupEdit.Properties.Mask.MaskType")));
			this.popupEdit.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("popupEdit.Properties.Mask.PlaceHolder")));
			this.popupEdit.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("popupEdit.Properties.Mask.SaveLiteral")));
			this.popupEdit.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("popupEdit.Properties.Mask.ShowPlaceHolders")));
			this.popupEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("popupEdit.Properties.Mask.UseMaskAsDisplayFormat")));
			this.popupEdit.Properties.NullValuePrompt = resources.GetString("popupEdit.Properties.NullValuePrompt");
			this.popupEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("popupEdit.Properties.NullValuePromptShowForEmptyValue")));
			this.popupEdit.Properties.PopupControl = this.popupContainer;
			this.popupEdit.Properties.PopupFormSize = new System.Drawing.Size(770, 0);
			this.popupEdit.Properties.ShowPopupOkButton = true;
			this.popupEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.popupEdit.Properties.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.popupEdit_Properties_CloseUp);
			this.popupEdit.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.popupEdit_Properties_ButtonClick);
			this.popupEdit.TabStop = false;
			this.popupEdit.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.popupEdit_QueryResultValue);
			this.popupEdit.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.PopupEditQueryPopUp);
			this.popupEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.PopupEditOnEditValueChanging);
			// 
			// popupContainer
			// 
			resources.ApplyResources(this.popupContainer, "popupContainer");
			this.popupContainer.Controls.Add(this.gridControl);
			this.popupContainer.Name = "popupContainer";
			// 
			// gridControl
			// 
			resources.ApplyResources(this.gridControl, "gridControl");
			this.gridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControl.EmbeddedNavigator.AccessibleDescription");
			this.gridControl.EmbeddedNavigator.AccessibleName = resources.GetString("gridControl.EmbeddedNavigator.AccessibleName");
			this.gridControl.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridControl.EmbeddedNavigator.AllowHtmlTextInToolTip")));
			this.gridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl.EmbeddedNavigator.Anchor")));
			this.gridControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl.EmbeddedNavigator.BackgroundImage")));
			this.gridControl.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridControl.EmbeddedNavigator.BackgroundImageLayout")));
			this.gridControl.EmbeddedNavigator.Buttons.Append.Hint = resources.GetString("gridControl.EmbeddedNavigator.Buttons.Append.Hint");
			this.gridControl.EmbeddedNavigator.Buttons.Append.Visible = false;
			this.gridControl.EmbeddedNavigator.Buttons.CancelEdit.Hint = resources.GetString("gridControl.EmbeddedNavigator.Buttons.CancelEdit.Hint");
			this.gridControl.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
			this.gridControl.EmbeddedNavigator.Buttons.Edit.Hint = resources.GetString("gridControl.EmbeddedNavigator.Buttons.Edit.Hint");
			this.gridControl.EmbeddedNavigator.Buttons.Edit.Visible = false;
			this.gridControl.EmbeddedNavigator.Buttons.EndEdit.Hint = resources.GetString("gridControl.EmbeddedNavigator.Buttons.EndEdit.Hint");
			this.gridControl.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
			this.gridControl.EmbeddedNavigator.Buttons.Remove.Hint = resources.GetString("gridControl.EmbeddedNavigator.Buttons.Remove.Hint");
			this.gridControl.EmbeddedNavigator.Buttons.Remove.Visible = false;
			this.gridControl.EmbeddedNavigator.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.gridControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl.EmbeddedNavigator.ImeMode")));
			this.gridControl.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("gridControl.EmbeddedNavigator.MaximumSize")));
			this.gridControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControl.EmbeddedNavigator.TextLocation")));
			this.gridControl.EmbeddedNavigator.ToolTip = resources.GetString("gridControl.EmbeddedNavigator.ToolTip");
			this.gridControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControl.EmbeddedNavigator.ToolTipIconType")));
			this.gridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl.EmbeddedNavigator.ToolTipTitle");
			this.gridControl.MainView = this.gridView;
			this.gridControl.Name = "gridControl";
			this.gridControl.UseEmbeddedNavigator = true;
			this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView});
			// 
			// gridView
			// 
			this.gridView.ActiveFilterEnabled = false;
			resources.ApplyResources(this.gridView, "gridView");
			this.gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gridView.GridControl = this.gridControl;
			this.gridView.Name = "gridView";
			this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridView.OptionsBehavior.AutoPopulateColumns = false;
			this.gridView.OptionsCustomization.AllowQuickHideColumns = false;
			this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView.OptionsSelection.MultiSelect = true;
			this.gridView.OptionsView.ColumnAutoWidth = false;
			this.gridView.OptionsView.ShowGroupPanel = false;
			this.gridView.PaintStyleName = "Flat";
			this.gridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridView_KeyDown);
			this.gridView.DoubleClick += new System.EventHandler(this.GridViewOnDoubleClick);
			// 
			// FieldEditSelectObjectRelatedCheckedListBox
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.contentPanel);
			this.Name = "FieldEditSelectObjectRelatedCheckedListBox";
			((System.ComponentModel.ISupportInitialize)(this.qxQuerySource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contentPanel)).EndInit();
			this.contentPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.listBox)).EndInit();
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.popupEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupContainer)).EndInit();
			this.popupContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}


//Конец namespace
}
