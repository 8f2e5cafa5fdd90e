/*
 * Static helpers for the client: modal dialogs that pick a save folder or one or more image files,
 * a check that file names carry image extensions, a load and save round trip of per-language texts
 * between a data record and editor controls, conversion of YouTube links to the embed form, and
 * small reflection and string checks. Both picture dialogs share the profile state entry
 * "easyweb/open_dialog"/"initial_directory": they read it to choose the start folder and write the
 * chosen file's folder back after OK. For localized texts, the packed byte[] column is
 * deserialized into LangTextData, each control reads from or writes into it, and on save the
 * default text also goes into the control's plain column before the blob is reserialized. The
 * QxDataRecord extension methods only wrap the two record-independent methods with lambdas over
 * the record indexer.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Tortadex.Application;
using EasyWeb.Client.Dialogs;
using EasyWeb.Client.Components.Edits;
using EasyWeb.Client.Properties;
using Tortadex.SharedItems.FieldEditors;
using Centaur.Client.Qx;
using EasyWeb.Interfaces;

namespace EasyWeb.Client
{
    public static class Utils
    {
        /// <summary>
        /// Returns true only when the dialog closes with OK; only then are aPath, prefix and
        /// aOpenAfterDownload taken from the dialog. prefix is ref, so the caller's value is shown
        /// first and replaced only on OK. Any exception inside the block is swallowed, and because
        /// retval is set last it then stays false.
        /// </summary>
        public static bool SelectSaveFolderDialog(IWin32Window aParentWindow, out string aPath, ref string prefix, string defaultPrefix, out bool aOpenAfterDownload, string stateReadWritePrefix = null)
        {
            bool retval = false;
            aPath = "";
            aOpenAfterDownload = false;
            using (var dialogSelectTargetLocation = new DialogSelectTargetLocation(false))
            {
                try
                {
                    dialogSelectTargetLocation.StateRwPrefix = stateReadWritePrefix;
                    dialogSelectTargetLocation.DefaultPrefix = defaultPrefix;
                    dialogSelectTargetLocation.Prefix = prefix;
                    if (((Form)dialogSelectTargetLocation).ShowDialog(aParentWindow) == DialogResult.OK)
                    {
                        aPath = dialogSelectTargetLocation.SelectedPath;
                        prefix = dialogSelectTargetLocation.Prefix;
                        // A null OpenAfterDownload counts as false.
                        aOpenAfterDownload = dialogSelectTargetLocation.OpenAfterDownload.GetValueOrDefault();
                        retval = true;
                    }
                }
                catch { }
            }
            return retval;
        }

        /// <summary>
        /// Each entry keeps the leading dot, as Path.GetExtension returns it, and matching against
        /// them ignores case.
        /// </summary>
        private static readonly string[] ImageFileExtensions = new[] { ".jpg", ".jpeg", ".bmp", ".gif", ".png" };

        /// <summary>
        /// A null or empty array returns true, since there is nothing to reject. Otherwise every
        /// name must end in a listed extension, and the first one that does not returns false.
        /// Example: {"a.PNG", "b.jpeg"} gives true; {"a.png", "b.txt"} stops at "b.txt" and gives
        /// false; a name with no extension also gives false.
        /// </summary>
        public static bool InAllowedFileTypes(string[] aFileNames)
        {
            if (aFileNames != null && aFileNames.Length > 0)
            {
                foreach (string fn in aFileNames)
                {
                    var ext = Path.GetExtension(fn);
                    if (!string.IsNullOrEmpty(ext)
                        && ImageFileExtensions.Contains(ext, new Zenrilin.Utils.PredicateEqualityComparer<string>((a, b) =>
                            StringComparer.InvariantCultureIgnoreCase.Compare(a, b) == 0)))
                        continue;

                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Single-file picture chooser: returns true and the chosen path on OK; otherwise aFileName
        /// stays empty.
        /// </summary>
        public static bool OpenFilePictureDialog(IWin32Window aParentWindow, out string aFileName)
        {
            bool retval = false;
            aFileName = String.Empty;
            using (var ofd = new OpenFileDialog())
            {
                var dir = TortadexApplication.ActiveProfile.State.ReadString(
                        "easyweb/open_dialog", "initial_directory", String.Empty);
                // A stored folder that no longer exists is ignored, so the dialog falls back to
                // its own start folder.
                if (dir != String.Empty && Directory.Exists(dir))
                    ofd.InitialDirectory = dir;
                ofd.Title = Properties.Resources.Utils_Select_Image;
                ofd.Filter = Properties.Resources.Utils_ImageFilters_Filter;
                ofd.FilterIndex = 0;
                ofd.CheckFileExists = true;
                if (ofd.ShowDialog(aParentWindow) == DialogResult.OK)
                {
                    TortadexApplication.ActiveProfile.State.Write(
                        "easyweb/open_dialog", "initial_directory", Path.GetDirectoryName(ofd.FileName));
                    aFileName = ofd.FileName;
                    retval = true;
                }
            }
            return retval;
        }


        /// <summary>
        /// Multi-select variant; on cancel aFiles is an empty array, not null.
        /// </summary>
        public static bool OpenFilePictureDialog(IWin32Window aParentWindow, out string[] aFiles)
        {
            bool retval = false;
            aFiles = new string[0];
            using (var ofd = new OpenFileDialog())
            {
                var dir = TortadexApplication.ActiveProfile.State.ReadString(
                        "easyweb/open_dialog", "initial_directory", String.Empty);
                if (dir != String.Empty && Directory.Exists(dir))
                    ofd.InitialDirectory = dir;
                ofd.Title = Properties.Resources.Utils_Select_Image;
                ofd.Filter = Properties.Resources.Utils_ImageFilters_Filter;
                ofd.FilterIndex = 0;
                ofd.Multiselect = true;
                ofd.CheckFileExists = true;
                if (ofd.ShowDialog(aParentWindow) == DialogResult.OK)
                {
                    // FileName is the first selected file, so its folder is the one remembered for
                    // the next call.
                    TortadexApplication.ActiveProfile.State.Write(
                        "easyweb/open_dialog", "initial_directory", Path.GetDirectoryName(ofd.FileName));
                    aFiles = ofd.FileNames;
                    retval = true;
                }
            }
            return retval;
        }


        /// <summary>
        /// Loads LanguageEditors localized content for currrent language if possible.
        /// </summary>
        public static void LoadLocalizedControlsTexts(
            this QxDataRecord dataRecord,
            string langTextDataColumnName,
            IDictionary</*columnIdentifier*/string, ILangContextControl> identifierAndControlPairs,
            bool multiLanguage = true,
            bool overrideDefaultLanguageValueFromRecordColumn = true)
        {
            // Reads the blob from langTextDataColumnName and each control's plain value from the
            // column named by its dictionary key.
            LoadLocalizedControlsTextsFromRecord(
                () => dataRecord[langTextDataColumnName] as byte[],
                k => dataRecord[k],
                identifierAndControlPairs,
                multiLanguage,
                overrideDefaultLanguageValueFromRecordColumn);
        }


        /// <summary>
        /// With multiLanguage false the blob is never read, and each control of one of the three
        /// known editor types gets its column value directly through EditValue; other control types
        /// only get MultiLanguage set. With multiLanguage true each control gets the blob's item
        /// for its key, or an empty item if there is none; when overriding, the column value
        /// (converted with Convert.ToString, so null becomes "") replaces the "any" language entry.
        /// Any exception is swallowed, which stops the loop and leaves later controls unloaded.
        /// </summary>
        public static void LoadLocalizedControlsTextsFromRecord(
            Func<byte[]> getLocalizedDataFromRecord,
            Func<string, object> getValueFromRecord,
            IDictionary<string, ILangContextControl> identifierAndControlPairs,
            bool multiLanguage,
            bool overrideDefaultLanguageValueFromRecordColumn = true)
        {

            byte[] langLocalizedData = null;

            if (multiLanguage)
                langLocalizedData = getLocalizedDataFromRecord();

            var langTextData = new LangTextData(false);

            try
            {
                // deserialize texts
                if (langLocalizedData != null)
                    langTextData.Deserialize(langLocalizedData);

                // LoadTexts for each lang context editor.
                foreach (var pair in identifierAndControlPairs)
                {
                    pair.Value.MultiLanguage = multiLanguage; //set multilanguage first.
                    var columnValue = getValueFromRecord(pair.Key);

                    if (multiLanguage)
                    {
                        var ltdi = langTextData.FindItem(pair.Key) ?? new LangTextDataItem();
                        if (overrideDefaultLanguageValueFromRecordColumn)
                            ltdi[EwUtils.LangAnyIdentifier] = Convert.ToString(columnValue); //set db value as default if there is no value
                        pair.Value.LoadTexts(ltdi);
                    }
                    else
                    {
                        //no multilanguage -> load texts from dbColumns into editor controls
                        if (pair.Value is FieldEditBase)
                            ((FieldEditBase)pair.Value).EditValue = columnValue;
                        else if (pair.Value is EditLangContext)
                            ((EditLangContext)pair.Value).EditValue = columnValue;
                        else if (pair.Value is EditLangContextTextHtml)
                            ((EditLangContextTextHtml)pair.Value).EditValue = columnValue;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Saves Lang data from specified langContextControls into column on record specified asdb langLocalizedDataColumnName.
        /// </summary>
        public static void SaveLocalizedControlsTexts(
            this QxDataRecord dataRecord,
            string langTextDataColumnName,
            IDictionary</*columnIdentifier*/string, ILangContextControl> columnIdentifierAndEditLangContextControlDictionary,
            bool multiLanguage = true,
            bool doNotSerializeDefaults = false)
        {
            // Reads and writes the blob in langTextDataColumnName and writes each control's
            // default text into the column named by its key.
            SaveLocalizedTextsIntoRecord(
                () => dataRecord[langTextDataColumnName] as byte[],
                ld => dataRecord[langTextDataColumnName] = ld,
                (k, v) => dataRecord[k] = v,
                columnIdentifierAndEditLangContextControlDictionary,
                multiLanguage,
                doNotSerializeDefaults);
        }

        /// <summary>
        /// In multi-language mode the stored blob is read back in before the controls write into
        /// it, and the whole LangTextData is reserialized at the end. With multiLanguage false the
        /// blob is not read, so a freshly constructed LangTextData is serialized and replaces the
        /// stored blob. Each key's plain column always receives a value: the "any" language text in
        /// multi-language mode, otherwise the control's EditValue as a string.
        /// </summary>
        public static void SaveLocalizedTextsIntoRecord(
            Func<byte[]> getLocalizedDataFromRecord,
            Action<byte[]> setLocalizedDataIntoRecord,
            Action<string, string> setValueIntoRecord,
            IDictionary<string, ILangContextControl> identifierAndControlPairs,
            bool multiLanguage,
            bool doNotSerializeDefaults = false)
        {
            byte[] langLocalizedData = null;

            if (multiLanguage)
                langLocalizedData = getLocalizedDataFromRecord();

            var langTextData = new LangTextData(doNotSerializeDefaults);
            try
            {
                // deserialize texts
                if (langLocalizedData != null)
                    langTextData.Deserialize(langLocalizedData);

                string langAny = EwUtils.LangAnyIdentifier;

                // SaveTexts for each lang context editor.
                foreach (var pair in identifierAndControlPairs)
                {
                    string textValue;
                    if (multiLanguage)
                    {
                        pair.Value.SaveTexts(langTextData, pair.Key);
                        // After the control writes its texts, the "any" language text is read back
                        // so the plain column holds the default.
                        textValue = langTextData.GetText(pair.Key, langAny, true); //get any default.
                    }
                    else
                    {
                        if (pair.Value is FieldEditBase)
                            textValue = Convert.ToString(((FieldEditBase)pair.Value).EditValue);
                        else if (pair.Value is EditLangContext)
                            textValue = Convert.ToString(((EditLangContext)pair.Value).EditValue);
                        else if (pair.Value is EditLangContextTextHtml)
                            textValue = Convert.ToString(((EditLangContextTextHtml)pair.Value).EditValue);
                        else textValue = null;
                    }

                    //save into db
                    setValueIntoRecord(pair.Key, textValue);
                }
                // The blob is written only after every column has been set; an exception earlier
                // leaves it unwritten and propagates to the caller.
                setLocalizedDataIntoRecord(langTextData.Serialize());
            }
            catch { throw; }
        }

        public static readonly string YouTubeEmbedLinkPrefix = @"https://www.youtube.com/embed/";
        /// <summary>
        /// Group 3 is everything after "/embed/", and it is kept whole when the link is rebuilt.
        /// </summary>
        static readonly string _YouTubeEmbedLinkSrcRegex = @"^http(s)?://(www\.)?youtube\.com/embed/(.+)$";
        static readonly string _YouTubeLinkSrcRegex = @"^http(s)?://(www\.)?(y2u\.be|youtu(?:\.be|be\.com))/(?:.*v(?:/|=)|(?:.*/)?)([a-zA-Z0-9-_]+)(&.+)*$";

        internal static bool UrlIsOfEmbedYouTubeTarget(string src)
        {
            return Regex.IsMatch(src, _YouTubeEmbedLinkSrcRegex);
        }

        internal static string GetEmbedYouTubeTargetUrl(string src)
        {
            if (Regex.IsMatch(src, _YouTubeEmbedLinkSrcRegex))
                return Regex.Replace(src, _YouTubeEmbedLinkSrcRegex, YouTubeEmbedLinkPrefix + @"$3");
            else if (Regex.IsMatch(src, _YouTubeLinkSrcRegex))
                return Regex.Replace(src, _YouTubeLinkSrcRegex, YouTubeEmbedLinkPrefix + @"$4");
            else return "";
        }

        /// <summary>
        /// Yields the element type T for each IEnumerable&lt;T&gt; the runtime type implements,
        /// e.g. int for a List&lt;int&gt; and char for a string. A null o throws.
        /// </summary>
        public static IEnumerable<Type> GetGenericIEnumerables(object o)
        {
            return o.GetType().GetInterfaces().Where(
                t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>)).
                    Select(t => t.GetGenericArguments()[0]);
        }

        /// <summary>
        /// With and false the result is true if any value is null or whitespace; with and true only
        /// if all are. A null array returns true; an empty array returns false with and false and
        /// true with and true, by Any and All.
        /// </summary>
        public static bool IsNullOrWhiteSpace(bool and, params string[] values)
        {
            return values == null ? true : (!and ? values.Any(string.IsNullOrWhiteSpace) : values.All(string.IsNullOrWhiteSpace));
        }

    }
}
