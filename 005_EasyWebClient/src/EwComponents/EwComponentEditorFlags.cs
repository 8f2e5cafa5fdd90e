using System;

namespace EasyWeb.Client.EwComponents
{
    [Flags]
    public enum EwComponentEditorFlags
    {
        /// <summary>
        /// Flags enum: each member must stay a distinct power of two so OfferNewInplace and
        /// OfferNewContainer can be combined with bitwise OR and tested independently.
        /// </summary>
        None                                = 0x0000
        ,OfferNewInplace                    = 0x0001
        ,OfferNewContainer                  = 0x0002
    }
}
