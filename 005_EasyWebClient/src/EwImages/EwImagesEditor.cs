/*
 * Edits the image gallery of one server-side parent object. A WPF image list sits inside a Windows
 * Forms control, with toolbar and context-menu commands to add, replace, download, delete,
 * reorder, rotate and flip images. Most changes go to the images service first and are followed by
 * LoadData, which refetches the whole list. Reordering works through move buttons or by dragging
 * inside the list, and files dragged in from the file system are uploaded at the drop position.
 * Uploads and downloads run behind progress dialogs whose cancel events only set a flag that the
 * loops poll. SetViewParentObject must be called before anything loads, because LoadData does
 * nothing while the parent object id is blank.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Forms;
using DevExpress.XtraBars;
using EasyWeb.Client.Dialogs;
using EasyWeb.Client.Tools.ProgressInfo;
using EasyWeb.Interfaces;
using EasyWeb.Shared.EwImages;
using Tortadex.Application;
using Tortadex.CentaurClient;
using Zenrilin.IO;
using Zenrilin.Utils;
using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.DevExpress;
using Orientation = System.Windows.Controls.Orientation;
using Point = System.Windows.Point;
using Size = System.Windows.Size;
using Image = System.Drawing.Image;
using Control = System.Windows.Forms.Control;
using ListBox = System.Windows.Controls.ListBox;
using DragEventArgs = System.Windows.DragEventArgs;
using DragDropEffects = System.Windows.DragDropEffects;
using DataFormats = System.Windows.DataFormats;
using QueryContinueDragEventArgs = System.Windows.QueryContinueDragEventArgs;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;

namespace EasyWeb.Client.EwImages
{
	/// <summary>
	/// Holds no image data of its own beyond the list control; the state fields below track the
	/// current mouse gesture, cancellation requests and whether the current parent has been loaded.
	/// </summary>
	public class EwImagesEditor : RefsUserControl
	{
		/// <summary>
		/// Only its Identifier is overwritten by SetViewParentObject; the instance stays the same,
		/// so every service call receives this one object.
		/// </summary>
		private readonly EwObjectIdentifier _ParentObject = new EwObjectIdentifier();
		private bool _MultiLang;
		private string _Lang = String.Empty;
		/// <summary>
		/// Orientation of the list's WrapPanel as last seen by GetNearestItem; it is passed to
		/// AdornerDelimiter and IsInFirstHalf with each drag update.
		/// </summary>
		private Orientation _PanelOrientation = Orientation.Vertical;
		/// <summary>
		/// Item under the left-button press and the press point in list coordinates. It is set on
		/// press and cleared on release or after DoDragDrop returns, so it stays set for the whole
		/// of a drag that began inside this list. The drag handlers use its presence to tell such a
		/// drag from files coming from outside.
		/// </summary>
		private KeyValuePair<EwImagesItem, Point>? _Hi = null;
		/// <summary>
		/// Set when a press lands on an item that already belongs to a multi-item selection; that
		/// press is swallowed so the selection survives for dragging, and the release handler
		/// applies the click instead.
		/// </summary>
		private bool _SelectedItemLeftClicked;
		/// <summary>
		/// Set from the progress dialogs' cancel events and polled between files and between
		/// 8192-byte chunks; each upload or replace resets it before it starts.
		/// </summary>
		private bool _UploadCanceled;
		/// <summary>
		/// Download counterpart of _UploadCanceled, also set by a Cancel or SkipAll answer in the
		/// file-exists dialog.
		/// </summary>
		private bool _DownloadCanceled;
		/// <summary>
		/// False until LoadData has run for the current parent; SetViewActive uses it so a parent
		/// is fetched once rather than on every activation.
		/// </summary>
		private bool _Loaded;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Integration.ElementHost imagesList;
		private EwImagesList ewImagesList;
		private DevExpress.XtraBars.PopupMenu popupMenu;
		private DevExpress.XtraBars.BarButtonItem btn_AddImage;
		private Zenrilin.Windows.Forms.DevExpress.BarManager barManager;
		private DevExpress.XtraBars.Bar barTopButtons;
		private DevExpress.XtraBars.StandaloneBarDockControl topBarDock;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private ModuleIndex moduleIndex;
		private DevExpress.XtraBars.BarButtonItem btn_Delete;
		private DevExpress.XtraBars.BarButtonItem btn_MoveMinus;
		private DevExpress.XtraBars.BarButtonItem btn_MovePlus;
		private DevExpress.XtraBars.BarButtonItem btn_MoveToBegin;
		private DevExpress.XtraBars.BarButtonItem btn_MoveToEnd;
		private DevExpress.XtraBars.BarButtonItem btn_Rotate90;
		private DevExpress.XtraBars.BarButtonItem btn_Rotate270;
		private DevExpress.XtraBars.BarSubItem submenu_Transform;
		private DevExpress.XtraBars.BarButtonItem btn_Rotate180;
		private DevExpress.XtraBars.BarButtonItem btn_FlipHorizontal;
		private DevExpress.XtraBars.BarButtonItem btn_FlipVertical;
		private DevExpress.XtraBars.BarButtonItem btn_EditTexts;
		private DevExpress.XtraBars.BarButtonItem btn_ImageFullSizePreview;
		private DevExpress.XtraBars.BarSubItem smenu_ModifyFromTopBar;
		private DevExpress.XtraBars.BarButtonItem btn_ReloadImages;
		private DevExpress.XtraBars.BarButtonItem btn_DownImage;
		private DevExpress.XtraBars.BarButtonItem btn_ForceReloadImages;
		private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
		private Zenrilin.Windows.Forms.LocalizableString Lang_FilePrepare;
		private Zenrilin.Windows.Forms.LocalizableString Exception_FileNotExists;
		private Zenrilin.Windows.Forms.LocalizableString Lang_UploadProgress;
		private Zenrilin.Windows.Forms.LocalizableString Lang_UploadErrror;
		private Zenrilin.Windows.Forms.LocalizableString Exception_UploadError_UploadNotStarted;
		private Zenrilin.Windows.Forms.LocalizableString Exception_UploadError_Cleared;
		private Zenrilin.Windows.Forms.LocalizableString Exception_UploadError_NotCleared;
		private Zenrilin.Windows.Forms.LocalizableString Lang_NoImage;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Info;
		private Zenrilin.Windows.Forms.LocalizableString Lang_DownloadMessage;
		private Zenrilin.Windows.Forms.LocalizableString Lang_DefaultImageName;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Gallery;
		private Zenrilin.Windows.Forms.LocalizableString Exception_DirNotExists;
		private Zenrilin.Windows.Forms.LocalizableString Lang_FileExists;
		private Zenrilin.Windows.Forms.LocalizableString Lang_FileExisisAction;
		private Zenrilin.Windows.Forms.LocalizableString Exception_ImageFormatNotSupported;
		private DevExpress.XtraBars.BarButtonItem but_AddImageMaxRes;
		private DevExpress.XtraBars.PopupMenu popupMenuAddImage;
		private DevExpress.XtraBars.BarButtonItem btn_ReplaceImage;
		private DevExpress.XtraBars.BarButtonItem btn_ReplaceImageMaxRes;
		private DevExpress.XtraBars.PopupMenu popupMenuReplaceImage;

		/// <summary>
		/// Lang and MultiLang are only passed on to the image properties dialog.
		/// </summary>
		[Browsable(false)]
		public string Lang
		{
			get { return _Lang; }
			set { _Lang = value; }
		}

		[Browsable(false)]
		public bool MultiLang
		{
			get { return _MultiLang; }
			set { _MultiLang = value; }
		}

		/// <summary>
		/// The list's events are wired once here. The Preview mouse events run before the ListBox's
		/// own selection handling, which lets the press and release handlers keep a multi-selection
		/// intact for dragging.
		/// </summary>
		public EwImagesEditor()
		{
			InitializeComponent();

			ewImagesList.SelectionChanged += ewImagesList1_SelectionChanged;
			ewImagesList.MouseDoubleClick += ewImagesList_MouseDoubleClick;
			ewImagesList.PreviewKeyDown += ewImagesList_PreviewKeyDown;

			ewImagesList.AllowDrop = true;
			ewImagesList.PreviewMouseLeftButtonDown += EwImagesListOnPreviewMouseLeftButtonDown;
			ewImagesList.PreviewMouseLeftButtonUp += EwImagesListOnPreviewMouseLeftButtonUp;
			ewImagesList.MouseMove += EwImagesListOnMouseMove;
			ewImagesList.DragEnter += EwImagesListOnDragEnter;
			ewImagesList.DragOver += EwImagesListOnDragOver;
			ewImagesList.Drop += EwImagesListOnDrop;
			ewImagesList.DragLeave += EwImagesListOnDragLeave;
			ewImagesList.PreviewQueryContinueDrag += EwImagesListOnPreviewQueryContinueDrag;

			// Outside design mode the add button shows its drop-down, which holds the
			// maximum-resolution entry, only when the current user has the big-upload permission;
			// otherwise it becomes a plain button.
			if (!TortadexApplication.DesignMode)
				btn_AddImage.ButtonStyle = CentaurProvider.Instance.CheckPermTemplate("ew_system:big_image_upload")
					? BarButtonStyle.DropDown
					: BarButtonStyle.Default;
		}

		#region Drag&Drop

		private void EwImagesListOnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			HandlePreviewMouseButtonDown(sender, e);
		}

		/// <summary>
		/// Finds the image item under the press by walking up to the ListBoxItem and back down to
		/// its EwImagesItem, so a press on any part of the item counts. The control also takes
		/// keyboard focus.
		/// </summary>
		private void HandlePreviewMouseButtonDown(object sender, MouseButtonEventArgs e)
		{
			EwImagesList list = (EwImagesList)sender;
			EwImagesItem selectedItem = EwImagesHelper.FindChild<EwImagesItem>(
				EwImagesHelper.FindAncestor<ListBoxItem>((DependencyObject)e.OriginalSource));

			if (selectedItem != null)
			{
				_Hi = new KeyValuePair<EwImagesItem, Point>(selectedItem, e.GetPosition(list));

				if (!Focused)
					Focus();

				// Marking the event handled stops the ListBox from reducing a multi-selection to
				// the clicked item, so several images can be dragged together; if no drag follows,
				// the release handler finishes the click.
				if (list.GetSelection().Count > 1 && list.GetSelection().Contains(selectedItem))
				{
					e.Handled = true;
					_SelectedItemLeftClicked = true;
				}
			}
		}

		/// <summary>
		/// Completes a click the press handler held back. With no modifier only the clicked item
		/// stays selected, with Ctrl the clicked item is removed from the selection, and other
		/// modifier combinations leave the selection as it is.
		/// </summary>
		private void EwImagesListOnPreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			if (_SelectedItemLeftClicked)
			{
				EwImagesList list = (EwImagesList)sender;
				EwImagesItem selectedItem = EwImagesHelper.FindChild<EwImagesItem>(
					EwImagesHelper.FindAncestor<ListBoxItem>((DependencyObject)e.OriginalSource));

				if (selectedItem != null)
				{
					if (Keyboard.Modifiers == System.Windows.Input.ModifierKeys.None)
						EwImagesHelper.UnselectAllExcept(list.ImagesList, selectedItem);
					else if (Keyboard.Modifiers == System.Windows.Input.ModifierKeys.Control)
						EwImagesHelper.Unselect(list.ImagesList, selectedItem);
				}
			}

			// Reset on every release so the next press starts from a clean state.
			_SelectedItemLeftClicked = false;
			_Hi = null;
		}

		private void EwImagesListOnMouseMove(object sender, MouseEventArgs e)
		{
			EwImagesList list = (EwImagesList)sender;

			// Initiate dragging if the mouse has moved beyond DragDistance relative to the
			// MouseLeftButtonDown position recorded in Hi

			if (e.LeftButton == MouseButtonState.Pressed && _Hi.HasValue)
			{
				// A drag starts once the pointer, with the left button still down, leaves a small
				// rectangle around the press point built from the system minimum drag distances.
				// The point stored in _Hi is in list coordinates, matching e.GetPosition(list).
				Point origin = _Hi.Value.Value;

				Size minimalDistance = new Size(
					SystemParameters.MinimumVerticalDragDistance,
					SystemParameters.MinimumVerticalDragDistance);

				Rect minimalDistanceRect = new Rect(
					new Point(origin.X - (SystemParameters.MinimumHorizontalDragDistance / 2),
						origin.Y - (SystemParameters.MinimumVerticalDragDistance / 2)),
					minimalDistance);

				Point currentPosition = e.GetPosition(list);

				if (!minimalDistanceRect.Contains(currentPosition))
				{
					// The drag payload is just the boolean true; the drop and leave handlers tell
					// an internal reorder from a file drop by whether bool data is present.
					// DoDragDrop blocks until the drop ends, so _Hi is cleared only afterwards.
					System.Windows.DragDrop.DoDragDrop(list, true, DragDropEffects.All);
					_Hi = null;
				}

				// Handled whenever a press is being tracked, even below the threshold, so the list
				// does not also react to the move.
				e.Handled = true;
			}
		}

		/// <summary>
		/// Accepts an internal drag or a file drop whose file list passes Utils.InAllowedFileTypes.
		/// It shows the insertion marker at the nearest item and reports Move; when no target is
		/// found the effect is None and no marker is drawn.
		/// </summary>
		private void EwImagesListOnDragEnter(object sender, DragEventArgs e)
		{
			if (_Hi.HasValue || (e.Data.GetDataPresent(DataFormats.FileDrop) && 
			                     Utils.InAllowedFileTypes((string[])e.Data.GetData(DataFormats.FileDrop))))
			{
				e.Handled = true;
				var list = (EwImagesList)sender;

				ListBox aListBox;
				ListBoxItem aListBoxItem;
				Point? aPoint;


				if (GetNearestItem(sender, e, out aListBox, out aListBoxItem, out aPoint))
				{
					AdornerDelimiter.Update(new AdornerInfo(aListBox, aListBoxItem, _PanelOrientation, aPoint));
					e.Effects = DragDropEffects.Move;
				}
				else
				{
					e.Effects = DragDropEffects.None;
					return;
				}
				
				AdornerDelimiter.Update(new AdornerInfo(list.ImagesList, aListBoxItem, _PanelOrientation, aPoint));
			}
		}

		/// <summary>
		/// Escape aborts the drag, so the held-back click state is dropped and the insertion marker
		/// is hidden.
		/// </summary>
		private void EwImagesListOnPreviewQueryContinueDrag(object sender, QueryContinueDragEventArgs e)
		{
			if (e.EscapePressed)
			{
				_SelectedItemLeftClicked = false;
				AdornerDelimiter.Hide();
			}
		}

		/// <summary>
		/// Runs repeatedly during a drag. The effect ends as None unless GetNearestItem finds a
		/// target that accepts the files or would actually change the order; without such a target
		/// the marker is hidden.
		/// </summary>
		private void EwImagesListOnDragOver(object sender, DragEventArgs e)
		{
			e.Handled = true;

			if (_Hi.HasValue || (e.Data.GetDataPresent(DataFormats.FileDrop) &&
			                     Utils.InAllowedFileTypes((string[])e.Data.GetData(DataFormats.FileDrop))))
			{
				ListBox aListBox;
				ListBoxItem aListBoxItem;
				Point? aPoint;

				if (GetNearestItem(sender, e, out aListBox, out aListBoxItem, out aPoint))
				{
					e.Effects = DragDropEffects.Move;
					AdornerDelimiter.Update(new AdornerInfo(aListBox, aListBoxItem, _PanelOrientation, aPoint));
					return;
				}

				AdornerDelimiter.Hide();
			}
			e.Effects = DragDropEffects.None;
		}

		/// <summary>
		/// Resolves the drop target for a drag position. It returns false when the list has no
		/// WrapPanel, with the orientation falling back to Horizontal, or when an internal drag
		/// would leave the order unchanged. It returns true with a null item for an empty list.
		/// aPoint is the cursor position inside the target item, or that item's bottom-right corner
		/// when the cursor is over empty space. It also refreshes _PanelOrientation.
		/// </summary>
		private bool GetNearestItem(object aSender, DragEventArgs e, out ListBox aListBox, out ListBoxItem aListBoxItem,
			out Point? aPoint)
		{
			EwImagesList list = (EwImagesList)aSender;
			aListBox = list.ImagesList;

			WrapPanel panel = EwImagesHelper.FindChild<WrapPanel>(list);
			if (panel != null)
				_PanelOrientation = panel.Orientation;
			else
			{
				_PanelOrientation = Orientation.Horizontal;
				aListBoxItem = null;
				aPoint = null;
				return false;
			}

			if (aListBox.Items.Count == 0)
			{
				aPoint = null;
				aListBoxItem = null;
				return true;
			}

			aListBoxItem = EwImagesHelper.FindAncestor<ListBoxItem>((DependencyObject) e.OriginalSource);
			bool inImage = aListBoxItem != null;
			aPoint = null;

			//Do not know why (maybe it has been fixed in .NET4?), but if cursor is above ScrollViewer,
			//then we need this workaround
			if (aListBoxItem == null && e.OriginalSource is ScrollViewer)
			{
				// With the cursor over empty scroll area, find the row it is in. Item extents
				// along the orientation are summed; when the total reaches the panel's extent,
				// that item is taken as the last of its row and the cursor's cross-axis coordinate
				// is checked against it. Example: a horizontal panel 300 wide with items 100 wide;
				// the third item closes the first row, and if the cursor's Y lies between that
				// item's top and bottom, the third item is chosen.
				Point currentPoint = e.GetPosition(panel);
				Size panelSize = panel.DesiredSize;
				double sumSize = 0;
				foreach (ListBoxItem item in panel.Children.OfType<ListBoxItem>())
				{
					var location = item.TranslatePoint(new Point(0, 0), panel);
					var itemSize = _PanelOrientation == Orientation.Horizontal ? item.DesiredSize.Width : item.DesiredSize.Height;
					sumSize += itemSize;
					if (sumSize >= (_PanelOrientation == Orientation.Horizontal ? panelSize.Width : panelSize.Height))
					{
						var currentLocation = _PanelOrientation == Orientation.Horizontal ? currentPoint.Y : currentPoint.X;
						var itemStart = _PanelOrientation == Orientation.Horizontal ? location.Y : location.X;
						var itemEnd = _PanelOrientation == Orientation.Horizontal ? location.Y + item.DesiredSize.Height : location.X + item.DesiredSize.Width;
						if (currentLocation >= itemStart && currentLocation <= itemEnd)
						{
							aListBoxItem = item;
							break;
						}
						// Start measuring the next row.
						sumSize = 0;
					}
				}

				if (aListBoxItem == null)
				{
					// Covers a cursor past all rows, or on a last row that never fills the panel;
					// in both cases the last item is the target.
					aListBoxItem = (ListBoxItem)panel.Children[panel.Children.Count - 1];
				}
			}

			if (aListBoxItem != null)
			{
				// Over an item the real position inside it is used; over empty space the item's
				// bottom-right corner is used.
				aPoint = inImage ? e.GetPosition(aListBoxItem) : new Point(aListBoxItem.DesiredSize.Width, aListBoxItem.DesiredSize.Height);
				// For an internal drag, compute the index the drop would use, before the item when
				// the point is in its first half and after it otherwise, and reject the target if
				// moving the selection there would reproduce the current order.
				if (_Hi.HasValue)
				{
					var selectedItem = EwImagesHelper.FindChild<EwImagesItem>(aListBoxItem);
					var newPos = EwImagesHelper.IsInFirstHalf(selectedItem, aPoint, _PanelOrientation) ? selectedItem.Position : selectedItem.Position + 1;
					
					List<int> origPosition = aListBox.Items.OfType<EwImagesItem>().Select(it => it.Position).ToList();
					IOrderedEnumerable<int> selectedPos = aListBox.SelectedItems.OfType<EwImagesItem>().Select(it => it.Position).OrderBy(it => it);
					if (EvaluatePrediction(origPosition, selectedPos, newPos))
						return false;
				}
			}

			return aListBoxItem != null;
		}

		/// <summary>
		/// Predicts the reorder: unselected positions below newPos, then the selected positions in
		/// ascending order, then the remaining unselected ones. It returns whether that sequence
		/// equals the current order, meaning the move would change nothing. Example: orig 0,1,2,3
		/// with 1 selected; newPos 1 or 2 gives 0,1,2,3 (true, drop refused), while newPos 3 gives
		/// 0,2,1,3 (false, drop allowed).
		/// </summary>
		private bool EvaluatePrediction(IEnumerable<int> orig, IEnumerable<int> selected, int newPos)
		{
			var notSelected = orig.Except(selected);
			var less = notSelected.Where(it => it < newPos);
			var more = notSelected.Except(less);
			
			return less.Concat(selected).Concat(more).SequenceEqual(orig);
		}

		/// <summary>
		/// Checks the payload like the drop handler: with neither the internal bool marker nor
		/// acceptable files the effect is None. An internal drag leaving over its own source item
		/// keeps None; otherwise the effect is Move and the insertion marker is hidden so it does
		/// not linger.
		/// </summary>
		private void EwImagesListOnDragLeave(object sender, DragEventArgs e)
		{
			// Verify that this is a valid drop
			if ((e.Data.GetData(typeof(bool)) == null) &&
			    ((e.Data.GetData(DataFormats.FileDrop) == null) ||
			     !Utils.InAllowedFileTypes((string[])e.Data.GetData(DataFormats.FileDrop))))
			{
				e.Effects = DragDropEffects.None;
				e.Handled = true;
				return;
			}


			if (_Hi.HasValue)
			{
				var currentItem = EwImagesHelper.FindAncestor<EwImagesItem>((DependencyObject) e.OriginalSource);
				if (currentItem != null)
				{
					// Verify that this is not the source
					// and the position changed
					if (currentItem.Position == _Hi.Value.Key.Position)
					{
						e.Effects = DragDropEffects.None;
						return;
					}
				}
			}

			e.Effects = DragDropEffects.Move;
			e.Handled = true;
			AdornerDelimiter.Hide();
		}

		/// <summary>
		/// Finishes a drag. Dropped files are uploaded starting at the computed index, with Ctrl
		/// choosing the larger size limit, and the list is then refetched. An internal drag moves
		/// the selection to that index and saves the whole order. The index is before or after the
		/// target item depending on which half the point falls in, or the item count when no target
		/// item was found, as on an empty list.
		/// </summary>
		private void EwImagesListOnDrop(object sender, DragEventArgs e)
		{
			// Verify that this is a valid drop
			object dataString = null;
			bool validDrop = true;
			if (e.Data.GetData(typeof(bool)) == null)
			{
				dataString = e.Data.GetData(DataFormats.FileDrop);
				validDrop = (dataString != null) && Utils.InAllowedFileTypes((string[])dataString);
			}

			if (validDrop)
			{
				EwImagesItem targetItem = null;

				ListBox aListBox;
				ListBoxItem aListBoxItem;
				Point? aPoint;
				if (GetNearestItem(sender, e, out aListBox, out aListBoxItem, out aPoint))
				{
					e.Effects = DragDropEffects.Move;
					targetItem = EwImagesHelper.FindChild<EwImagesItem>(aListBoxItem);
				}

				int newPos = targetItem != null
					? (EwImagesHelper.IsInFirstHalf(aListBoxItem, aPoint, _PanelOrientation) ? targetItem.Position : targetItem.Position + 1)
					: aListBox.Items.Count;

				if (dataString != null)
				{
					var images = (string[])dataString;
					AddImagesToServer(images, e.KeyStates.HasFlag(DragDropKeyStates.ControlKey), newPos);
					LoadData();
				}
				else
				{
					EwImagesHelper.MoveSelectionToPosition(aListBox, newPos);
					SavePositions();
				}
			}

			// Reset the drop effect as to not render a strange mouse icon
			e.Effects = DragDropEffects.None;
			_SelectedItemLeftClicked = false;
			AdornerDelimiter.Hide();
		}

		#endregion

		/// <summary>
		/// F4 opens the properties dialog when exactly one image is selected.
		/// </summary>
		private void ewImagesList_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			switch (e.Key)
			{
				case Key.F4:
					ExecuteImageDetails();
					e.Handled = true;
					break;
			}
		}

		/// <summary>
		/// Ctrl+double-click previews the selected image at full size, in the in-app viewer when
		/// Shift is also held; a plain double-click opens its properties.
		/// </summary>
		private void ewImagesList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			bool shift = Control.ModifierKeys.HasFlag(Keys.Shift);
			if (Control.ModifierKeys.HasFlag(Keys.Control))
			{
				ExecuteImageFullSizePreview(shift);
				e.Handled = true;
			}
			else
				ExecuteImageDetails();
		}

		/// <summary>
		/// Does nothing unless exactly one image is selected.
		/// </summary>
		private void ExecuteImageDetails()
		{
			List<EwImagesItem> selection = ewImagesList.GetSelection();
			if (selection != null && selection.Count == 1)
				DialogEwImageProperties.Execute(selection[0], Lang, MultiLang);
		}

		/// <summary>
		/// With Shift the viewer also receives every image of the list. Without it, the
		/// original-size preview URL goes to Process.Start, which opens it with the system's
		/// default handler.
		/// </summary>
		private void ExecuteImageFullSizePreview(bool shift)
		{
			var images = ewImagesList.GetImages();
			List<EwImagesItem> selection = ewImagesList.GetSelection();
			if (selection != null && selection.Count == 1)
			{
				if (shift)
					DialogEwImageFullSizeViewEx.Execute(selection[0], images);
				else
					Process.Start(HtmlBrowseHelper.GetImagePreviewUrl(selection[0].EwSysImageData.Id, EwImageSizeType.Original));
			}
		}

		/// <summary>
		/// Keeps button enablement in step with each selection change.
		/// </summary>
		void ewImagesList1_SelectionChanged()
		{
			RefreshActions();
		}

		/// <summary>
		/// Uploads local image files in two phases. First every file is prepared under a progress
		/// dialog: the size limit is the larger one when maxSizeAllowed is set, and each file gets
		/// a preview image plus a stream to send. Then each prepared file is created on the server
		/// and streamed in chunks. aPosition, when given, is the list index of the first new image
		/// and is advanced per file, so a dropped batch lands in consecutive slots. A missing file
		/// throws before any upload starts.
		/// </summary>
		private void AddImagesToServer(string[] aImageFiles, bool maxSizeAllowed = false, int? aPosition = null)
		{
			_UploadCanceled = false;

			var files = new List<UploadProgressFileInfo>();

			try
			{
				using (IProgressInfo progressInfo = ProgressInfoHelper.CreateProgressInfo())
				{
					progressInfo.OnUserCancelAction += uploadForm_OnUploadUserCanceled;
					progressInfo.Init(Lang_FilePrepare);
					progressInfo.SetActionInfo(string.Empty, aImageFiles.Length);
					progressInfo.Position = 1;

					int nextPosition = 0;
					foreach (var fileName in aImageFiles)
					{
						// Only the extension picks the path: png keeps its format, and every other
						// extension goes through EXIF rotation normalisation and is re-encoded as
						// JPEG.
						string ext = Path.GetExtension(fileName).NotNull().Trim('.').ToLower();

						// The first file sets the counter to 1, matching the initial Position.
						progressInfo.Position = ++nextPosition;

						FileInfo fInfo = new FileInfo(fileName);
						// Aborts the whole batch; entries prepared so far are still disposed by
						// the outer finally.
						if (!fInfo.Exists)
							throw new Exception(string.Format(Exception_FileNotExists, fileName));

						Image image = null;
						try
						{
							Stream imageData;
							Image resized;
							string tempFile = null;
							if (ext == "png")
							{
								imageData = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);

								image = ImageUtils.LoadImage(imageData);
								var maxSize = maxSizeAllowed ? Constants.OriginalImageSizeMaximum : Constants.OriginalImageSizeMantinel;
								// A PNG within the limit is sent byte for byte from the original
								// file; only an oversized one is scaled down and rewritten as PNG
								// into a temp file.
								if ((image.Width > maxSize.Width) || (image.Height > maxSize.Height))
								{
									resized = ImageUtils.ResizeImage(image, maxSize, SizeImageRecalcType.SizeClipping, false);
									imageData.Dispose();
									tempFile = Path.GetTempFileName();
									imageData = new FileStream(tempFile, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
									ImageUtils.SaveImageAsPngToStream(resized, imageData, 100, false);
									imageData.Position = 0;
								}
								else
								{
									imageData.Position = 0;
									// LoadImage has read the stream, so it is rewound before
									// upload; the resized copy here only serves as a 200 by 200
									// preview.
									resized = ImageUtils.ResizeImage(image, new System.Drawing.Size(200, 200), SizeImageRecalcType.SizeClipping, true);
								}
							}
							else
							{
								using (MemoryStream normalizedData = new MemoryStream())
								{
									using (FileStream tempData = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
									{
										// allow auto-rotate images from digital cameras by exif-tag
										ImageUtils.JpegRotationNormalizeFromExif(tempData, normalizedData);
										normalizedData.Position = 0;
										image = ImageUtils.LoadImage(normalizedData);
									}
								}
								// Non-PNG input is always resized against the limit and written to
								// a new temp file, so the original bytes are never sent.
								var maxSize = maxSizeAllowed ? Constants.OriginalImageSizeMaximum : Constants.OriginalImageSizeMantinel;
								resized = ImageUtils.ResizeImage(image, maxSize, SizeImageRecalcType.SizeClipping, true);

								tempFile = Path.GetTempFileName();
								imageData = new FileStream(tempFile, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
								ImageUtils.SaveImageAsJpegToStream(resized, imageData, 100, false);
								imageData.Position = 0;
							}

							// Size is the length of the stream that will actually be sent, cast to
							// int; the resized image is kept for the progress preview.
							UploadProgressFileInfo file = new UploadProgressFileInfo { FileName = fInfo.FullName, Size = (int)imageData.Length, Image = resized, ImageData = imageData, TempFileName = tempFile};
							files.Add(file);
							
							// Cancelling during preparation stops after the current file, and the
							// check that follows this loop then skips the upload phase entirely.
							if (_UploadCanceled)
							{
								break;
							}
						}
						finally
						{
							// Only the decoded source is freed here; the resized image and the
							// stream belong to the prepared entry.
							if (image != null)
								image.Dispose();
						}
					}
				}
				if (!_UploadCanceled)
				{

					EwImagesService service = EwImagesHelper.CreateImagesService();

					IDictionary<Guid, KeyValuePair<string, bool>> createdUploadErrors = new Dictionary<Guid, KeyValuePair<string, bool>>();
					List<string> errors = new List<string>();

					using (IProgressInfo progressInfo = ProgressInfoHelper.CreateProgressInfoUpload())
					{
						progressInfo.OnUserCancelAction += uploadForm_OnUploadUserCanceled;
						// Each prepared file becomes one action in the upload progress dialog.
						progressInfo.SetMultiActions(files.Cast<ProgressInfoItem>().ToArray());
						progressInfo.Init(Lang_UploadProgress);


						foreach (var file in files)
						{
							progressInfo.SetImagePreview(file.Image);
							Stream imageData = file.ImageData;

							string name = Path.GetFileNameWithoutExtension(file.FileName);
							Guid imageGuid = Guid.Empty;
							try
							{
								// The image record is created first to obtain its id; every chunk
								// is then sent against that id with its byte offset.
								imageGuid = service.CreateImage(_ParentObject, name);

								int bufferSize = 8192;
								int position = 0;
								byte[] buffer = new byte[bufferSize];

								do
								{
									// Reads up to 8192 bytes; a short read is copied into an array
									// of exact length so leftover buffer bytes are not sent.
									// lastRecord turns true once the stream is used up. Example:
									// 20000 bytes go as 8192 at 0, 8192 at 8192, then 3616 at
									// 16384 marked last; a 16384-byte file marks its second full
									// chunk as last and stops there.
									int readed = imageData.Read(buffer, 0, bufferSize);
									byte[] data = buffer;
									if (readed < bufferSize)
									{
										data = new byte[readed];
										Array.Copy(buffer, 0, data, 0, readed);
									}
									bool lastRecord = imageData.Length == imageData.Position;
									service.UploadImage(imageGuid, position, data, lastRecord, aPosition);
									position += readed;

									progressInfo.Position = position;

								} while (!_UploadCanceled && (imageData.Length > imageData.Position));

								// The next file goes into the following slot.
								if (aPosition != null)
									aPosition++;
								// A cancelled upload deletes the image being sent and stops;
								// images already finished stay on the server.
								if (_UploadCanceled)
								{
									service.DeleteImages(_ParentObject, new Guid[] { imageGuid });
									break;
								}
								progressInfo.NextAction();
							}
							catch
							{
								// On failure after the record was created, it tries to delete the
								// record and remembers whether that worked, so the message can say
								// which files were cleaned up; a failure before creation counts as
								// not started.
								if (imageGuid != Guid.Empty)
								{
									bool removedSuccessfully = true;
									try
									{
										service.DeleteImages(_ParentObject, new[] {imageGuid});
									}
									catch
									{
										removedSuccessfully = false;
									}
									createdUploadErrors.Add(imageGuid, new KeyValuePair<string, bool>(file.FileName, removedSuccessfully));
								}
								else
									errors.Add(file.FileName);
							}
						}
					}

					// One message lists the three outcomes under separate texts, each file name on
					// its own " - " line.
					if ((createdUploadErrors.Any()) || (errors.Any()))
					{
						StringBuilder errMsg = new StringBuilder();
						errMsg.AppendLine(Lang_UploadErrror);
						string prefix = Environment.NewLine + " - ";

						if (errors.Any())
						{
							errMsg.AppendLine(string.Format(Exception_UploadError_UploadNotStarted, prefix, string.Join(prefix, errors.ToArray())));
						}

						string[] fNames = createdUploadErrors.Where(nui => nui.Value.Value).Select(nui => nui.Value.Key).ToArray();
						if (fNames.Any())
						{
							errMsg.AppendLine(string.Format(Exception_UploadError_Cleared, prefix, string.Join(prefix, fNames)));

						}
						fNames = createdUploadErrors.Where(nui => !nui.Value.Value).Select(nui => nui.Value.Key).ToArray();
						if (fNames.Any())
						{
							errMsg.AppendLine(string.Format(Exception_UploadError_NotCleared, prefix, string.Join(prefix, fNames)));
						}

						ErrorHandlingManager.ShowMessageBox(errMsg.ToString());

					}

				}
			}
			finally
			{
				// Runs on success, cancel and exception alike, disposing every prepared entry.
				foreach (var file in files)
				{
					file.Dispose();
				}
				files.Clear();
			}
		}

		private void uploadForm_OnUploadUserCanceled()
		{
			_UploadCanceled = true;
		}

		/// <summary>
		/// Same preparation as AddImagesToServer for a single file, then the bytes are streamed
		/// through ReplaceImage into the existing image id, without a list position. Nothing is
		/// deleted on failure, and a failing file is reported as not started.
		/// </summary>
		private void ReplaceImageOnServer(string fileName, Guid imageGuid, bool maxSizeAllowed)
		{
			_UploadCanceled = false;

			var files = new List<UploadProgressFileInfo>();

			try
			{
				using (IProgressInfo progressInfo = ProgressInfoHelper.CreateProgressInfo())
				{
					progressInfo.OnUserCancelAction += uploadForm_OnUploadUserCanceled;
					progressInfo.Init(Lang_FilePrepare);
					progressInfo.SetActionInfo(string.Empty, 1);
					progressInfo.Position = 1;

					int nextPosition = 0;
					
					string ext = Path.GetExtension(fileName).NotNull().Trim('.').ToLower();

					progressInfo.Position = ++nextPosition;

					FileInfo fInfo = new FileInfo(fileName);
					if (!fInfo.Exists)
						throw new Exception(string.Format(Exception_FileNotExists, fileName));

					Image image = null;
					try
					{
						Stream imageData;
						Image resized;
						string tempFile = null;
						if (ext == "png")
						{
							imageData = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);

							image = ImageUtils.LoadImage(imageData);
							var maxSize = maxSizeAllowed ? Constants.OriginalImageSizeMaximum : Constants.OriginalImageSizeMantinel;
							if ((image.Width > maxSize.Width) || (image.Height > maxSize.Height))
							{
								resized = ImageUtils.ResizeImage(image, maxSize, SizeImageRecalcType.SizeClipping, false);
								imageData.Dispose();
								tempFile = Path.GetTempFileName();
								imageData = new FileStream(tempFile, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
								ImageUtils.SaveImageAsPngToStream(resized, imageData, 100, false);
								imageData.Position = 0;
							}
							else
							{
								imageData.Position = 0;
								resized = ImageUtils.ResizeImage(image, new System.Drawing.Size(200, 200), SizeImageRecalcType.SizeClipping, true);
							}
						}
						else
						{
							using (MemoryStream normalizedData = new MemoryStream())
							{
								using (FileStream tempData = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
								{
									// allow auto-rotate images from digital cameras by exif-tag
									ImageUtils.JpegRotationNormalizeFromExif(tempData, normalizedData);
									normalizedData.Position = 0;
									image = ImageUtils.LoadImage(normalizedData);
								}
							}
							var maxSize = maxSizeAllowed ? Constants.OriginalImageSizeMaximum : Constants.OriginalImageSizeMantinel;
							resized = ImageUtils.ResizeImage(image, maxSize, SizeImageRecalcType.SizeClipping, true);
							tempFile = Path.GetTempFileName();
							imageData = new FileStream(tempFile, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
							ImageUtils.SaveImageAsJpegToStream(resized, imageData, 100, false);
							imageData.Position = 0;
						}

						UploadProgressFileInfo file = new UploadProgressFileInfo { FileName = fInfo.FullName, Size = (int)imageData.Length, Image = resized, ImageData = imageData, TempFileName = tempFile};
						files.Add(file);
						
					}
					finally
					{
						if (image != null)
							image.Dispose();
					}
				}
				if (!_UploadCanceled)
				{

					EwImagesService service = EwImagesHelper.CreateImagesService();

					List<string> errors = new List<string>();

					using (IProgressInfo progressInfo = ProgressInfoHelper.CreateProgressInfoUpload())
					{
						progressInfo.OnUserCancelAction += uploadForm_OnUploadUserCanceled;
						progressInfo.SetMultiActions(files.Cast<ProgressInfoItem>().ToArray());
						progressInfo.Init(Lang_UploadProgress);


						foreach (var file in files)
						{
							progressInfo.SetImagePreview(file.Image);
							Stream imageData = file.ImageData;

							fileName = Path.GetFileNameWithoutExtension(file.FileName);
							try
							{
								int bufferSize = 8192;
								int position = 0;
								byte[] buffer = new byte[bufferSize];
								do
								{
									int readed = imageData.Read(buffer, 0, bufferSize);
									byte[] data = buffer;
									if (readed < bufferSize)
									{
										data = new byte[readed];
										Array.Copy(buffer, 0, data, 0, readed);
									}
									bool lastRecord = imageData.Length == imageData.Position;
									service.ReplaceImage(imageGuid, position, data, lastRecord);
									position += readed;

									progressInfo.Position = position;

								} while (!_UploadCanceled && (imageData.Length > imageData.Position));
								if (_UploadCanceled)
								{
									break;
								}
								progressInfo.NextAction();
							}
							catch
							{
								errors.Add(file.FileName);
							}
						}
					}

					if (errors.Any())
					{
						StringBuilder errMsg = new StringBuilder();
						errMsg.AppendLine(Lang_UploadErrror);
						string prefix = Environment.NewLine + " - ";

						if (errors.Any())
						{
							errMsg.AppendLine(string.Format(Exception_UploadError_UploadNotStarted, prefix, string.Join(prefix, errors.ToArray())));
						}
						ErrorHandlingManager.ShowMessageBox(errMsg.ToString());

					}

				}
			}
			finally
			{
				foreach (var file in files)
				{
					file.Dispose();
				}
				files.Clear();
			}
		}

		/// <summary>
		/// Downloads the selected images into a folder the user picks. The folder dialog also
		/// returns an optional title, prepended to each file name with an underscore, and whether
		/// to open the folder afterwards. The extension comes from the format the server reports
		/// with the first chunk, and name clashes are settled through DialogFileExists, whose "All"
		/// answers are remembered for later files.
		/// </summary>
		private void GetImagesFromServer()
		{
			List<EwImagesItem> selectedItems = ewImagesList.GetSelection();

			if (selectedItems.Count == 0)
			{
				System.Windows.Forms.MessageBox.Show(Lang_NoImage, Lang_Info, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			string selectedFolder;
			string title = "";
			bool openFolderAfterFinish;
			if (!Utils.SelectSaveFolderDialog(this, out selectedFolder, ref title, Lang_Gallery, out openFolderAfterFinish, "EwImagesEditor"))
				return;

			List<Guid> guids = new List<Guid>(selectedItems.Select(it => it.GuidImage));
			_DownloadCanceled = false;

			var files = new List<DownloadProgressEwImageFileInfo>();
			bool fileWasSaved = false;
			
			try
			{
				using (IProgressInfo progressInfo = ProgressInfoHelper.CreateProgressInfoDownload())
				{
					progressInfo.Init(Lang_DownloadMessage);
					progressInfo.OnUserCancelAction += downloadForm_OnDownloadUserCanceled;
					DirectoryInfo dir = new DirectoryInfo(selectedFolder);
					if (!dir.Exists)
					{
						throw new Exception(string.Format(Exception_DirNotExists, selectedFolder));
					}
					EwImagesService service = EwImagesHelper.CreateImagesService();

					EwSysImageFileInfo[] images = service.GetImagesFileInfo(guids.ToArray());

					// With no file info from the server the method returns early, and the folder
					// is not opened.
					if (images.Length == 0)
						return;

					progressInfo.SetActionInfo(string.Empty, guids.Count);

					title = title.Trim();

					foreach (EwSysImageFileInfo sImage in images)
					{
						// Path.GetFileName keeps only the last segment of the server's name;
						// empty, "." and ".." fall back to Lang_DefaultImageName.
						string fileName = sImage.FileName == null ? "" : Path.GetFileName(sImage.FileName.Trim()).Trim();
						if (fileName.Length==0 || fileName == "." || fileName == "..")
							fileName = Lang_DefaultImageName;
						
						string fullFileName = Path.Combine(dir.FullName, (string.IsNullOrEmpty(title) ? "" : title + "_") + fileName);
						
						var file = new DownloadProgressEwImageFileInfo { FileName = fullFileName, Size = (int)sImage.Size, Guid = sImage.Id };
						files.Add(file);
						if (_DownloadCanceled)
						{
							break;
						}
					}

					if ((files.Count > 0) && (!_DownloadCanceled))
					{
						progressInfo.SetMultiActions(files.Cast<ProgressInfoItem>().ToArray());


						Stream stream = null;
						try
						{
							progressInfo.Position = 1;

							int actionCount = files.Count;

							DialogFileExistsResult dialogResult = DialogFileExistsResult.Undefined;

							foreach (DownloadProgressEwImageFileInfo file in files)
							{
								// Stops on SkipAll or cancel; actionCount counts the files still
								// left after the current one.
								if ((dialogResult == DialogFileExistsResult.SkipAll) || (_DownloadCanceled))
									break;

								actionCount--;

								const int bufferSize = 8192;
								int position = 0;
								
								string fileName = "";
								bool downloaded = false;
								bool skip = false;
								bool sameFileName = false;
								// Pulls 8192-byte chunks at increasing offsets until the server
								// returns an empty or short chunk; the first chunk also decides
								// the file name and opens the output stream.
								while (!_DownloadCanceled && !skip)
								{
									Guid? imageFormatGuid;
									byte[] data = service.DownloadImage(out imageFormatGuid, file.Guid, position, bufferSize);
									if (data.Length == 0)
									{
										downloaded = true;
										break;
									}
									if (position == 0)
									{
										// The format id only arrives together with data, which is
										// why naming waits for the first chunk.
										var iImageFormat = new ImageFormat(imageFormatGuid.Value);
										fileName = GetImageNameByImageFormat(file.FileName, iImageFormat);
										if (File.Exists(fileName))
										{
											// After an "All" answer the stored choice is reused
											// without asking; Skip and Overwrite apply to one file
											// only, so the next clash asks again.
											switch (dialogResult)
											{
												case DialogFileExistsResult.OverwriteAll:
												case DialogFileExistsResult.RenameAutomagicAll:
													break;
												default:

													DialogFileExists formFileExists;
													formFileExists = new DialogFileExists(Lang_FileExists, true, true, actionCount > 0);
													formFileExists.TopMost = true;
													formFileExists.InitPrompt(string.Format(Lang_FileExisisAction, fileName));
													formFileExists.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
													progressInfo.AllowedControlsInMessageFilter = formFileExists.AllControls.ToList();
													formFileExists.ShowDialog((IWin32Window)progressInfo);
													dialogResult = formFileExists.Result;
													break;
												
											}

											// Cancel and Skip use continue to reach the while
											// condition: Cancel ends the loop through
											// _DownloadCanceled, Skip through skip. SkipAll sets
											// both, so nothing is deleted and the outer loop stops
											// at its next check.
											switch (dialogResult)
											{
												case DialogFileExistsResult.Cancel:
													_DownloadCanceled = true;
													continue;
												case DialogFileExistsResult.Skip:
													skip = true;
													continue;
												case DialogFileExistsResult.SkipAll:
													_DownloadCanceled = true;
													skip = true;
													continue;
												// Overwrite downloads into name.tmp first, and the
												// existing file is replaced only after the download
												// has completed.
												case DialogFileExistsResult.Overwrite:
												case DialogFileExistsResult.OverwriteAll:
													fileWasSaved = true;
													sameFileName = true;
													break;
												case DialogFileExistsResult.RenameAutomagic:
												case DialogFileExistsResult.RenameAutomagicAll:
													// Rename inserts " (n)" before the extension using
													// the index FileUtils reports, or keeps the name
													// when it reports none.
													var index = FileUtils.ResolveNextFileIndex(fileName, true);
													fileName = Path.Combine(Path.GetDirectoryName(fileName),
																			Path.GetFileNameWithoutExtension(fileName) +
																			(index == null ? "" : " (" + index + ")") +
																			Path.GetExtension(fileName));
													fileWasSaved = true;
													break;
												default:
													throw new NotSupportedException("'" + dialogResult + "' result is not supported");
											}
										}


										// CreateNew makes the open fail if the target, or the .tmp
										// file, already exists instead of writing into it.
										stream = new FileStream(sameFileName ? fileName + ".tmp" : fileName, FileMode.CreateNew,
											FileAccess.Write, FileShare.None);
									}
									stream.Write(data, 0, data.Length);
									position += data.Length;
									progressInfo.Position = position;

									// A chunk shorter than requested is the last one, so no
									// further request is made.
									if (data.Length < bufferSize)
									{
										downloaded = true;
										break;
									}
								}
								if (stream != null)
								{
									stream.Flush();
									stream.Close();
									stream = null;
								}
								// Cancelling from the progress dialog mid-file deletes the partial
								// output, unless the file had completed or had no name yet, and
								// stops downloading; a Cancel answer in the clash dialog is
								// excluded because nothing was written for that file.
								if ((_DownloadCanceled) && (!skip) && (dialogResult != DialogFileExistsResult.Cancel))
								{
									if (!(downloaded || fileName.Length <= 0))
									{
										File.Delete(sameFileName ? fileName + ".tmp" : fileName);
									}
									break;

								}
								// Swaps the finished .tmp file in for the original.
								if (sameFileName)
								{
									File.Delete(fileName);
									File.Move(fileName + ".tmp", fileName);

								}
								progressInfo.NextAction();
							}
						}
						catch
						{
							if (stream != null)
							{
								stream.Flush();
								stream.Close();
							}
							throw;
						}
					}
				}
			}
			finally 
			{
				files.Clear();
			}
			// If the user asked for it, the folder opens when downloading was not cancelled or
			// when a clash was settled by overwrite or rename.
			if (((!_DownloadCanceled) || (fileWasSaved)) && (openFolderAfterFinish))
			{
				Process.Start(selectedFolder);
			}
		}

		/// <summary>
		/// Maps the server-reported format to a .jpg or .png extension; any other format throws,
		/// which aborts the download.
		/// </summary>
		private string GetImageNameByImageFormat(string aFilePath, ImageFormat aImageFormat)
		{
			if (aImageFormat.Equals(ImageFormat.Jpeg))
				return Path.ChangeExtension(aFilePath, "jpg");
			if (aImageFormat.Equals(ImageFormat.Png))
				return Path.ChangeExtension(aFilePath, "png");

			throw new NotSupportedException(string.Format(Exception_ImageFormatNotSupported, aImageFormat, aImageFormat.Guid));
		}

		private void downloadForm_OnDownloadUserCanceled()
		{
			_DownloadCanceled = true;
		}

		/// <summary>
		/// Switches the editor to another parent. The identifier is copied into the existing field
		/// and the loaded flag is cleared; data is fetched right away if the control is visible,
		/// otherwise on the next SetViewActive.
		/// </summary>
		public void SetViewParentObject(EwObjectIdentifier aParentObject)
		{
			_ParentObject.Identifier = aParentObject.Identifier;
			_Loaded = false;
			SetViewActive();
		}

		protected void SetViewActive()
		{
			if (Visible && !_Loaded)
				LoadData();
		}

		/// <summary>
		/// Refetches every image of the parent and replaces the list contents; a blank ObjectId
		/// means no parent has been set, so nothing happens. RefreshActions follows because the
		/// selection may have changed.
		/// </summary>
		private void LoadData()
		{
			if (String.IsNullOrWhiteSpace(_ParentObject.ObjectId))
				return;

			EwImagesService servis = EwImagesHelper.CreateImagesService();
			EwSysImageData[] aData = servis.GetImages(_ParentObject);

			ewImagesList.SetImages(aData);
			RefreshActions();

			_Loaded = true;
		}

		private void btn_AddImage_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Holding Ctrl while clicking the add button selects the larger size limit, the same
			// as the drop-down entry.
			HandleAddImage_ItemClick(Keyboard.Modifiers == System.Windows.Input.ModifierKeys.Control);
		}

		private void but_AddImageMaxRes_ItemClick(object sender, ItemClickEventArgs e)
		{
			HandleAddImage_ItemClick(true);
		}

		private void HandleAddImage_ItemClick(bool maxSizeAllowed)
		{
			if (Utils.OpenFilePictureDialog(this, out string[] files))
				AddImagesToServer(files, maxSizeAllowed);
			// Reloads even when the file dialog was cancelled.
			LoadData();
		}

		private void btn_ReplaceImage_ItemClick(object sender, ItemClickEventArgs e)
		{
			HandleReplaceImage_ItemClick(Keyboard.Modifiers == System.Windows.Input.ModifierKeys.Control);
		}

		private void but_ReplaceImageMaxRes_ItemClick(object sender, ItemClickEventArgs e)
		{
			HandleReplaceImage_ItemClick(true);
		}

		/// <summary>
		/// Replacing needs exactly one selected image; afterwards the list is only asked to reload
		/// its images, and the item list is not refetched from the server.
		/// </summary>
		private void HandleReplaceImage_ItemClick(bool maxSizeAllowed)
		{
			List<EwImagesItem> selectedItems = ewImagesList.GetSelection();
			if (selectedItems.Count == 1 && Utils.OpenFilePictureDialog(this, out string fileName))
			{
				ReplaceImageOnServer(fileName, selectedItems[0].GuidImage, maxSizeAllowed);
				ewImagesList.ReloadImages();
			}
		}

		private void btn_DownImage_ItemClick(object sender, ItemClickEventArgs e)
		{
			GetImagesFromServer();
		}

		private void popupMenu_BeforePopup(object sender, CancelEventArgs e)
		{
			RefreshActions();
		}

		/// <summary>
		/// Any selection enables delete, move, transform and download, while text editing and
		/// replace need exactly one image. Add, reload and full-size preview are left as they are.
		/// </summary>
		private void RefreshActions()
		{
			List<EwImagesItem> selection = ewImagesList.GetSelection();
			bool selectAny = selection != null && selection.Count > 0;
			bool selectSingle = selection != null && selection.Count == 1;

			btn_Delete.Enabled = selectAny;
			btn_MovePlus.Enabled = selectAny;
			btn_MoveMinus.Enabled = selectAny;
			btn_MoveToEnd.Enabled = selectAny;
			btn_MoveToBegin.Enabled = selectAny;
			btn_Rotate90.Enabled = selectAny;
			btn_Rotate180.Enabled = selectAny;
			btn_Rotate270.Enabled = selectAny;
			btn_FlipHorizontal.Enabled = selectAny;
			btn_FlipVertical.Enabled = selectAny;
			submenu_Transform.Enabled = selectAny;
			btn_DownImage.Enabled = selectAny;
			btn_EditTexts.Enabled = selectSingle;
			btn_ReplaceImage.Enabled = selectSingle;
		}

		/// <summary>
		/// Deletes all selected images in one service call, then refetches the list.
		/// </summary>
		private void btn_Delete_ItemClick(object sender, ItemClickEventArgs e)
		{
			List<EwImagesItem> selection = ewImagesList.GetSelection();
			List<Guid> guids = new List<Guid>();
			foreach (EwImagesItem ewItem in selection)
			{
				guids.Add(ewItem.GuidImage);
			}
			EwImagesHelper.CreateImagesService().DeleteImages(_ParentObject, guids.ToArray());

			LoadData();
		}

		/// <summary>
		/// Sends the complete current order of image ids, so any local reordering is stored as a
		/// whole, then refetches to show the server's order.
		/// </summary>
		private void SavePositions()
		{
            EwImagesService servis = EwImagesHelper.CreateImagesService();
		    List<EwImagesItem> images = ewImagesList.GetImages();

            List<Guid> guids = new List<Guid>();
            foreach (var ewItem in images)
            {
                guids.Add(ewItem.GuidImage);
            }

            servis.SetOrder(_ParentObject, guids.ToArray());
			LoadData();
		}

		/// <summary>
		/// Each move button reorders locally first; SavePositions then stores the order and
		/// reloads.
		/// </summary>
		private void btn_MovePlus_ItemClick(object sender, ItemClickEventArgs e)
		{
			ewImagesList.MovePlus();
			SavePositions();
		}

		private void btn_MoveMinus_ItemClick(object sender, ItemClickEventArgs e)
		{
			ewImagesList.MoveMinus();
			SavePositions();
		}

		private void btn_MoveToBegin_ItemClick(object sender, ItemClickEventArgs e)
		{
			ewImagesList.MoveToBegin();
			SavePositions();
		}

		private void btn_MoveToEnd_ItemClick(object sender, ItemClickEventArgs e)
		{
			ewImagesList.MoveToEnd();
			SavePositions();
		}

		/// <summary>
		/// Rotate and flip buttons share this handler; the Tag set in InitializeComponent (r90,
		/// r270, r180, fh, fv) is the transformation code sent to the server.
		/// </summary>
		private void btn_TransformImages_ItemClick(object sender, ItemClickEventArgs e)
		{
			DoImagesTransform(Convert.ToString(e.Item.Tag));
		}

		/// <summary>
		/// Each selected item is marked not loaded, then one service call transforms all of them
		/// and the list is refetched.
		/// </summary>
		private void DoImagesTransform(string transformation)
		{
			List<EwImagesItem> selection = ewImagesList.GetSelection();
			List<Guid> guids = new List<Guid>();
			foreach (EwImagesItem ewItem in selection)
			{
				ewItem.SetImageNotLoaded();
				guids.Add(ewItem.GuidImage);
			}
			EwImagesHelper.CreateImagesService().TransformImages(guids.ToArray(), transformation);
			LoadData();
		}

		private void btn_EditTexts_ItemClick(object sender, ItemClickEventArgs e)
		{
			ExecuteImageDetails();
		}

		private void btn_ImageFullSizePreview_ItemClick(object sender, ItemClickEventArgs e)
		{
			ExecuteImageFullSizePreview(Control.ModifierKeys.HasFlag(Keys.Shift));
		}

		/// <summary>
		/// Asks the list to reload its images, while the force variant below refetches the whole
		/// list through LoadData.
		/// </summary>
		private void btn_ReloadImages_ItemClick(object sender, ItemClickEventArgs e)
		{
			ewImagesList.ReloadImages();
		}

		private void btn_ForceReloadImages_ItemClick(object sender, ItemClickEventArgs e)
		{
			LoadData();
		}

		/// <summary>
		/// Disposes the component container, which owns the popup menus and the bar manager.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. The EwImagesList is hosted in an ElementHost with popupMenu as its
		/// context menu, and the top toolbar and the context menu link the same bar items. The
		/// transform buttons carry their codes in Tag, popupMenu's BeforePopup refreshes button
		/// states, and the message texts are loaded from resources into the LocalizableString
		/// fields.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EwImagesEditor));
			imagesList = new System.Windows.Forms.Integration.ElementHost();
			ewImagesList = new EwImagesList();
			popupMenu = new DevExpress.XtraBars.PopupMenu(components);
			btn_AddImage = new DevExpress.XtraBars.BarButtonItem();
			popupMenuAddImage = new DevExpress.XtraBars.PopupMenu(components);
			but_AddImageMaxRes = new DevExpress.XtraBars.BarButtonItem();
			barManager = new Zenrilin.Windows.Forms.DevExpress.BarManager(components);
			barTopButtons = new DevExpress.XtraBars.Bar();
			btn_ReplaceImage = new DevExpress.XtraBars.BarButtonItem();
			popupMenuReplaceImage = new DevExpress.XtraBars.PopupMenu(components);
			btn_ReplaceImageMaxRes = new DevExpress.XtraBars.BarButtonItem();
			btn_DownImage = new DevExpress.XtraBars.BarButtonItem();
			btn_MoveToBegin = new DevExpress.XtraBars.BarButtonItem();
			btn_MoveMinus = new DevExpress.XtraBars.BarButtonItem();
			btn_MovePlus = new DevExpress.XtraBars.BarButtonItem();
			btn_MoveToEnd = new DevExpress.XtraBars.BarButtonItem();
			btn_Rotate90 = new DevExpress.XtraBars.BarButtonItem();
			btn_Rotate270 = new DevExpress.XtraBars.BarButtonItem();
			smenu_ModifyFromTopBar = new DevExpress.XtraBars.BarSubItem();
			btn_EditTexts = new DevExpress.XtraBars.BarButtonItem();
			btn_ImageFullSizePreview = new DevExpress.XtraBars.BarButtonItem();
			btn_Rotate180 = new DevExpress.XtraBars.BarButtonItem();
			btn_FlipHorizontal = new DevExpress.XtraBars.BarButtonItem();
			btn_FlipVertical = new DevExpress.XtraBars.BarButtonItem();
			btn_Delete = new DevExpress.XtraBars.BarButtonItem();
			btn_ReloadImages = new DevExpress.XtraBars.BarButtonItem();
			btn_ForceReloadImages = new DevExpress.XtraBars.BarButtonItem();
			topBarDock = new DevExpress.XtraBars.StandaloneBarDockControl();
			moduleIndex = new ModuleIndex();
			barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			submenu_Transform = new DevExpress.XtraBars.BarSubItem();
			localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
			Lang_FilePrepare = new Zenrilin.Windows.Forms.LocalizableString();
			Lang_Gallery = new Zenrilin.Windows.Forms.LocalizableString();
			Exception_FileNotExists = new Zenrilin.Windows.Forms.LocalizableString();
			Lang_UploadProgress = new Zenrilin.Windows.Forms.LocalizableString();
			Lang_UploadErrror = new Zenrilin.Windows.Forms.LocalizableString();
			Exception_UploadError_UploadNotStarted = new Zenrilin.Windows.Forms.LocalizableString();
			Exception_UploadError_Cleared = new Zenrilin.Windows.Forms.LocalizableString();
			Exception_UploadError_NotCleared = new Zenrilin.Windows.Forms.LocalizableString();
			Lang_NoImage = new Zenrilin.Windows.Forms.LocalizableString();
			Lang_Info = new Zenrilin.Windows.Forms.LocalizableString();
			Lang_DownloadMessage = new Zenrilin.Windows.Forms.LocalizableString();
			Lang_DefaultImageName = new Zenrilin.Windows.Forms.LocalizableString();
			Exception_DirNotExists = new Zenrilin.Windows.Forms.LocalizableString();
			Lang_FileExists = new Zenrilin.Windows.Forms.LocalizableString();
			Lang_FileExisisAction = new Zenrilin.Windows.Forms.LocalizableString();
			Exception_ImageFormatNotSupported = new Zenrilin.Windows.Forms.LocalizableString();
			((System.ComponentModel.ISupportInitialize)popupMenu).BeginInit();
			((System.ComponentModel.ISupportInitialize)popupMenuAddImage).BeginInit();
			((System.ComponentModel.ISupportInitialize)barManager).BeginInit();
			((System.ComponentModel.ISupportInitialize)popupMenuReplaceImage).BeginInit();
			SuspendLayout();
			// 
			// imagesList
			// 
			resources.ApplyResources(imagesList, "imagesList");
			imagesList.Name = "imagesList";
			barManager.SetPopupContextMenu(imagesList, popupMenu);
			imagesList.Child = ewImagesList;
			// 
			// popupMenu
			// 
			popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(btn_AddImage),
				new DevExpress.XtraBars.LinkPersistInfo(btn_ReplaceImage),
				new DevExpress.XtraBars.LinkPersistInfo(btn_DownImage),
				new DevExpress.XtraBars.LinkPersistInfo(btn_MoveToBegin, true),
				new DevExpress.XtraBars.LinkPersistInfo(btn_MoveMinus),
				new DevExpress.XtraBars.LinkPersistInfo(btn_MovePlus),
				new DevExpress.XtraBars.LinkPersistInfo(btn_MoveToEnd),
				new DevExpress.XtraBars.LinkPersistInfo(btn_EditTexts, true),
				new DevExpress.XtraBars.LinkPersistInfo(btn_ImageFullSizePreview),
				new DevExpress.XtraBars.LinkPersistInfo(submenu_Transform),
				new DevExpress.XtraBars.LinkPersistInfo(btn_Delete, true),
				new DevExpress.XtraBars.LinkPersistInfo(btn_ReloadImages, true)});
			popupMenu.Manager = barManager;
			popupMenu.MenuAppearance.HeaderItemAppearance.FontSizeDelta = ((int)(resources.GetObject("popupMenu.MenuAppearance.HeaderItemAppearance.FontSizeDelta")));
			popupMenu.MenuAppearance.HeaderItemAppearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("popupMenu.MenuAppearance.HeaderItemAppearance.FontStyleDelta")));
			popupMenu.MenuAppearance.HeaderItemAppearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("popupMenu.MenuAppearance.HeaderItemAppearance.GradientMode")));
			popupMenu.MenuAppearance.HeaderItemAppearance.Image = ((System.Drawing.Image)(resources.GetObject("popupMenu.MenuAppearance.HeaderItemAppearance.Image")));
			popupMenu.Name = "popupMenu";
			popupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(popupMenu_BeforePopup);
			// 
			// btn_AddImage
			// 
			resources.ApplyResources(btn_AddImage, "btn_AddImage");
			btn_AddImage.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			btn_AddImage.DropDownControl = popupMenuAddImage;
			btn_AddImage.Glyph = ((System.Drawing.Image)(resources.GetObject("btn_AddImage.Glyph")));
			btn_AddImage.Id = 3;
			btn_AddImage.Name = "btn_AddImage";
			btn_AddImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btn_AddImage_ItemClick);
			// 
			// popupMenuAddImage
			// 
			popupMenuAddImage.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(but_AddImageMaxRes)});
			popupMenuAddImage.Manager = barManager;
			popupMenuAddImage.MenuAppearance.HeaderItemAppearance.FontSizeDelta = ((int)(resources.GetObject("popupMenuAddImage.MenuAppearance.HeaderItemAppearance.FontSizeDelta")));
			popupMenuAddImage.MenuAppearance.HeaderItemAppearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("popupMenuAddImage.MenuAppearance.HeaderItemAppearance.FontStyleDelta")));
			popupMenuAddImage.MenuAppearance.HeaderItemAppearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("popupMenuAddImage.MenuAppearance.HeaderItemAppearance.GradientMode")));
			popupMenuAddImage.MenuAppearance.HeaderItemAppearance.Image = ((System.Drawing.Image)(resources.GetObject("popupMenuAddImage.MenuAppearance.HeaderItemAppearance.Image")));
			popupMenuAddImage.Name = "popupMenuAddImage";
			// 
			// but_AddImageMaxRes
			// 
			resources.ApplyResources(but_AddImageMaxRes, "but_AddImageMaxRes");
			but_AddImageMaxRes.Id = 25;
			but_AddImageMaxRes.ImageIndex = 22;
			but_AddImageMaxRes.Name = "but_AddImageMaxRes";
			but_AddImageMaxRes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(but_AddImageMaxRes_ItemClick);
			// 
			// barManager
			// 
			barManager.AllowCustomization = false;
			barManager.AllowMoveBarOnToolbar = false;
			barManager.AllowQuickCustomization = false;
			barManager.AllowShowToolbarsPopup = false;
			barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
				barTopButtons});
			barManager.Controller = moduleIndex.SharedResources.BarAndDockingControllerMain;
			barManager.DockControls.Add(barDockControlTop);
			barManager.DockControls.Add(barDockControlBottom);
			barManager.DockControls.Add(barDockControlLeft);
			barManager.DockControls.Add(barDockControlRight);
			barManager.DockControls.Add(topBarDock);
			barManager.Form = this;
			barManager.HideBarsWhenMerging = false;
			barManager.Images = moduleIndex.SharedResources.SharedImages;
			barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
				btn_AddImage,
				btn_Delete,
				btn_MoveMinus,
				btn_MovePlus,
				btn_MoveToBegin,
				btn_MoveToEnd,
				btn_Rotate90,
				btn_Rotate270,
				submenu_Transform,
				btn_FlipHorizontal,
				btn_FlipVertical,
				btn_Rotate180,
				btn_EditTexts,
				btn_ImageFullSizePreview,
				smenu_ModifyFromTopBar,
				btn_ReloadImages,
				btn_DownImage,
				btn_ForceReloadImages,
				but_AddImageMaxRes,
				btn_ReplaceImage,
				btn_ReplaceImageMaxRes});
			barManager.MaxItemId = 44;
			// 
			// barTopButtons
			// 
			barTopButtons.BarName = "Top";
			barTopButtons.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Standalone;
			barTopButtons.DockCol = 0;
			barTopButtons.DockRow = 0;
			barTopButtons.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
			barTopButtons.FloatLocation = new System.Drawing.Point(396, 128);
			barTopButtons.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, btn_AddImage, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				new DevExpress.XtraBars.LinkPersistInfo(btn_ReplaceImage, true),
				new DevExpress.XtraBars.LinkPersistInfo(btn_DownImage, true),
				new DevExpress.XtraBars.LinkPersistInfo(btn_MoveToBegin, true),
				new DevExpress.XtraBars.LinkPersistInfo(btn_MoveMinus),
				new DevExpress.XtraBars.LinkPersistInfo(btn_MovePlus),
				new DevExpress.XtraBars.LinkPersistInfo(btn_MoveToEnd),
				new DevExpress.XtraBars.LinkPersistInfo(btn_Rotate90),
				new DevExpress.XtraBars.LinkPersistInfo(btn_Rotate270),
				new DevExpress.XtraBars.LinkPersistInfo(smenu_ModifyFromTopBar, true),
				new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, btn_Delete, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				new DevExpress.XtraBars.LinkPersistInfo(btn_ReloadImages),
				new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.KeyTip, btn_ForceReloadImages, "", false, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.Standard, "", "")});
			barTopButtons.StandaloneBarDockControl = topBarDock;
			resources.ApplyResources(barTopButtons, "barTopButtons");
			// 
			// btn_ReplaceImage
			// 
			resources.ApplyResources(btn_ReplaceImage, "btn_ReplaceImage");
			btn_ReplaceImage.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			btn_ReplaceImage.DropDownControl = popupMenuReplaceImage;
			btn_ReplaceImage.Id = 37;
			btn_ReplaceImage.ImageIndex = 15;
			btn_ReplaceImage.Name = "btn_ReplaceImage";
			btn_ReplaceImage.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			btn_ReplaceImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btn_ReplaceImage_ItemClick);
			// 
			// popupMenuReplaceImage
			// 
			popupMenuReplaceImage.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(btn_ReplaceImageMaxRes)});
			popupMenuReplaceImage.Manager = barManager;
			popupMenuReplaceImage.MenuAppearance.HeaderItemAppearance.FontSizeDelta = ((int)(resources.GetObject("popupMenuReplaceImage.MenuAppearance.HeaderItemAppearance.FontSizeDelta")));
			popupMenuReplaceImage.MenuAppearance.HeaderItemAppearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("popupMenuReplaceImage.MenuAppearance.HeaderItemAppearance.FontStyleDelta")));
			popupMenuReplaceImage.MenuAppearance.HeaderItemAppearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("popupMenuReplaceImage.MenuAppearance.HeaderItemAppearance.GradientMode")));
			popupMenuReplaceImage.MenuAppearance.HeaderItemAppearance.Image = ((System.Drawing.Image)(resources.GetObject("popupMenuReplaceImage.MenuAppearance.HeaderItemAppearance.Image")));
			popupMenuReplaceImage.Name = "popupMenuReplaceImage";
			// 
			// btn_ReplaceImageMaxRes
			// 
			resources.ApplyResources(btn_ReplaceImageMaxRes, "btn_ReplaceImageMaxRes");
			btn_ReplaceImageMaxRes.Id = 39;
			btn_ReplaceImageMaxRes.ImageIndex = 22;
			btn_ReplaceImageMaxRes.Name = "btn_ReplaceImageMaxRes";
			btn_ReplaceImageMaxRes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(but_ReplaceImageMaxRes_ItemClick);
			// 
			// btn_DownImage
			// 
			resources.ApplyResources(btn_DownImage, "btn_DownImage");
			btn_DownImage.Id = 22;
			btn_DownImage.ImageIndex = 9;
			btn_DownImage.Name = "btn_DownImage";
			btn_DownImage.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			btn_DownImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btn_DownImage_ItemClick);
			// 
			// btn_MoveToBegin
			// 
			resources.ApplyResources(btn_MoveToBegin, "btn_MoveToBegin");
			btn_MoveToBegin.Glyph = ((System.Drawing.Image)(resources.GetObject("btn_MoveToBegin.Glyph")));
			btn_MoveToBegin.Id = 8;
			btn_MoveToBegin.Name = "btn_MoveToBegin";
			btn_MoveToBegin.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btn_MoveToBegin_ItemClick);
			// 
			// btn_MoveMinus
			// 
			resources.ApplyResources(btn_MoveMinus, "btn_MoveMinus");
			btn_MoveMinus.Glyph = ((System.Drawing.Image)(resources.GetObject("btn_MoveMinus.Glyph")));
			btn_MoveMinus.Id = 6;
			btn_MoveMinus.Name = "btn_MoveMinus";
			btn_MoveMinus.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btn_MoveMinus_ItemClick);
			// 
			// btn_MovePlus
			// 
			resources.ApplyResources(btn_MovePlus, "btn_MovePlus");
			btn_MovePlus.Glyph = ((System.Drawing.Image)(resources.GetObject("btn_MovePlus.Glyph")));
			btn_MovePlus.Id = 7;
			btn_MovePlus.Name = "btn_MovePlus";
			btn_MovePlus.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btn_MovePlus_ItemClick);
			// 
			// btn_MoveToEnd
			// 
			resources.ApplyResources(btn_MoveToEnd, "btn_MoveToEnd");
			btn_MoveToEnd.Glyph = ((System.Drawing.Image)(resources.GetObject("btn_MoveToEnd.Glyph")));
			btn_MoveToEnd.Id = 9;
			btn_MoveToEnd.Name = "btn_MoveToEnd";
			btn_MoveToEnd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btn_MoveToEnd_ItemClick);
			// 
			// btn_Rotate90
			// 
			resources.ApplyResources(btn_Rotate90, "btn_Rotate90");
			btn_Rotate90.Glyph = ((System.Drawing.Image)(resources.GetObject("btn_Rotate90.Glyph")));
			btn_Rotate90.Id = 10;
			btn_Rotate90.Name = "btn_Rotate90";
			btn_Rotate90.Tag = "r90";
			btn_Rotate90.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btn_TransformImages_ItemClick);
			// 
			// btn_Rotate270
			// 
			resources.ApplyResources(btn_Rotate270, "btn_Rotate270");
			btn_Rotate270.Glyph = ((System.Drawing.Image)(resources.GetObject("btn_Rotate270.Glyph")));
			btn_Rotate270.Id = 11;
			btn_Rotate270.Name = "btn_Rotate270";
			btn_Rotate270.Tag = "r270";
			btn_Rotate270.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btn_TransformImages_ItemClick);
			// 
			// smenu_ModifyFromTopBar
			// 
			resources.ApplyResources(smenu_ModifyFromTopBar, "smenu_ModifyFromTopBar");
			smenu_ModifyFromTopBar.Id = 20;
			smenu_ModifyFromTopBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(btn_EditTexts, true),
				new DevExpress.XtraBars.LinkPersistInfo(btn_ImageFullSizePreview),
				new DevExpress.XtraBars.LinkPersistInfo(btn_Rotate90, true),
				new DevExpress.XtraBars.LinkPersistInfo(btn_Rotate270),
				new DevExpress.XtraBars.LinkPersistInfo(btn_Rotate180),
				new DevExpress.XtraBars.LinkPersistInfo(btn_FlipHorizontal, true),
				new DevExpress.XtraBars.LinkPersistInfo(btn_FlipVertical)});
			smenu_ModifyFromTopBar.MenuAppearance.HeaderItemAppearance.FontSizeDelta = ((int)(resources.GetObject("smenu_ModifyFromTopBar.MenuAppearance.HeaderItemAppearance.FontSizeDelta")));
			smenu_ModifyFromTopBar.MenuAppearance.HeaderItemAppearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("smenu_ModifyFromTopBar.MenuAppearance.HeaderItemAppearance.FontStyleDelta")));
			smenu_ModifyFromTopBar.MenuAppearance.HeaderItemAppearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("smenu_ModifyFromTopBar.MenuAppearance.HeaderItemAppearance.GradientMode")));
			smenu_ModifyFromTopBar.MenuAppearance.HeaderItemAppearance.Image = ((System.Drawing.Image)(resources.GetObject("smenu_ModifyFromTopBar.MenuAppearance.HeaderItemAppearance.Image")));
			smenu_ModifyFromTopBar.Name = "smenu_ModifyFromTopBar";
			// 
			// btn_EditTexts
			// 
			resources.ApplyResources(btn_EditTexts, "btn_EditTexts");
			btn_EditTexts.Id = 17;
			btn_EditTexts.ImageIndex = 24;
			btn_EditTexts.Name = "btn_EditTexts";
			btn_EditTexts.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btn_EditTexts_ItemClick);
			// 
			// btn_ImageFullSizePreview
			// 
			resources.ApplyResources(btn_ImageFullSizePreview, "btn_ImageFullSizePreview");
			btn_ImageFullSizePreview.Id = 18;
			btn_ImageFullSizePreview.Name = "btn_ImageFullSizePreview";
			btn_ImageFullSizePreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btn_ImageFullSizePreview_ItemClick);
			// 
			// btn_Rotate180
			// 
			resources.ApplyResources(btn_Rotate180, "btn_Rotate180");
			btn_Rotate180.Id = 16;
			btn_Rotate180.Name = "btn_Rotate180";
			btn_Rotate180.Tag = "r180";
			btn_Rotate180.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btn_TransformImages_ItemClick);
			// 
			// btn_FlipHorizontal
			// 
			resources.ApplyResources(btn_FlipHorizontal, "btn_FlipHorizontal");
			btn_FlipHorizontal.Glyph = ((System.Drawing.Image)(resources.GetObject("btn_FlipHorizontal.Glyph")));
			btn_FlipHorizontal.Id = 14;
			btn_FlipHorizontal.Name = "btn_FlipHorizontal";
			btn_FlipHorizontal.Tag = "fh";
			btn_FlipHorizontal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btn_TransformImages_ItemClick);
			// 
			// btn_FlipVertical
			// 
			resources.ApplyResources(btn_FlipVertical, "btn_FlipVertical");
			btn_FlipVertical.Glyph = ((System.Drawing.Image)(resources.GetObject("btn_FlipVertical.Glyph")));
			btn_FlipVertical.Id = 15;
			btn_FlipVertical.Name = "btn_FlipVertical";
			btn_FlipVertical.Tag = "fv";
			btn_FlipVertical.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btn_TransformImages_ItemClick);
			// 
			// btn_Delete
			// 
			resources.ApplyResources(btn_Delete, "btn_Delete");
			btn_Delete.Id = 5;
			btn_Delete.ImageIndex = 4;
			btn_Delete.Name = "btn_Delete";
			btn_Delete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btn_Delete_ItemClick);
			// 
			// btn_ReloadImages
			// 
			resources.ApplyResources(btn_ReloadImages, "btn_ReloadImages");
			btn_ReloadImages.Id = 21;
			btn_ReloadImages.ImageIndex = 0;
			btn_ReloadImages.Name = "btn_ReloadImages";
			btn_ReloadImages.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btn_ReloadImages_ItemClick);
			// 
			// btn_ForceReloadImages
			// 
			resources.ApplyResources(btn_ForceReloadImages, "btn_ForceReloadImages");
			btn_ForceReloadImages.Id = 23;
			btn_ForceReloadImages.ImageIndex = 10;
			btn_ForceReloadImages.Name = "btn_ForceReloadImages";
			btn_ForceReloadImages.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btn_ForceReloadImages_ItemClick);
			// 
			// topBarDock
			// 
			resources.ApplyResources(topBarDock, "topBarDock");
			topBarDock.Appearance.FontSizeDelta = ((int)(resources.GetObject("topBarDock.Appearance.FontSizeDelta")));
			topBarDock.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("topBarDock.Appearance.FontStyleDelta")));
			topBarDock.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("topBarDock.Appearance.GradientMode")));
			topBarDock.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("topBarDock.Appearance.Image")));
			topBarDock.CausesValidation = false;
			topBarDock.Name = "topBarDock";
			// 
			// barDockControlTop
			// 
			resources.ApplyResources(barDockControlTop, "barDockControlTop");
			barDockControlTop.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControlTop.Appearance.FontSizeDelta")));
			barDockControlTop.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControlTop.Appearance.FontStyleDelta")));
			barDockControlTop.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlTop.Appearance.GradientMode")));
			barDockControlTop.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlTop.Appearance.Image")));
			barDockControlTop.CausesValidation = false;
			// 
			// barDockControlBottom
			// 
			resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
			barDockControlBottom.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControlBottom.Appearance.FontSizeDelta")));
			barDockControlBottom.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControlBottom.Appearance.FontStyleDelta")));
			barDockControlBottom.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlBottom.Appearance.GradientMode")));
			barDockControlBottom.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlBottom.Appearance.Image")));
			barDockControlBottom.CausesValidation = false;
			// 
			// barDockControlLeft
			// 
			resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
			barDockControlLeft.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControlLeft.Appearance.FontSizeDelta")));
			barDockControlLeft.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControlLeft.Appearance.FontStyleDelta")));
			barDockControlLeft.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlLeft.Appearance.GradientMode")));
			barDockControlLeft.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlLeft.Appearance.Image")));
			barDockControlLeft.CausesValidation = false;
			// 
			// barDockControlRight
			// 
			resources.ApplyResources(barDockControlRight, "barDockControlRight");
			barDockControlRight.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControlRight.Appearance.FontSizeDelta")));
			barDockControlRight.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControlRight.Appearance.FontStyleDelta")));
			barDockControlRight.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlRight.Appearance.GradientMode")));
			barDockControlRight.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlRight.Appearance.Image")));
			barDockControlRight.CausesValidation = false;
			// 
			// submenu_Transform
			// 
			resources.ApplyResources(submenu_Transform, "submenu_Transform");
			submenu_Transform.Id = 13;
			submenu_Transform.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(btn_Rotate90),
				new DevExpress.XtraBars.LinkPersistInfo(btn_Rotate270),
				new DevExpress.XtraBars.LinkPersistInfo(btn_Rotate180),
				new DevExpress.XtraBars.LinkPersistInfo(btn_FlipHorizontal, true),
				new DevExpress.XtraBars.LinkPersistInfo(btn_FlipVertical)});
			submenu_Transform.MenuAppearance.HeaderItemAppearance.FontSizeDelta = ((int)(resources.GetObject("submenu_Transform.MenuAppearance.HeaderItemAppearance.FontSizeDelta")));
			submenu_Transform.MenuAppearance.HeaderItemAppearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("submenu_Transform.MenuAppearance.HeaderItemAppearance.FontStyleDelta")));
			submenu_Transform.MenuAppearance.HeaderItemAppearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("submenu_Transform.MenuAppearance.HeaderItemAppearance.GradientMode")));
			submenu_Transform.MenuAppearance.HeaderItemAppearance.Image = ((System.Drawing.Image)(resources.GetObject("submenu_Transform.MenuAppearance.HeaderItemAppearance.Image")));
			submenu_Transform.Name = "submenu_Transform";
			// 
			// localizable
			// 
			localizable.Strings.Add(Lang_Gallery);
			localizable.Strings.Add(Lang_FilePrepare);
			localizable.Strings.Add(Exception_FileNotExists);
			localizable.Strings.Add(Lang_UploadProgress);
			localizable.Strings.Add(Lang_UploadErrror);
			localizable.Strings.Add(Exception_UploadError_UploadNotStarted);
			localizable.Strings.Add(Exception_UploadError_Cleared);
			localizable.Strings.Add(Exception_UploadError_NotCleared);
			localizable.Strings.Add(Lang_NoImage);
			localizable.Strings.Add(Lang_Info);
			localizable.Strings.Add(Lang_DownloadMessage);
			localizable.Strings.Add(Lang_DefaultImageName);
			localizable.Strings.Add(Exception_DirNotExists);
			localizable.Strings.Add(Lang_FileExists);
			localizable.Strings.Add(Lang_FileExisisAction);
			localizable.Strings.Add(Exception_ImageFormatNotSupported);
			resources.ApplyResources(Lang_Gallery, "Lang_Gallery");
			resources.ApplyResources(Lang_FilePrepare, "Lang_FilePrepare");
			resources.ApplyResources(Exception_FileNotExists, "Exception_FileNotExists");
			resources.ApplyResources(Lang_UploadProgress, "Lang_UploadProgress");
			resources.ApplyResources(Lang_UploadErrror, "Lang_UploadErrror");
			resources.ApplyResources(Exception_UploadError_UploadNotStarted, "Exception_UploadError_UploadNotStarted");
			resources.ApplyResources(Exception_UploadError_Cleared, "Exception_UploadError_Cleared");
			resources.ApplyResources(Exception_UploadError_NotCleared, "Exception_UploadError_NotCleared");
			resources.ApplyResources(Lang_NoImage, "Lang_NoImage");
			resources.ApplyResources(Lang_Info, "Lang_Info");
			resources.ApplyResources(Lang_DownloadMessage, "Lang_DownloadMessage");
			resources.ApplyResources(Lang_DefaultImageName, "Lang_DefaultImageName");
			resources.ApplyResources(Exception_DirNotExists, "Exception_DirNotExists");
			resources.ApplyResources(Lang_FileExists, "Lang_FileExists");
			resources.ApplyResources(Lang_FileExisisAction, "Lang_FileExisisAction");
			resources.ApplyResources(Exception_ImageFormatNotSupported, "Exception_ImageFormatNotSupported");
			// 
			// EwImagesEditor
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			Controls.Add(imagesList);
			Controls.Add(topBarDock);
			Controls.Add(barDockControlLeft);
			Controls.Add(barDockControlRight);
			Controls.Add(barDockControlBottom);
			Controls.Add(barDockControlTop);
			Name = "EwImagesEditor";
			((System.ComponentModel.ISupportInitialize)popupMenu).EndInit();
			((System.ComponentModel.ISupportInitialize)popupMenuAddImage).EndInit();
			((System.ComponentModel.ISupportInitialize)barManager).EndInit();
			((System.ComponentModel.ISupportInitialize)popupMenuReplaceImage).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
