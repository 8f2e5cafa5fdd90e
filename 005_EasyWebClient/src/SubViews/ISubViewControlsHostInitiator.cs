/*
 * Adds an external sub-view control to a host; caption and position index are optional and default
 * to null. The control type is contravariant.
 */
using EasyWeb.Client.Interfaces.SubViews;

namespace EasyWeb.Client.SubViews
{
    public interface ISubViewControlsHostInitiator<in TSubViewControl> where TSubViewControl : class, ISubViewControl
    {
        void AddSubViewControl(TSubViewControl externalSubViewControl, string caption = null, int? posIndex = null);
    }
}
