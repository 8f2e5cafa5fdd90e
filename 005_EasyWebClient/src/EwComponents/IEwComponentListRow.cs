/*
 * A list row that loads component data and exposes a WPF UserControl.
 */
using System.Windows.Controls;
using EasyWeb.Interfaces.EwComponents;

namespace EasyWeb.Client.EwComponents
{
    public interface IEwComponentListRow
    {
        void LoadFromData(EwComponentData aData);

        UserControl Control { get;}
    }
}
