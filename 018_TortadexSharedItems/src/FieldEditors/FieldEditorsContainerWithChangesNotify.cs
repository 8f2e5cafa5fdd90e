using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using Zenrilin.Utils;

namespace Tortadex.SharedItems.FieldEditors
{
    /// <summary>
    /// Контейнер для полей редактирования с информацией для внутреннего использования о наличии измененных (пока еще не записанных в объект) полей.
    /// </summary>
    public class FieldEditorsContainerWithChangesNotify : FieldEditorsContainer
    {
        #region Life Cycle

        /// <summary>
        /// Конструктор.
        /// </summary>
        public FieldEditorsContainerWithChangesNotify()
        {
        }

        #endregion // Life Cycle

        #region Data

        /// <summary>
        /// Holds only the editors whose current string value differs from their default string
        /// value. An editor that returns to its default is removed, so the count reflects pending
        /// edits rather than ever-touched fields.
        /// </summary>
        private readonly HashSet<FieldEditBase> _ChangedFields = new HashSet<FieldEditBase>();

        #endregion // Data

        #region Public

        /// <summary>
        /// Признак наличия хотя бы одного измененного поля.
        /// </summary>
        public bool PendingChanges
        {
            get
            {
                // True while at least one editor differs from its default.
                return _ChangedFields.Count > 0;
            }
        }

        /// <summary>
        /// Список измененных полей.
        /// </summary>
        public HashSet<FieldEditBase> ChangedFields
        {
            get
            {
                // Returns the live set, not a copy. Callers that modify it bypass the change
                // notifications raised below.
                return _ChangedFields;
            }
        }

        #endregion // Public

        #region Protected

        /// <summary>
        /// Переопределенный обработчик нотлификаций об изменении значения какого-либо поля редактирования контейнера.
        /// </summary>
        /// <param name="sender">Источник события.</param>
        /// <param name="e">Параметры события.</param>
        protected override void OnFieldEditValueChanged(Object sender, EventArgs e)
        {
            // The cast assumes only FieldEditBase instances raise this event. Any other sender
            // throws InvalidCastException.
            FieldEditBase fieldEdit = (FieldEditBase)sender;
            // The comparison is ordinal string equality of the string forms. Values that differ
            // only in formatting (for example "1.0" against "1") count as changed.
            if (fieldEdit.EditValueAsString == fieldEdit.DefaultValueAsString)
            {
                // Если поле перешло от измененного к неизмененному.
                if (_ChangedFields.Contains(fieldEdit))
                {
                    _ChangedFields.Remove(fieldEdit);
                    // Notifies only on a real transition, so listeners are not flooded by repeated
                    // edits to an already changed field.
                    this.OnPropertyChanged(PropertyUtils.GetPropertyName<HashSet<FieldEditBase>>(() => this.ChangedFields));
                }
            }
            else
            {
                // Если поле перешло от неизмененного к измененному.
                if (!_ChangedFields.Contains(fieldEdit))
                {
                    _ChangedFields.Add(fieldEdit);
                    this.OnPropertyChanged(PropertyUtils.GetPropertyName<HashSet<FieldEditBase>>(() => this.ChangedFields));
                }
            }
        }

        #endregion // Protected
    }
}
