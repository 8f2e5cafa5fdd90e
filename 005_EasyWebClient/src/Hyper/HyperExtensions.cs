/*
 * Extension helpers for Hyperion editors and data views: GetChecked reads a checkbox value with a
 * fallback, and the FindAnd methods hand key values and a RowAction to FindAndDoActionOnRow only
 * when the view has rows. Each id overload wraps the id as a single Id key.
 */
namespace EasyWeb.Client.Hyper
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Hyperion.Schema;
    using Zenrilin;
    using Zenrilin.Utils;


    public static partial class HyperExtensions
    {
        public static bool GetChecked( this FieldEditCheckBox aFieldEditCheckBox, bool aDefaultValueIfUndefined = false )
        {
            // An EditValue that converts to no boolean falls back to the given default, which is
            // false unless stated.
            return aFieldEditCheckBox.EditValue.ConvertObject<Boolean?>().GetValueOrDefault( aDefaultValueIfUndefined );
        }


        public static void FindAndSelectRow( this DataViewBase dataViewBase, object id )
        {
            // Does nothing on a null id, a null view, a missing source or an empty source.
            if( id != null && dataViewBase?.DataTableSource != null && dataViewBase.DataTableSource.Any() )
                FindAndDoActionOnRow( dataViewBase, new NamedParams { { "Id", id } }, RowAction.Select );
        }


        public static void FindAndSelectRow( this DataViewBase dataViewBase, NamedParams aKeyValues )
        {
            // The key-value overload also does nothing when the key set is null or empty.
            if( dataViewBase?.DataTableSource != null && dataViewBase.DataTableSource.Any() && aKeyValues != null && aKeyValues.Count > 0 )
                FindAndDoActionOnRow( dataViewBase, aKeyValues, RowAction.Select );
        }


        public static void FindAndRefreshRow( this DataViewBase dataViewBase, object id )
        {
            if( id != null && dataViewBase?.DataTableSource != null && dataViewBase.DataTableSource.Any() )
                FindAndDoActionOnRow( dataViewBase, new NamedParams { { "Id", id } }, RowAction.Refresh );
        }


        public static void FindAndRefreshRow( this DataViewBase dataViewBase, NamedParams aKeyValues )
        {
            if( dataViewBase?.DataTableSource != null && dataViewBase.DataTableSource.Any() && aKeyValues != null && aKeyValues.Count > 0 )
                FindAndDoActionOnRow( dataViewBase, aKeyValues, RowAction.Refresh );
        }


        private enum RowAction
        {
            Select, Refresh, Remove
        }
    }
}
