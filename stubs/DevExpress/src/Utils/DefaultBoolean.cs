// Stand-in for the DevExpress WinForms suite: DefaultBoolean, a three-state switch.
namespace DevExpress.Utils
{
    /// <summary>True, False, or Default (take the setting from the owner).</summary>
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }
}
