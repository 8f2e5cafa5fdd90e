/*
 * Sub-view control that raises SubViewDataChanged, a plain EventHandler, when its data changes.
 */
using System;

namespace EasyWeb.Client.Interfaces.SubViews
{
    public interface ISubViewDataControl : ISubViewControl
    {
        event EventHandler SubViewDataChanged;
    }
}
