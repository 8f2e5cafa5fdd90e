/*
 * Contract for a component type's editor. From EwComponentData it creates default instances,
 * editor controls, list rows and WYSIWYG previews. It also builds popup menus and runs commands,
 * and it exposes an icon, capability flags and an inplace style.
 */
using System;
using System.Drawing;
using EasyWeb.Interfaces.EwComponents;
using Zenrilin.Windows.Forms;

namespace EasyWeb.Client.EwComponents
{
    public interface IEwComponentEditor
    {
        EwComponentData CreateNewDefaultInstance(bool aInplace);

        IEwComponentEditorControl[] CreateComponentEditorControls(EwComponentData aComponentData);

        IEwComponentListRow CreateListRow();

        EwComponentPreviewData CreateWysiwygPreview(EwComponentData aComponentData, EditLinksTranslator aEditLinksTranslator);

        /// <summary>
        /// Menu items built here report their actions through aCallActionHandler.
        /// </summary>
        void PopupBuildMenu(EwComponentData aComponentData, PopupMenuItems aMenuItems, OnPopupItemActionHandler aCallActionHandler);

        bool DoCommandAction(EwComponentData aComponentData, string aCommand);

        bool CanEditByEditorControl { get; }

        bool CanDeleteByUser { get; }

        Image Icon { get; }

        /// <summary>
        /// Jestli je typ komponent štěpitelný a může existovat jak jako container, tak jako inplace.
        /// </summary>

        EwComponentEditorFlags Flags { get; }

        EwComponentInplaceStyle InplaceStyle { get; }
    }
}
