using System.Drawing;
using Zenrilin;
using Tortadex.Application;

namespace Tortadex.SysMain
{
    /// <summary>
    /// A menu shortcut: an action plus the context parameters it runs with. Properties are set only
    /// inside this assembly.
    /// </summary>
    public class ActionShortcutLinkInfo
    {
        /// <summary>
        /// Путь к действию в дереве меню
        /// </summary>
        public string MenuTreePath { get; internal set; }

        /// <summary>
        /// Контекстные параметры с которыми выполняется действие
        /// </summary>
        public NamedParams ContextParams { get; internal set; }

        /// <summary>
        /// Само действие
        /// </summary>
        public IPluginActionBase Action { get; internal set; }

        /// <summary>
        /// ActionIdentifier загруженного действия
        /// </summary>
        public string ActionIdentifier
        {
            get
            {
                // Null when no action is attached; callers must allow for that.
                if (Action == null)
                    return null;
                return Action.ActionIdentifier;
            }
        }

        /// <summary>
        /// Возвращает иконку шортката
        /// </summary>
        public Icon GetIcon16()
        {
            if (Action == null)
                return null;
            // ContextParams may be null when the shortcut has no parameters.
            return Action.GetIcon16(ContextParams);
        }

        #region API
        /// <summary>
        /// Выполняет шорткат
        /// </summary>
        public void Execute()
        {
            // A shortcut without an action does nothing rather than throwing.
            if (Action != null)
                Action.Execute(ContextParams);
        }
        #endregion

        public override string ToString()
        {
            if (Action != null)
                return string.Format("ActionShortcut: ActionIdentifier: {0}, Module: {1}", Action.ActionIdentifier, Action.ModuleName);
            return base.ToString();
        }
    }
}
