/*
 * Detail editor for EwSysSubViewPlacement records, which tie a sub view provider to a placement
 * provider, with a master object, caption, position, activity flag and note. Both provider sets
 * are loaded from SubViewsManager, keyed by Identifier, when creating or editing starts. While
 * creating, picking one provider narrows the other combo to providers whose SubViewTypeMatch sets
 * intersect, and picking a placement reloads the master object choices from that placement's root
 * objects. The caption is multilingual: per-language texts live in serialized LangTextData under
 * the record's "XlData" field, and the "Caption" column holds the any-language text. Updates,
 * inserts and deletes clear the SubViewsManager placement cache.
 */
#region using ..

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using Centaur.Client.Qx;
using Centaur.Data;
using EasyWeb.Client.Interfaces.SubViews;
using EasyWeb.Interfaces;
using Tortadex.Application;
using Tortadex.Application.DetailEditors;
using Tortadex.SharedItems;
using Tortadex.SharedItems.Controls;
using Zenrilin;
using Tortadex.CentaurClient;
using DevExpress.XtraEditors;
using EditLabel = Zenrilin.Windows.Forms.EditLabel;
using Button = Zenrilin.Windows.Forms.DevExpress.SimpleButton;
using Zenrilin.Utils;
using Zenrilin.Windows.Forms;

#endregion

namespace EasyWeb.Client.Forms.SubViews
{
   [DetailEditor("ew_system:EwSysSubViewPlacement", typeof (Properties.Resources), "EwSysSubViewPlacement_DetailEwSysSubViewPlacement_DisplayName", "Id")]
   [PluginActionIcon("icon_sub_views", typeof(Icons.ResourceIcons))]
   [PluginForm(Singleton = true)]
   public partial class DetailSubViewDefinition : DetailEditorFormValidation
   {
      /// <summary>
      /// Keyed by provider Identifier and replaced whole by InitProviderLists; until that runs they
      /// are empty, so every lookup in the change handlers fails.
      /// </summary>
      private Dictionary<string, ISubViewProvider> _SubViewProviders = new Dictionary<string, ISubViewProvider>();
      private Dictionary<string, ISubViewPlacementProvider> _SubViewPlacementProviders = new Dictionary<string, ISubViewPlacementProvider>();
      /// <summary>
      /// Drives which language edit_Caption shows; InitCustom sets it to the any-language
      /// identifier.
      /// </summary>
      private readonly EasyWeb.Client.Components.Edits.LangContextController _LangContextController = new EasyWeb.Client.Components.Edits.LangContextController();

      #region constructor ..

      public DetailSubViewDefinition()
      {
         // InitializeComponent must run first, since InitCustom and the relayout both use the
         // controls it creates.
         InitializeComponent();
         InitCustom();
         HackToDisplayErrorProviderIcons();
      }

      /// <summary>
      /// Relayouts the two provider combos: each one loses its built-in caption, is moved to
      /// edit_Note's X and narrowed to edit_Note's width, and a separate label with the old caption
      /// fills the freed space at the old location. Example: a combo 400 wide next to a note 300
      /// wide gets a label 100 wide at its old spot and is itself 300 wide.
      /// </summary>
      private void HackToDisplayErrorProviderIcons()
      {
         int xHacked = edit_Note.Location.X;
         int wHacked = edit_Note.Size.Width;

         Func<string, Point, Size, Control> createLabel = (c, p, s) => new EditLabel
         {
            BackColor = System.Drawing.Color.Gainsboro, Font = new Font("Tahoma", 8.25F), ForeColor = System.Drawing.Color.Black,
            Location = p, Padding = new Padding(0, 3, 0, 0), Size = s, TabIndex = 73, Text = c
         };
         Action<Tortadex.SharedItems.FieldEditors.FieldEditBase> func = fe =>
         {
            var loc = fe.Location;
            fe.CaptionWidth = -1;
            string caption = fe.Caption;
            fe.Caption = "";
            var w = fe.Width - wHacked;
            fe.Width = wHacked;
            fe.Location = new Point(xHacked, loc.Y);
            // The label goes into the combo's own parent, so the old location keeps the same
            // coordinates.
            fe.Parent.Controls.Add(createLabel(caption, loc, new Size(w, fe.Height)));
         };

         func(edit_SubViewProvider);
         func(edit_SubViewPlacementProvider);
      }

