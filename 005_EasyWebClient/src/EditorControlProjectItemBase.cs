/*
 * Project-item editor that, after the inherited object save, also announces that this item version
 * was saved, using the item and version identifiers from its VersionEditContext.
 */
using System;

namespace EasyWeb.Client
{
    public class EditorControlProjectItemBase : EditorControlEwObjectBase
    {
        public EditorControlProjectItemBase()
        {
            Resize += EditorControlProjectItemBaseResize;
        }

        private void EditorControlProjectItemBaseResize(object sender, EventArgs e)
        {
        }

        public VersionEditContext VersionEditContext => (VersionEditContext)EditorContext;

        /// <summary>
        /// The base call comes first, so the version notification follows the upload.
        /// </summary>
        protected override void InternalDataSave()
        {
            base.InternalDataSave();
            ProjectNotifications.DoProjectItemVersionSaved(VersionEditContext.GuidItem, VersionEditContext.GuidVersion);
        }
    }
}
