/*
 * Configuration control exposing a GetSubViewDef event carrying SubViewDefinitionEventArgs.
 */
using System;

namespace EasyWeb.Client.Interfaces.SubViews
{
    public interface ISubViewConfigurationControl
    {
        event EventHandler<SubViewDefinitionEventArgs> GetSubViewDef;
    }
}
