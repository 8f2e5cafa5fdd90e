/*
 * Bit flags describing a component editor's capabilities. Thanks to [Flags], values combine with
 * bitwise OR, and each member holds its own bit from 0x0001 to 0x0040.
 */
using System;

namespace EasyWeb.Client.EwComponents
{
    [Flags]
    public enum EwComponentEditorFlags
    {
        /// <summary>
        /// None is zero, so test a flag with (flags &amp; X) != 0; HasFlag(None) is true for any
        /// value.
        /// </summary>
        None                                = 0x0000
        ,OfferNewInplace                    = 0x0001
        ,OfferNewContainer                  = 0x0002
        // flags the Standard module's component editors declare (010)
        ,CanShow                            = 0x0004
        ,CanEmit                            = 0x0008
        ,Editable                           = 0x0010
        ,IgnoreHtmlData                     = 0x0020
        ,NotUsingFunctionality              = 0x0040
    }
}
