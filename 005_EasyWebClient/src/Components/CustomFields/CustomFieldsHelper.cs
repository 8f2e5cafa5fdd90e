/*
 * Adds and removes DevExpress grid columns to match a CustomFieldsConfig, and puts HTML text-block
 * fields on tab pages of their own. Each extension method walks the config's fields in
 * IterateByIndexPos order and does nothing when the config is null. Fields are filtered by
 * Enabled, a per-grid visibility flag and a Changeability other than Hidden. Each new column is
 * set up by its field through ConfigureGridViewColumn and then given the same large VisibleIndex.
 * CreateExtraTabs handles one editor-creation event and takes the field away from the default
 * container when the field is an HTML tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using EasyWeb.Interfaces.Configuration.CustomFields;
using Tortadex.SharedItems.FieldEditors;

namespace EasyWeb.Client.Components.CustomFields
{
   public static class CustomFieldsHelper
   {
      /// <summary>
      /// Visible index given to every added column; each new column gets this same large value, so
      /// it is placed after the columns that are already visible.
      /// </summary>
      public const int LastVisibleFieldConstant = 2000;

      /// <summary>
      /// Looks up columns by field name alone, without checking Enabled or visibility, so any
      /// column bound to a configured field name is removed. Fields that have no column get null
      /// from ColumnByFieldName and are skipped.
      /// </summary>
      public static void RemoveGridColumnsFromCustomFieldsConfig(this CustomFieldsConfig fieldsConfig, GridView gridView)
      {
         if (fieldsConfig != null)
         {
            foreach (FieldConfigBase FieldConfig in fieldsConfig.IterateByIndexPos)
            {
               GridColumn col = gridView.Columns.ColumnByFieldName(FieldConfig.FieldName);
               if (col != null)
               {
                  gridView.Columns.Remove(col);
               }
            }
         }
      }

      /// <summary>
      /// No existing column is looked up here, so each call adds one fresh column for every field
      /// that passes the filter.
      /// </summary>
      public static void CreateGridColumnsFromCustomFieldsConfig(this CustomFieldsConfig fieldsConfig, GridView gridView)
      {
         if (fieldsConfig != null)
         {
            foreach (FieldConfigBase FieldConfig in fieldsConfig.IterateByIndexPos)
            {
               if (FieldConfig.Enabled && FieldConfig.GridColumnVisible && FieldConfig.Changeability != FieldConfigItemChangeability.Hidden)
               {
                  GridColumn col = gridView.Columns.Add();
                  FieldConfig.ConfigureGridViewColumn(col);
                  col.VisibleIndex = LastVisibleFieldConstant;
               }
            }
         }
      }

      /// <summary>
      /// Same as CreateGridColumnsFromCustomFieldsConfig, but it filters on ShowInSelectorGrid and
      /// reuses a column that already matches.
      /// </summary>
      public static void CreateSelectorGridColumnsFromCustomFieldsConfig(this CustomFieldsConfig fieldsConfig, GridView gridView)
      {
         if (fieldsConfig != null)
         {
            foreach (FieldConfigBase FieldConfig in fieldsConfig.IterateByIndexPos)
            {
               if (FieldConfig.Enabled && FieldConfig.ShowInSelectorGrid && FieldConfig.Changeability != FieldConfigItemChangeability.Hidden)
               {
                  GridColumn col = gridView.Columns.ColumnByFieldName(FieldConfig.FieldName);
                  // A column is added when none exists or when the existing one differs in caption
                  // or field name case-insensitively; a column matching both is left alone.
                  if (col == null || StringComparer.OrdinalIgnoreCase.Compare(col.Caption, FieldConfig.Caption) != 0 || StringComparer.OrdinalIgnoreCase.Compare(col.FieldName, FieldConfig.FieldName) != 0)
                  {
                     GridColumn newcol = gridView.Columns.Add();
                     FieldConfig.ConfigureGridViewColumn(newcol);
                     newcol.VisibleIndex = LastVisibleFieldConstant;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Returns a new tab page only for a text block whose EditType is HtmlTab, whose
      /// Changeability is not Hidden and whose editor can be created. In every other case it
      /// returns null and leaves e unchanged.
      /// </summary>
      public static XtraTabPage CreateExtraTabs(XtraTabControl tabControl, CustomFieldsContainerCreateEditEventArgs e)
      {
         FieldConfigTextBlockBase fieldConfigTextBlock = e.FieldConfig as FieldConfigTextBlockBase;
         if (fieldConfigTextBlock != null && fieldConfigTextBlock.Changeability != FieldConfigItemChangeability.Hidden && fieldConfigTextBlock.EditType == FieldConfigTextBlockType.HtmlTab)
         {
            FieldEditBase fieldEdit = fieldConfigTextBlock.CreateFieldEdit();
            if (fieldEdit == null)
            {
               return null;
            }

            XtraTabPage page = tabControl.TabPages.Add(fieldConfigTextBlock.Caption);
            e.FieldEditor = fieldEdit;
            // Setting Handled and AddToDefaultContainer to false tells the event's raiser that the
            // editor has already been placed on this page.
            e.AddToDefaultContainer = false;
            e.Handled = true;
            page.Padding = new System.Windows.Forms.Padding(4);
            page.Controls.Add(fieldEdit);
            fieldEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            // A ReadOnly changeability makes the editor read-only; any other visible changeability
            // leaves it editable.
            fieldEdit.ReadOnly = fieldConfigTextBlock.Changeability == FieldConfigItemChangeability.ReadOnly;
            return page;
         }

         return null;
      }
   }
}