      private void InitCustom()
      {
         SharedResources.SetDefaultStyle(this, false);

         // The controller is set up and attached before Init, and multilingual mode is switched on
         // only after Init.
         _LangContextController.CanSelectDefaultLang = true;
         _LangContextController.Lang = EwUtils.LangAnyIdentifier;
         edit_Caption.LangController = _LangContextController;
         edit_Caption.Init();
         edit_Caption.MultiLanguage = true;
      }

      #endregion

      /// <summary>
      /// Deletes by key fields straight through the module without opening the form, then drops the
      /// cached placements so later lookups do not return the removed one.
      /// </summary>
      public static void DetailDelete(DetailEditorInfo editorInfo, NamedParams fields)
      {
         QxDataRecord.DeleteRecordDirect(ModuleIndex.GetQxModule(), "EwSysSubViewPlacement", fields, editorInfo.KeyFields);
         SubViewsManager.ClearSubViewPlacementCache();
      }

      private void InitProviderLists()
      {
         // ToDictionary throws if two providers share an Identifier; keys here are case-sensitive,
         // while the combo matching below ignores case.
         _SubViewProviders = SubViewsManager.GetSubViewProviders().ToDictionary(it => it.Identifier);
         _SubViewPlacementProviders = SubViewsManager.GetSubViewPlacementProviders().ToDictionary(it => it.Identifier);
      }

      private void DetailSubViewDefinition_EditorStartCreate(DetailEditorFormEventParamsArgs e)
      {
         InitProviderLists();
         // sprememba placementa je mozna ob novi staviti, potem pa ne veè!
         if (e.Params.ContainsAndNotNullOrEmpty("SubViewPlacementIdentifier"))
         {
            // ste bili pri poslanem prej id placement-a - tega namerno ne spremenljivamo!
            edit_SubViewPlacementProvider.EditValue = e.Params.GetString("SubViewPlacementIdentifier");
            edit_SubViewPlacementProvider.ReadOnly = true;
         }
         // Unlike the placement check, Contains alone is used, so an empty MasterObject parameter
         // still sets and locks the combo.
         if (e.Params.Contains("MasterObject"))
         {
            edit_MasterObject.EditValue = e.Params.GetString("MasterObject"); 
            edit_MasterObject.ReadOnly = true;
         }

         btnOk.Text = Lang_SaveConfig; // "Shrani konfiguracijo"
         // The button text is taken from a localized string before the width is fixed at 140.
         btnOk.Width = 140;
      }

      /// <summary>
      /// An existing record gets both full provider lists, and all three selection combos are
      /// locked; with the provider combos read-only, their change handlers skip all narrowing.
      /// </summary>
      private void DetailSubViewDefinition_EditorStartEdit(DetailEditorFormEventParamsArgs e)
      {
         InitProviderLists();

         edit_SubViewProvider.SetItems(_SubViewProviders.Values.Select(it => new ValueOptionItem { Text = it.DisplayName, Value = it.Identifier }).ToArray(), true, true);
         edit_SubViewPlacementProvider.SetItems(_SubViewPlacementProviders.Values.Select(it => new ValueOptionItem { Text = it.DisplayName, Value = it.Identifier }).ToArray(), true, true);

         edit_SubViewProvider.ReadOnly = true;
         edit_SubViewPlacementProvider.ReadOnly = true;
         edit_MasterObject.ReadOnly = true;
      }

      /// <summary>
      /// Set while an update method clears the other combo to DBNull, so the resulting change event
      /// does not start another round of narrowing and recursion.
      /// </summary>
      private bool _NotHandleSubViewProviderEditValueChanged = false;
      private bool _NotHandleSubViewPlacementProviderEditValueChanged = false;
      private void edit_SubViewProvider_EditValueChanged(object sender, EventArgs e)
      {
         if (_NotHandleSubViewProviderEditValueChanged)
            return;

         if (edit_SubViewProvider.ReadOnly)
            return;

         // The placement list is recalculated from the new sub view first, then the sub view list
         // from whatever placement remains.
         UpdateSubViewPlacementProviderSource();
         UpdateSubViewProviderSource();
      }

