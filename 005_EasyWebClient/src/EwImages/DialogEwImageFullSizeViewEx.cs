/*
 * Shows one image, or one of a list, at full size in a modal dialog with previous and next
 * navigation and a panel background that can be set to a plain color or a hatch pattern. The
 * static Execute methods build the dialog, ExecuteDialog sets the list and starting index, and
 * SetImageUrlFromPosition loads the image at _activeImageIndex and updates the buttons. Toolbar
 * buttons, Left/Right keys and the mouse side buttons all go through PrevClick and NextClick. The
 * background color, pattern and color-dialog custom colors are restored and saved through the
 * state read and write events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using EasyWeb.Client.Components.Common;
using EasyWeb.Client.Dialogs;
using Tortadex.Application;
using Tortadex.Application.StateStorage;
using Zenrilin.Utils;

namespace EasyWeb.Client.EwImages
{
	public partial class DialogEwImageFullSizeViewEx : PluginForm
	{
		#region Fields & props

		private List<EwImagesItem> _imagesArray;
		/// <summary>
		/// Index into _imagesArray of the image shown; navigation keeps it within 0 to Count - 1.
		/// </summary>
		private int _activeImageIndex;
		/// <summary>
		/// Hatch style as an int; null or a negative value means no pattern is painted.
		/// </summary>
		private int? _pattern;
		private readonly Color _bgColorDefault;
		private Color? _colorFore;
		private Color _colorBack;
		/// <summary>
		/// Custom colors from the last ColorDialog, kept so they come back the next time and are
		/// saved with the form state.
		/// </summary>
		private int[] _customColors;

		#endregion

		public DialogEwImageFullSizeViewEx()
		{
			InitializeComponent();
			_pattern = -1;
			barBackground.Strings.Clear();
			barBackground.Strings.AddRange(new object[] { Lang_Color.ToString(), Lang_Pattern.ToString(), Lang_Clear.ToString() });
			_bgColorDefault = panel.BackColor;
			_colorFore = Color.Black;
			_colorBack = _bgColorDefault;
		}

		#region Statics

		public static void Execute(EwImagesItem aEwImagesItem)
		{
			using (var dialog = new DialogEwImageFullSizeViewEx())
			{
				dialog.ExecuteDialog(aEwImagesItem);
			}
		}

		public static void Execute(EwImagesItem aEwImagesItem, List<EwImagesItem> aEwImagesArray)
		{
			using (var dialog = new DialogEwImageFullSizeViewEx())
			{
				dialog.ExecuteDialog(aEwImagesItem, aEwImagesArray);
			}
		}


		#endregion

		#region Method region

		internal void ExecuteDialog(EwImagesItem aEwImagesItem)
		{
			_imagesArray = new List<EwImagesItem> { aEwImagesItem };
			_activeImageIndex = 0;
			SetImageUrlFromPosition();
			ShowDialog();
		}

		internal void ExecuteDialog(EwImagesItem aEwImagesItem, List<EwImagesItem> aEwImagesArray)
		{
			_imagesArray = aEwImagesArray;
			// An item not found in the list gives -1, so the dialog opens on the first image.
			_activeImageIndex = aEwImagesArray.IndexOf(aEwImagesItem);
			if (_activeImageIndex < 0)
			{
				_activeImageIndex = 0;
			}
			SetImageUrlFromPosition();
			ShowDialog();
		}

		private void SetImageUrlFromPosition()
		{
			// The list must be non-empty; an empty list throws here.
			EwImagesItem item = _imagesArray[_activeImageIndex];
			// Cleared before the new address is set.
			barUrl.EditValue = "";
			string url = HtmlBrowseHelper.GetImagePreviewUrl(item.EwSysImageData.Id, EasyWeb.Interfaces.EwImageSizeType.Original);
			barUrl.EditValue = url;
			pictureBox.LoadAsync(url);
			RefreshActions();
		}

		private void RefreshActions()
		{
			// With one image both buttons are off: index 0 is neither below Count - 1 nor above 0.
			btn_Next.Enabled = _activeImageIndex < (_imagesArray.Count - 1);
			btn_Prev.Enabled = _activeImageIndex > 0;
		}

		#endregion

		#region Event Handlers

		private void btn_Prev_ItemClick(object sender, ItemClickEventArgs e)
		{
			PrevClick(sender);
		}

		private void btn_Next_ItemClick(object sender, ItemClickEventArgs e)
		{
			NextClick(sender);
		}

		private void PrevClick(object sender)
		{
			if (_activeImageIndex > 0)
			{
				_activeImageIndex--;
				SetImageUrlFromPosition();
			}
		}

		private void NextClick(object sender)
		{
			if (_activeImageIndex < (_imagesArray.Count - 1))
			{
				_activeImageIndex++;
				SetImageUrlFromPosition();
			}
		}

		#endregion

		#region Form events block

		private void DialogEwImageFullSizeViewEx_KeyUp(object sender, KeyEventArgs e)
		{
			bool ctrl = e.Modifiers.HasFlag(Keys.Control);
			// KeyPreview is on, so these keys reach the form even when a child control has focus.
			if (e.KeyCode == Keys.Escape)
			{
				Close();
			}
			if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
			{
				// Ctrl+Left and Ctrl+Right are ignored, leaving only the plain arrows to move
				// between images.
				if (!ctrl)
				{
					if (e.KeyCode == Keys.Left)
					{
						PrevClick(sender);
					}
					else
					{
						NextClick(sender);
					}
				}
			}
		}

		private void barBackground_ListItemClick(object sender, ListItemClickEventArgs e)
		{
			switch (e.Index)
			{
				case 0:
					{
						using (var dlg = new ColorDialog())
						{
							if (!_customColors.IsNullOrEmpty())
							{
								dlg.CustomColors = _customColors;
							}
							if (DialogResult.OK == dlg.ShowDialog(this))
							{
								var color = dlg.Color;
								_colorBack = color;
								panel.BackColor = color;
								panel.Invalidate();
							}
							// Copied back whether or not OK was pressed, so custom colors edited
							// in a cancelled dialog are kept too.
							_customColors = (int[])dlg.CustomColors.Clone();
						}
						break;
					}
				case 1:
					{
						using (var dlg = new HatchBrushPicker())
						{
							// StyleChanged sets _pattern and repaints the panel as the user picks,
							// giving a live preview; the handler is removed before the picker is
							// disposed.
							dlg.StyleChanged += DlgOnStyleChanged;
							if (dlg.Execute())
							{
								_pattern = (int?)dlg.Style;
							}
							dlg.StyleChanged -= DlgOnStyleChanged;
						}
						break;
					}
				// The third entry, Clear, drops the pattern and returns to the starting panel
				// color.
				default:
					{
						_pattern = null;
						_colorBack = _bgColorDefault;
						panel.BackColor = _bgColorDefault;
						panel.Invalidate();
						break;
					}
			}
		}

		private void panel_Paint(object sender, PaintEventArgs e)
		{
			if (_pattern.HasValue && _pattern.Value >= 0)
			{
				Graphics g = e.Graphics;
				// The foreground defaults to black; the hatch is drawn over the chosen background
				// color.
				using (var hatchBrush = new HatchBrush((HatchStyle)(_pattern.Value), _colorFore ?? Color.Black, _colorBack))
				{
					g.FillRectangle(hatchBrush, panel.ClientRectangle);
				}
			}
		}

		private void DlgOnStyleChanged(HatchStyle? hatchStyle)
		{
			_pattern = (int?)hatchStyle;
			panel.Invalidate();
		}

		#endregion

		private int[] DecodeCustomColors(string tmp)
		{
			if (!string.IsNullOrWhiteSpace(tmp))
			{
				// Duplicates are removed as strings before parsing, and entries that do not parse
				// are dropped; for example "5,7,,x,5" gives [5, 7].
				int[] result = tmp.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
					.Distinct()
					.Select(it =>
					{
						int val;
						return int.TryParse(it, out val)
							? new int?(val)
							: new int?();

					})
					.Where(it => it.HasValue)
					.Select(it => it.Value)
					.ToArray();
				return result;
			}
			return null;
		}

		private string EncodeCustomColors(int[] customColors)
		{
			return customColors.IsNullOrEmpty()
				? null
				: string.Join(",", customColors);
		}

		#region State Read & Write

		private void DialogEwImageFullSizeViewEx_OnStateRead(StateReadWriteEventArgs e)
		{
			// A stored -1 or a missing value both mean no pattern.
			var val = e.StateReadWrite.ReadInt("main", "pattern", -1);
			_pattern = val >= 0 ? val : new int?();

			int defBackColor = _colorBack.ToArgb();
			val = e.StateReadWrite.ReadInt("main", "color_back", defBackColor);
			// The stored color is applied only when it differs from the current one, which here is
			// the starting panel color.
			if (val != defBackColor)
			{
				_colorBack = Color.FromArgb(val);
				panel.BackColor = _colorBack;
			}

			string customColors = e.StateReadWrite.ReadString("main", "custom_colors", null);
			if (!string.IsNullOrWhiteSpace(customColors))
			{
				_customColors = DecodeCustomColors(customColors);
			}
		}

		private void DialogEwImageFullSizeViewEx_OnStateWrite(StateReadWriteEventArgs e)
		{
			e.StateReadWrite.Write("main", "color_back", _colorBack.ToArgb());
			// A null pattern is written as -1; a negative non-null value, as set by the
			// constructor, is not written at all.
			if (!_pattern.HasValue || _pattern >= 0)
			{
				e.StateReadWrite.Write("main", "pattern", _pattern ?? -1);
			}
			if (_customColors != null)
			{
				var tmp = EncodeCustomColors(_customColors);
				e.StateReadWrite.Write("main", "custom_colors", tmp);
			}
		}

		#endregion

		#region MouseUpDown and MouseClick events handling

		private void DialogEwImageFullSizeViewEx_MouseClick(object sender, MouseEventArgs e)
		{
			var prevNext = GetMouse(e);
			MoCli(sender, prevNext);
		}

		private void DialogEwImageFullSizeViewEx_MouseDown(object sender, MouseEventArgs e)
		{
			var prevNext = GetMouse(e);
			MoCli(sender, prevNext);
		}

		private void pictureBox_MouseClick(object sender, MouseEventArgs e)
		{
			MoCli(sender, GetMouse(e));
		}

		private void panel_MouseClick(object sender, MouseEventArgs e)
		{
			MoCli(sender, GetMouse(e));
		}

		private Tuple<bool, bool> GetMouse(MouseEventArgs e)
		{
			// True when e.Button has no bit outside XButton1, that is for XButton1 alone or for no
			// button; the next test works the same way for XButton2.
			Func<MouseButtons, bool> prev = (mb) => (mb | MouseButtons.XButton1) == MouseButtons.XButton1;
			Func<MouseButtons, bool> next = (mb) => (mb | MouseButtons.XButton2) == MouseButtons.XButton2;
			return new Tuple<bool, bool>(
				prev(e.Button),
				next(e.Button)
			);
		}

		private void MoCli(object sender, Tuple<bool, bool> prevNext)
		{
			MoCli(sender, prevNext.Item1, prevNext.Item2);
		}

		private void MoCli(object sender, bool prev, bool next)
		{
			// Previous wins when both flags are true, so at most one move is made per call.
			if (prev)
			{
				PrevClick(sender);
				return;
			}
			if (next)
			{
				NextClick(sender);
			}
		}

		#endregion
	}
}
