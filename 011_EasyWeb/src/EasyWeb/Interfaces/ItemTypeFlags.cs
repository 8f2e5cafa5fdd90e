/*
 * Bit flags for a project item type's behaviour. Each member is its own bit, 1 << 0 through 1 <<
 * 14, so values combine with | and are tested with &.
 */
using System;

namespace EasyWeb.Interfaces
{
    /// <summary>
    /// Behaviour flags of a project item type.
    /// </summary>
    [Flags]
    public enum ItemTypeFlags
    {
        /// <summary>
        /// None is zero, so a mask containing only None never tests as set.
        /// </summary>
        None = 0,
        CanPaste = 1 << 0,
        CanHaveChildren = 1 << 1,
        SystemChildEditable = 1 << 2,
        SubtreeChildEditable = 1 << 3,
        Allow24Chars = 1 << 4,
        NoHiddenExtension = 1 << 5,
        CanCreateManually = 1 << 6,
        IsEnabledForSearch = 1 << 7,
        RenameOnVersionRename = 1 << 8,
        NoOptions = 1 << 9,
        SupportUrlMaps = 1 << 10,
        SupportPreviewInBrowser = 1 << 11,
        IsFolder = 1 << 12,
        IsListOfTrash = 1 << 13,
        Virtual = 1 << 14
    }
}