      /// <summary>
      /// When both combos are empty or both set, both get full lists. If a sub view is chosen, the
      /// placement combo is editable and the provider is known, placements sharing at least one
      /// SubViewTypeMatch entry are collected; a current placement outside them is cleared.
      /// Example: sub view matches {A, B}, placements P1 {B} and P2 {C} give [P1], and a selected
      /// P2 is cleared. Only when the sub view alone was set does that narrowed list replace the
      /// items.
      /// </summary>
      private void UpdateSubViewPlacementProviderSource()
      {
         bool subViewIsEmpty = string.IsNullOrEmpty(edit_SubViewProvider.EditValueAsString);
         bool placementIsEmpty = string.IsNullOrEmpty(edit_SubViewPlacementProvider.EditValueAsString);

         // trying to count with reading from existing records (determinating which one to set RO)
         bool provideFullSource = false;
         if (subViewIsEmpty == placementIsEmpty)
         {
            provideFullSource = true;
            edit_SubViewProvider.SetItems(_SubViewProviders.Values.Select(it => new ValueOptionItem { Text = it.DisplayName, Value = it.Identifier }).ToArray(), true, true);
            edit_SubViewPlacementProvider.SetItems(_SubViewPlacementProviders.Values.Select(it => new ValueOptionItem { Text = it.DisplayName, Value = it.Identifier }).ToArray(), true, true);
         }

         ISubViewProvider svp;
         if (!subViewIsEmpty && !edit_SubViewPlacementProvider.ReadOnly && _SubViewProviders.TryGetValue(edit_SubViewProvider.EditValueAsString, out svp))
         {
            var subViewTypeMatch = svp.SubViewTypeMatch;
            var source = _SubViewPlacementProviders.Values
               .Where(it => it.SubViewTypeMatch.Intersect(subViewTypeMatch).Any())
               .Select(it => new ValueOptionItem { Text = it.DisplayName, Value = it.Identifier }).ToArray();

            // Only Value is filled, because the comparer looks at Value alone and ignores case.
            var current = new ValueOptionItem { Value = edit_SubViewPlacementProvider.EditValueAsString };
            if (!source.Contains(current, new PredicateEqualityComparer<ValueOptionItem>((a, b) => StringComparer.OrdinalIgnoreCase.Equals(a.Value, b.Value))))
            {
               try
               {
                  _NotHandleSubViewPlacementProviderEditValueChanged = true;
                  edit_SubViewPlacementProvider.EditValue = DBNull.Value;
               }
               finally
               {
                  _NotHandleSubViewPlacementProviderEditValueChanged = false;
               }
            }
            if (!provideFullSource)
            {
               edit_SubViewPlacementProvider.SetItems(source, true, true);
               return;
            }
         }

         // Reached when nothing narrowed the list or both combos held values, so the full list is
         // restored.
         edit_SubViewPlacementProvider.SetItems(_SubViewPlacementProviders.Values.Select(it => new ValueOptionItem { Text = it.DisplayName, Value = it.Identifier }).ToArray(),
            true, true);
      }

      private void edit_SubViewPlacementProvider_EditValueChanged(object sender, EventArgs e)
      {
         string identifier = edit_SubViewPlacementProvider.EditValueAsString;

         ISubViewPlacementProvider placementProvider;
         // An identifier with no exported provider leaves the master object list as it is.
         if (!string.IsNullOrEmpty(identifier) && _SubViewPlacementProviders.TryGetValue(identifier, out placementProvider))
         {
            // Master object choices run before the read-only and suppression checks, so a
            // placement preset on create or shown on edit still fills this list.
            var source = placementProvider.LoadRootObjects()
               .Select(it => new ValueOptionItem { Text = it.Summary, Value = it.EwObjectIdentifier }).ToArray();

            string mo = edit_MasterObject.EditValueAsString;
            edit_MasterObject.SetItems(source, true, true);
            // The previous master object survives only if the new root objects still contain it,
            // compared case-insensitively.
            if (!source.Any(oi => StringComparer.InvariantCultureIgnoreCase.Equals(oi.Value, mo)))
            {
               edit_MasterObject.EditValue = DBNull.Value;
            }
         }

         // A locked placement and a suppressed change both stop here, after the master object list
         // was already refreshed.
         if (edit_SubViewPlacementProvider.ReadOnly)
            return;

         if (_NotHandleSubViewPlacementProviderEditValueChanged)
            return;

         UpdateSubViewProviderSource();
         UpdateSubViewPlacementProviderSource();
      }

