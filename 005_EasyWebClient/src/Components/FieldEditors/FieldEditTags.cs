/*
 * A text field editor that converts tags through TagsHelper whenever its value is read or written.
 */
namespace EasyWeb.Client.Components.FieldEditors
{
    using System;
    using EasyWeb.Interfaces;
    using Tortadex.SharedItems;
    using Tortadex.SharedItems.Controls;

    /// <summary>
    /// Поле ввода данных - Теги
    /// </summary>
    public class FieldEditTags :
        FieldEditBasicText
    {
        /// <summary>
        /// Значение поля
        /// </summary>
        public override object EditValue
        {
            get
            {
                // Each read converts the current text; the text itself is not stored in converted
                // form.
                return TagsHelper.ConvertTagsToDbValue(Convert.ToString(base.EditValue), false);
            }
            set
            {
                base.EditValue = TagsHelper.ConvertTagsFromDbValue(Convert.ToString(value), false);
            }
        }
    }
}
