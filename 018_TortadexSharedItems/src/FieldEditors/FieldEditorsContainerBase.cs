using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;

using Zenrilin;
using Zenrilin.Windows.Forms;

namespace Tortadex.SharedItems.FieldEditors
{
    /// <summary>
    /// Контейнер для полей редактирования с внутренним описанием коллекции полей редактирования.
    /// Этот класс не сохраняет ссылок на входящие в него FieldEdit'ы.
    /// Родителем для FieldEdit'ов является внутренний производный контейнер.
    /// </summary>
    public class FieldEditorsContainerBase : RefsUserControl
    {
        #region Life Cycle

        /// <summary>
        /// Создать контейнер.
        /// </summary>
        public FieldEditorsContainerBase()
        {
        }

        #endregion // Life Cycle

        #region Styling
        [Category("Icarus")]
        [DefaultValue(140)]
        public Int32 CaptionWidth
        {
            get
            {
                return _CaptionWidth;
            }
            set
            {
                // The event fires on every assignment, even when the value is unchanged, so
                // handlers should tolerate repeats.
                _CaptionWidth = value;
                if (CaptionWidthChanged != null)
                    CaptionWidthChanged(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Must match the DefaultValue attribute above, or the designer serializes the default as
        /// an explicit value.
        /// </summary>
        private Int32 _CaptionWidth = 140;
        #endregion

        #region Public

        /// <summary>
        ///  Событие-сообщение о команде FieldEdit.
        /// </summary>
        [Category("Icarus")]
        public event FieldEditCommandHandler FieldEditCommand;

        /// <summary>
        /// The event name is kept with its spelling as is. Renaming it breaks existing subscribers
        /// and designer-generated code.
        /// </summary>
        [Category("Icarus")]
        public event FieldEditNotifyHandler FieldEditFlagsChagned;
        [Category("Icarus")]
        public event FieldEditCommandsPopupBeforeShowHandler FieldEditCommandsPopupBeforeShow;

        /// <summary>
        /// When false, a right click on a caption does nothing in this class.
        /// </summary>
        public Boolean ShowCommandsPopupOnCaption { get; set; }

        #endregion // Public

        #region Protected

        /// <summary>
        /// Вызвать событие FieldEditCommand, доступное внешним обработчикам.
        /// </summary>
        /// <param name="aFieldEdit">Поле редактирования, источник команды.</param>
        /// <param name="aCommand">Команда.</param>
        protected internal virtual void DoFieldEditCommand(FieldEditBase aFieldEdit, String aCommand)
        {
            // Raised with the container as sender. The originating editor travels in the event
            // arguments.
            if (this.FieldEditCommand != null)
                this.FieldEditCommand(this, new FieldEditCommandEventArgs(aFieldEdit, aCommand));
        }

        /// <summary>
        /// Оповещение об изменении флагов форматирования в FieldEditBase.
        /// </summary>
        /// <param name="aFieldEdit">Поле редактирования.</param>
        protected internal virtual void OnFieldEditFlagsChanged(FieldEditBase aFieldEdit)
        {
            if (this.FieldEditFlagsChagned != null)
                this.FieldEditFlagsChagned(this, new FieldEditNotifyEventArgs(aFieldEdit));
        }

        /// <summary>
        /// Обработать опускание кнопки мыши на FieldEdit'е. Например, на заголовке.
        /// </summary>
        /// <param name="aFieldEdit">FieldEdit, на котором опустили кнопку мыши.</param>
        /// <param name="e">Данные события.</param>
        protected internal virtual void DoFieldEditCaptionMouseDown(FieldEditBase aFieldEdit, MouseEventArgs e)
        {
            // Only the right button opens the popup, and only when the container enables it. Other
            // buttons are ignored here.
            if (e.Button == MouseButtons.Right && this.ShowCommandsPopupOnCaption)
                aFieldEdit.ShowCommandsPopup();
        }

        /// <summary>
        /// Оповещение о том, что показывается popup-меню для команд FieldEdit'а.
        /// </summary>
        /// <param name="aFieldEdit">Поле редактирования, которое запрашивает меню.</param>
        /// <param name="aMenuItems">Пункты меню.</param>
        protected internal virtual void DoFieldEditCommandsPopupBeforeShow(FieldEditBase aFieldEdit, IPopupMenuItems aMenuItems)
        {
            // Subscribers receive the same menu items object, so they can change it before the
            // menu is displayed.
            if (this.FieldEditCommandsPopupBeforeShow != null)
                this.FieldEditCommandsPopupBeforeShow(this, new FieldEditCommandsPopupBeforeShowEventArgs(aFieldEdit, aMenuItems));
        }
        
        /// <summary>
        /// Raised from the CaptionWidth setter so that hosted editors can realign their captions.
        /// </summary>
        [Category("Icarus")]
        public event EventHandler CaptionWidthChanged;
        #endregion // Protected
    }
}