      /// <summary>
      /// Same steps as UpdateSubViewPlacementProviderSource with the roles swapped; no read-only
      /// check is made on the sub view combo here.
      /// </summary>
      private void UpdateSubViewProviderSource()
      {
         bool subViewIsEmpty = string.IsNullOrEmpty(edit_SubViewProvider.EditValueAsString);
         bool placementIsEmpty = string.IsNullOrEmpty(edit_SubViewPlacementProvider.EditValueAsString);

         // trying to count with reading from existing records (determinating which one to set RO)
         bool provideFullSource = false;
         if (subViewIsEmpty == placementIsEmpty)
         {
            provideFullSource = true;
            edit_SubViewProvider.SetItems(_SubViewProviders.Values.Select(it => new ValueOptionItem { Text = it.DisplayName, Value = it.Identifier }).ToArray(), true, true);
            edit_SubViewPlacementProvider.SetItems(_SubViewPlacementProviders.Values.Select(it => new ValueOptionItem { Text = it.DisplayName, Value = it.Identifier }).ToArray(), true, true);
         }

         ISubViewPlacementProvider svpp;
         if (!placementIsEmpty && _SubViewPlacementProviders.TryGetValue(edit_SubViewPlacementProvider.EditValueAsString, out svpp))
         {
            var spTypeMatch = svpp.SubViewTypeMatch;
            var source = _SubViewProviders.Values
               .Where(it => it.SubViewTypeMatch.Intersect(spTypeMatch).Any())
               .Select(it => new ValueOptionItem { Text = it.DisplayName, Value = it.Identifier }).ToArray();

            var current = new ValueOptionItem { Value = edit_SubViewProvider.EditValueAsString };
            if (!source.Contains(current, new PredicateEqualityComparer<ValueOptionItem>((a, b) => StringComparer.OrdinalIgnoreCase.Equals(a.Value, b.Value))))
            {
               try
               {
                  _NotHandleSubViewProviderEditValueChanged = true;
                  edit_SubViewProvider.EditValue = DBNull.Value;
               }
               finally
               {
                  _NotHandleSubViewProviderEditValueChanged = false;
               }
            }
            if (!provideFullSource)
            {
               edit_SubViewProvider.SetItems(source, true, true);
               return;
            }
         }

         edit_SubViewProvider.SetItems(_SubViewProviders.Values.Select(it => new ValueOptionItem { Text = it.DisplayName, Value = it.Identifier }).ToArray(),
            true, true);
      }

      private void DetailSubViewDefinition_EditorAfterUpdate(DetailEditorFormEventArgs e)
      {
         SubViewsManager.ClearSubViewPlacementCache();
      }

      private void DetailSubViewDefinition_EditorAfterInsert(DetailEditorFormEventArgs e)
      {
         SubViewsManager.ClearSubViewPlacementCache();
      }

      private void DetailSubViewDefinition_EditorSetDataIntoRecord(DetailEditorFormEventArgs e)
      {
         // MasterObjectId is written from the combo's string form on top of its data binding.
         e.DataRecord["MasterObjectId"] = edit_MasterObject.EditValueAsString;
      }

      /// <summary>
      /// Deserializes XlData, when present, into LangTextData, then puts the record's Caption value
      /// into that field's item (or a new one) as the any-language text before loading the editor.
      /// Example: Caption "Main" with a stored any-language text "Old" loads "Main". Deserialize
      /// runs before the try, so only later failures are swallowed.
      /// </summary>
      protected override void editor_GetDataFromRecord()
      {
         byte[] xmlConfigData = record["XlData"] as byte[];
         LangTextData xlConfig = new LangTextData(true);

         if (xmlConfigData != null)
         {
            xlConfig.Deserialize(xmlConfigData);
         }
         try
         {
            // get text from field
            string fieldName = edit_Caption.FieldName;
            object text = record[fieldName];
            LangTextDataItem item = xlConfig.FindItem(fieldName) ?? new LangTextDataItem();
            // A null or DBNull caption becomes an empty string through Convert.ToString.
            item[EwUtils.LangAnyIdentifier] = Convert.ToString(text);
            edit_Caption.LoadTexts(item);
         }
         catch
         { }
      }

      /// <summary>
      /// Merges the editor's texts into the stored LangTextData, writes the any-language text to
      /// the Caption column and the reserialized bytes back to XlData. Exceptions are swallowed,
      /// and writes made before one stay in the record.
      /// </summary>
      protected override void editor_SetDataIntoRecord()
      {
         byte[] xmlConfigData = record["XlData"] as byte[];
         LangTextData xlConfig = new LangTextData(true);
         try
         {
            if (xmlConfigData != null)
            {
               xlConfig.Deserialize(xmlConfigData);
            }

            string fieldName = edit_Caption.FieldName;
            edit_Caption.SaveTexts(xlConfig, fieldName);
            record[fieldName] = xlConfig.GetText(fieldName, EwUtils.LangAnyIdentifier, true);
            record["XlData"] = xlConfig.Serialize();
         }
         catch
         { }
      }
   }
}
