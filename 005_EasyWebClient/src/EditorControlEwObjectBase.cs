/*
 * Editor base for a stored object. Loading downloads the object's complex data under the names
 * from InternalDataNamesDownload and records which data names came back. Saving validates the
 * data, uploads the files named by InternalDataNamesUpload, and then announces the save, while the
 * inherited DataLoad and DataSave handle the modified state.
 */
using System.Collections.Generic;
using EasyWeb.Interfaces;

namespace EasyWeb.Client
{
    public class EditorControlEwObjectBase : EditorControlCustomBase
    {
        public IEwObjectEditContext ObjectEditContext => (IEwObjectEditContext)EditorContext;

        public EwObjectIdentifier ObjectIdentifier => ObjectEditContext.ObjectIdentifier;

        /// <summary>
        /// The default requests a single empty data name; subclasses override this to pick specific
        /// names, as they can for the upload list below.
        /// </summary>
        protected virtual string[] InternalDataNamesDownload => new[] { string.Empty };

        protected virtual string[] InternalDataNamesUpload => new[] { string.Empty };

        protected virtual string[] InternalDataNamesLoaded => _InternalDataNamesLoaded.ToArray();

        protected virtual bool IsInternalDataNameLoaded(string aDataName) => _InternalDataNamesLoaded.Contains(aDataName);

        /// <summary>
        /// The list is cleared first so names from an earlier load do not linger. Assigning
        /// ItemData also replaces the change-tracking manager.
        /// </summary>
        protected override void InternalDataLoad()
        {
            base.InternalDataLoad();
            _InternalDataNamesLoaded.Clear();

            ItemData = EwObjects.EwObjectsManager.ObjectDownloadComplexData(ObjectIdentifier.Identifier, InternalDataNamesDownload);
            foreach (NamedDataFile wDataFile in ItemData.Files.Files)
            {
                _InternalDataNamesLoaded.Add(wDataFile.DataName);
            }
        }

        /// <summary>
        /// Validate runs before the upload, so if it throws, nothing is uploaded and no saved
        /// notification is sent.
        /// </summary>
        protected override void InternalDataSave()
        {
            ItemData.Validate();
            var wFiles = ItemData.Files.GetFiles(InternalDataNamesUpload);
            EwObjects.EwObjectsManager.ObjectUploadData(ObjectIdentifier.Identifier, wFiles);
            EwObjects.EwObjectsNotifications.DoObjectSaved(ObjectIdentifier.Identifier);
            base.InternalDataSave();
        }

        public Centaur.Data.Params ObjectExecuteFunction(string aFunction, Centaur.Data.Params aParams)
        {
            return EwObjects.EwObjectsManager.ObjectExecuteFunction(ObjectIdentifier.Identifier, aFunction, aParams);
        }

        #region Variables

        private readonly List<string> _InternalDataNamesLoaded = new List<string>();

        #endregion
    }
}
