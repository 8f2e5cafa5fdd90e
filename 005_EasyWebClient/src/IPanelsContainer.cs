/*
 * Receives tool panels one at a time and removes them all on request.
 */
namespace EasyWeb.Client
{
    public interface IPanelsContainer
    {
        void AddPanel(ToolPanelBase aPanel);
        void ClearPanels();
    }
}
