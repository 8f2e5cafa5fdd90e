/*
 * Property-grid drop-down editor for picking a relation provider. It lists every registered
 * provider as an identifier/name pair sorted by name, adds a marked entry when the current
 * identifier is not registered, and preselects the current value. It returns the chosen identifier
 * only when the user confirms with a click or Enter. The instance fields carry the editor service,
 * the confirmation flag and the unregistered entry between EditValue and its event handlers for
 * one drop-down session. Static helpers provide the list and display names that the type converter
 * reuses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using EasyWeb.Client.Interfaces.UserObjectRelations;
using EasyWeb.Client.Properties;
using Zenrilin.PropertyBag;

namespace EasyWeb.Client.Components.CustomFields
{
   internal class UITypeEditorEwSysObjectRelation : UITypeEditor
   {
      private IWindowsFormsEditorService _EditorService;
      private bool _SelectConfirmed;
      private KeyValuePair<string, string>? _NonExistingItem;

      public override bool IsDropDownResizable
      {
         get { return true; }
      }

      public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
      {
         return UITypeEditorEditStyle.DropDown;
      }

      /// <summary>
      /// Edits only when the instance is a FieldConfigBase and an editor service is available;
      /// otherwise the value comes back unchanged. Escape, or closing the drop-down without
      /// confirming, keeps the old value, and null is always returned as "".
      /// </summary>
      public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
      {
         if (context.Instance is FieldConfigBase)
         {
            _EditorService = provider.GetService(typeof (IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            if (_EditorService != null)
            {
               var lb = BuildListBox(value, context);

               lb.PreviewKeyDown += LbOnPreviewKeyDown;
               lb.Click += ConfirmByClick;

               // The flag is reset before DropDownControl, which returns only after the drop-down
               // closes, so only a confirmation during this session counts.
               _SelectConfirmed = false;
               _EditorService.DropDownControl(lb);
               if (_SelectConfirmed)
               {
                  if (lb.SelectedItem is KeyValuePair<string, string>)
                  {
                     value = ((KeyValuePair<string, string>)lb.SelectedItem).Key;
                  }
                  else
                  {
                     // Reached when the drop-down is confirmed while SelectedItem is not a pair,
                     // for example when nothing is selected.
                     throw new Exception(Resources.Exception_UITypeEditorEwSysObjectRelation_EditValue);
                  }
               }
            }
         }

         return value ?? string.Empty;
      }

      private void ConfirmByClick(object sender, EventArgs eventArgs)
      {
         _SelectConfirmed = true;
         if (_EditorService != null)
         {
            _EditorService.CloseDropDown();
         }
      }

      /// <summary>
      /// Escape cancels and Enter confirms, and both close the drop-down. Any other key returns
      /// early and leaves it open.
      /// </summary>
      private void LbOnPreviewKeyDown(object sender, PreviewKeyDownEventArgs a)
      {
         switch (a.KeyData)
         {
            case Keys.Escape:
               _SelectConfirmed = false;
               break;
            case Keys.Return:
               _SelectConfirmed = true;
               break;
            default:
               return;
         }

         if (_EditorService != null)
         {
            _EditorService.CloseDropDown();
         }
      }

      /// <summary>
      /// Builds the owner-drawn list and selects the entry whose key matches the current value,
      /// ignoring case. It also widens the list to fit the longest name.
      /// </summary>
      private ListBox BuildListBox(object defaultValue, ITypeDescriptorContext context)
      {
         var lb = new ListBox();

         lb.DrawMode = DrawMode.OwnerDrawFixed;
         lb.BorderStyle = BorderStyle.None;
         lb.DrawItem += LbOnDrawItem;
         lb.DisplayMember = nameof(KeyValuePair<string,string>.Value);
         lb.ValueMember = nameof(KeyValuePair<string, string>.Key);

         // get source for selecting
         var source = GetSource();

         _NonExistingItem = null;
         string defaultStr = string.Empty;
         if (defaultValue != null)
         {
            if (defaultValue is KeyValuePair<string, string>)
            {
               defaultStr = ((KeyValuePair<string, string>) defaultValue).Key;
            }
            else if (defaultValue is string)
            {
               defaultStr = (string) defaultValue;
            }

            // A current identifier that no registered provider has, compared case-insensitively,
            // gets an entry named by GetNonExistingItemName so it can still be shown and selected.
            if (!string.IsNullOrEmpty(defaultStr) && !source.Any(kvp => string.Equals(kvp.Key, defaultStr, StringComparison.OrdinalIgnoreCase)))
            {
               _NonExistingItem = new KeyValuePair<string, string>(defaultStr, GetNonExistingItemName(defaultStr));
            }
         }

         // add not existing item
         if (_NonExistingItem != null)
         {
            // The index is 0 for an empty source and 1 otherwise. Items are sorted by name below,
            // so this position does not affect the order shown.
            source.Insert(Math.Min(1, source.Count), _NonExistingItem.Value);
         }

         // populate items
         int width = lb.Width;
         int height = lb.Height;
         int defaultIndex = -1;
         int index = 0;
         foreach (KeyValuePair<string, string> item in source.OrderBy(kvp => kvp.Value))
         {
            if (defaultIndex == -1 && string.Equals(item.Key, defaultStr, StringComparison.OrdinalIgnoreCase))
            {
               defaultIndex = index;
            }

            Size txtSize = TextRenderer.MeasureText(item.Value, lb.Font);
            width = Math.Max(width, txtSize.Width);
            height += txtSize.Height;

            lb.Items.Add(item);
            index++;
         }

         if (defaultIndex > -1)
         {
            lb.SetSelected(defaultIndex, true);
         }
         
         // When the summed text heights exceed the box height, 22 extra pixels are added; for
         // example, a measured width of 180 becomes 202.
         lb.Width = lb.Height < height ? width + 22 : width;

         return lb;
      }

      /// <summary>
      /// Builds a new list on every call, so callers can insert into it without touching the
      /// provider registry.
      /// </summary>
      internal static List<KeyValuePair<string, string>> GetSource()
      {
         var result = new List<KeyValuePair<string, string>>();

         foreach (var rp in UserObjectRelationManager.GetUserObjectRelationProviders())
         {
            result.Add(new KeyValuePair<string, string>(rp.Identifier, rp.Name));
         }

         return result;
      }

      /// <summary>
      /// Entries whose name ends with the not-exists suffix get a pale orange background, or
      /// DarkOrange when selected, and always use the window text colour. Other entries switch to
      /// the highlight text colour when selected. A negative index, which occurs with an empty
      /// list, draws nothing.
      /// </summary>
      private void LbOnDrawItem(object sender, DrawItemEventArgs e)
      {
         if (e.Index < 0)
         {
            return;
         }

         e.DrawBackground();
         e.DrawFocusRectangle();
         var r = e.Bounds;
         var lb = (ListBox)sender;
         KeyValuePair<string, string> kvp = (KeyValuePair<string, string>)lb.Items[e.Index];
         bool isNonExisting = kvp.Value.EndsWith(Resources.UITypeEditorEwSysObjectRelation_LbOnDrawItem_NotExists);
         if (isNonExisting)
         {
            using (Brush backgroundBrush = new SolidBrush((e.State & DrawItemState.Selected) == DrawItemState.Selected ? Color.DarkOrange : Color.FromArgb(255, 216, 201)))
            {
               e.Graphics.FillRectangle(backgroundBrush, r);
            }
         }
         using (Brush foreBrush = new SolidBrush((!isNonExisting && ((e.State & DrawItemState.Selected) == DrawItemState.Selected)) ? SystemColors.HighlightText : SystemColors.WindowText))
         {
            e.Graphics.DrawString(kvp.Value, lb.Font, foreBrush, r.X, r.Y);
         }
      }

      /// <summary>
      /// Produces "[identifier]" followed by the not-exists suffix. LbOnDrawItem detects that same
      /// suffix to colour the entry.
      /// </summary>
      internal static string GetNonExistingItemName(string name)
      {
         return "[" + name + "]" + Resources.UITypeEditorEwSysObjectRelation_LbOnDrawItem_NotExists;
      }

      internal static string GetItemName(KeyValuePair<string, string> item)
      {
         return item.Value;
      }
   }
}
