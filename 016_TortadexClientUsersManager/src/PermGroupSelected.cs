namespace Tortadex.Client.UsersManager
{
    /// <summary>
    /// Raised by PermGroupsTree when a node is selected: the permission group's row
    /// (PERM_GROUP_IDENTIFIER, NAME, DEPEND_ON_CONTEXT, PATH, DESCRIPTION), or null for a folder or
    /// no selection.
    /// </summary>
    public delegate void PermGroupSelected(System.Data.DataRow aPermGroup);
}
