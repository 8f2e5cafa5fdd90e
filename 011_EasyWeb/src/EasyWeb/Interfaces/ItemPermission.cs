using System;

namespace EasyWeb.Interfaces
{
    /// <summary>
    /// Permissions of the user on a project section, one flag per server permission
    /// (ew_system:section_access, _edit, _activate, _delete, _create). The later names are the
    /// same flags under the names the item screens use.
    /// </summary>
    [Flags]
    public enum ItemPermission
    {
        None = 0,
        Access = 1,
        Edit = 2,
        Activate = 4,
        Delete = 8,
        Create = 16,
        Administrator = Access | Edit | Activate | Delete | Create,

        Write = Edit,
        EwModify = Edit,
        Remove = Delete,
        Add = Create,
        Append = Create,
        Clone = Create
    }
}
