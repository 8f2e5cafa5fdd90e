using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Tortadex.Application;

namespace EasyWeb.Client.EwComponents
{
    /// <summary>
    /// The WPF list of the containers and components, hosted in the container control. Neither the
    /// control's fields nor its set-up name a WPF type, so the container (and the editors that hold
    /// one) still load where WPF can't (Mono); there the list is left out and logged.
    /// </summary>
    partial class EwComponentsContainer
    {
        private object _ComponentsList;

        private EwComponentsList ewComponentsList
        {
            get { return (EwComponentsList)_ComponentsList; }
        }

        /// <summary>
        /// Runs the action on the list when there is one; the list's type is named only inside the
        /// action, so the caller runs where WPF can't.
        /// </summary>
        private void ComponentsList(Action<object> aAction)
        {
            if (_ComponentsList != null)
                aAction(_ComponentsList);
        }

        private Control CreateComponentsListHost()
        {
            try
            {
                return CreateElementHost();
            }
            catch (Exception e) when (e is FileNotFoundException || e is FileLoadException || e is TypeLoadException)
            {
                Logger.Write(LogLevel.Warn, "EasyWeb components: WPF not available, the components list is left out.", e);
                return new Panel();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Control CreateElementHost()
        {
            var list = new EwComponentsList();
            _ComponentsList = list;
            list.DoubleClick += new EventHandler(this.ewComponentsList_DoubleClick);
            list.ShowPopupMenu += new EventHandler(this.ewComponentsList_ShowPopupMenu);
            list.HotKey += new Tortadex.Application.HotKeyEventHandler(this.ewComponentsList_HotKey);
            return new System.Windows.Forms.Integration.ElementHost { Child = list };
        }
    }
}
