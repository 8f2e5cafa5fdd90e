/*
 * Plain data record with no logic: an Int64 key, seven boolean flags covering storage categories,
 * ad personalization and ad user data, and a TsModified timestamp. Every member is a public
 * auto-property, so callers can read and write any of them.
 */
using System;

namespace EasyWeb.Client.Components
{
    public class CookieOptOutDataItem
    {
        public Int64 Id
        {
            get; set;
        }

        public bool AdStorage
        {
            get; set;
        }

        public bool AnalyticsStorage
        {
            get; set;
        }

        public bool FunctionalityStorage
        {
            get; set;
        }

        public bool PersonalizationStorage
        {
            get; set;
        }

        public bool SecurityStorage
        {
            get; set;
        }

        public bool AdPersonalization
        {
            get; set;
        }

        public bool AdUserData
        {
            get; set;
        }

        public DateTime TsModified
        {
            get; set;
        }
    }
}
