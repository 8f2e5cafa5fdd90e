/*
 * Shows EasyWeb components grouped into containers and turns user actions on that list into
 * commands against an attached EwComponentsManager. Hot keys, double clicks, right clicks and
 * toolbar buttons all lead to CommandEdit, CommandAddComponent or CommandContainerRename. These
 * open dialogs or component editors, then update the list and report the change to the manager.
 * AttachComponentsManager must run before any component is added or any change is reported,
 * because AddNewComponent and DoChanged use the manager directly. Once attached, the manager's
 * change and delete notifications keep the list in step with edits made elsewhere.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Tortadex.Application;
using Tortadex.Client;

using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.DevExpress;
using Zenrilin.Windows.Forms.TextEditor;
using EasyWeb.Client.EwComponents.Editors;

namespace EasyWeb.Client.EwComponents
{
    public partial class EwComponentsContainer : RefsUserControl
    {
        /// <summary>
        /// Set only by AttachComponentsManager; until then it is null, so ConstructMenu offers no
        /// component items and the add path cannot store components.
        /// </summary>
        private EwComponentsManager _ComponentsManager;

        private System.Windows.Forms.Control elementHostComponentsList;
        private ModuleIndex moduleIndex;

        private BarButtonItem btn_Close;
        private BarButtonItem btn_Save;
        private BarButtonItem btn_SaveAndClose;
        private Zenrilin.Windows.Forms.DevExpress.BarManager barManager;
        private PopupMenu popupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.Bar barTopButtons;
        private BarButtonItem btn_AddContainer;
        private BarButtonItem btn_AddComponent;
        private StandaloneBarDockControl topBarDock;
        private LocalizableStringsControl localizable;
        private LocalizableString Lang_Add;
        private LocalizableString Lang_Change;
        private LocalizableString Lang_ComponentInitError;

        public EwComponentsContainer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only Edit and Insert are acted on; every other hot key raised by the list is ignored.
        /// </summary>
        private void ewComponentsList_HotKey(HotKeyEventArgs e)
        {
            switch (e.HotKey)
            {
                case HotKey.Edit:
                    this.CommandEdit();
                    break;
                case HotKey.Insert:
                    // With nothing selected, SelectedContainerIdentifier returns "default", so
                    // Insert then files the new component under that container.
                    this.CommandAddComponent(this.ewComponentsList.SelectedContainerIdentifier);
                    break;
            }
        }

        private void ewComponentsList_ShowPopupMenu(object sender, EventArgs e)
        {
            // A new menu is built on every right click, so its items always match the current
            // selection rather than a fixed set.
            PopupMenu popup = new PopupMenu();
            popup.Manager = barManager;

            PopupMenuDevExpress pmi = new PopupMenuDevExpress();
            this.ConstructMenu(pmi);

            // ConstructMenu fills a toolkit-neutral item collection, which is then copied into the
            // DevExpress menu's links before it is shown at the cursor.
            pmi.ConstructMenuIntoDevExpress(popup.ItemLinks);

            popup.ShowPopup(System.Windows.Forms.Control.MousePosition);
        }

        /// <summary>
        /// A selected container gets Add and Change items whose string tags are dispatched by
        /// pi_OnStandardContainerActionExecute; a selected component gets items supplied by its
        /// manager instance; no selection leaves the menu empty.
        /// </summary>
        private void ConstructMenu(PopupMenuItems aMenuItems)
        {
            switch (this.ewComponentsList.Selected)
            {
                case EwComponentsList.SelectedType.Container:
                    aMenuItems.CreateItem(
                        Lang_Add,
                        this.pi_OnStandardContainerActionExecute,
                        "container_add_component",
                        Tortadex.SharedItems.Resources.Actions.ImagesPublic.insert)
                        .DividerAfter = true;
                    aMenuItems.CreateItem(
                        Lang_Change,
                        this.pi_OnStandardContainerActionExecute,
                        "container_rename",
                        Tortadex.SharedItems.Resources.Actions.ImagesPublic.edit);
                    break;
                case EwComponentsList.SelectedType.Component:
                    if (this.ComponentsManager != null)
                    {
                        EasyWeb.Interfaces.EwComponents.EwComponentData cd = this.ewComponentsList.SelectedComponentData;

                        // The component's Guid finds its instance info; without one, no component
                        // items are added.
                        EwComponentsManager.InstanceInfo iinfo = this.ComponentsManager.GetComponentDataInstanceInfo(cd.Guid);
                        if (iinfo != null)
                        {
                            iinfo.PopupCreateEditComponent(aMenuItems);
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Only string tags are handled, and an unknown tag does nothing; the tag strings must
        /// match the ones set in ConstructMenu.
        /// </summary>
        private void pi_OnStandardContainerActionExecute(IPopupMenuItem aPopupMenuItem)
        {
            if (aPopupMenuItem.Tag is String)
            {
                string s = Convert.ToString(aPopupMenuItem.Tag);
                switch (s)
                {
                    case "container_rename":
                        this.CommandContainerRename();
                        break;
                    case "container_add_component":
                        this.CommandAddComponent();
                        break;
                }

            }
        }
        private void CommandAddComponent()
        {
            CommandAddComponent(this.ewComponentsList.SelectedContainerIdentifier);
        }
        /// <summary>
        /// Nothing happens if the type dialog is cancelled. A component is added only when its
        /// editor reports true, so cancelling the editor discards the new instance.
        /// </summary>
        private void CommandAddComponent(string aContainerIdentifier)
        {
            EwComponentTypeInfo cinfo = DialogNewEwComponent.Execute(
                EwComponentEditorFlags.OfferNewContainer);
            if (cinfo != null)
            {
                // A null default instance means the type could not be created, which is reported
                // with the localized init-error message.
                EasyWeb.Interfaces.EwComponents.EwComponentData cd = cinfo.Editor.CreateNewDefaultInstance(false);
                if (cd != null)
                {
                    // The container must be set before the editor runs, so the editor and the list
                    // both see the target group.
                    cd.ContainerIdentifier = aContainerIdentifier;
                    if (EwComponentsHelper.ExecuteComponentEditor(cd))
                    {
                        this.AddNewComponent(cd);
                    }
                }
                else
                {
                    ErrorHandlingManager.ShowMessageBox(Lang_ComponentInitError);
                }
            }
        }
        /// <summary>
        /// Runs only for a selected container; for a component or no selection it does nothing.
        /// </summary>
        private void CommandContainerRename()
        {
            if (this.ewComponentsList.Selected == EwComponentsList.SelectedType.Container)
            {
                using (var dlg = new DialogEwContainer())
                {
                    string oldName = this.ewComponentsList.SelectedContainerIdentifier;

                    dlg.ContainerIdentifier = oldName;

                    if (dlg.Execute())
                    {
                        // The list moves matching components to the new name and drops the old
                        // header once it is empty, then the manager is told the data changed.
                        this.ewComponentsList.RenameContainer(oldName, dlg.ContainerIdentifier);
                        this.DoChanged();
                    }
                }
            }
        }



        private void ewComponentsList_DoubleClick(object sender, EventArgs e)
        {
            this.CommandEdit();
        }

        /// <summary>
        /// Shared by double click and the Edit hot key: containers are renamed, components are
        /// opened in their editor.
        /// </summary>
        private void CommandEdit()
        {
            switch (this.ewComponentsList.Selected)
            {
                case EwComponentsList.SelectedType.Container:
                    this.CommandContainerRename();
                    break;
                case EwComponentsList.SelectedType.Component:
                    bool changed = EwComponentsHelper.ExecuteComponentEditor(
                        this.ewComponentsList.SelectedComponentData);
                    // The editor may have changed the container identifier, so the list rebuilds
                    // containers and re-sorts, not just redraws the row.
                    if (changed)
                    {
                        this.ewComponentsList.UpdateComponentInfoAfterEdit(this.ewComponentsList.SelectedComponentData);
                        this.DoChanged();
                    }
                    break;
            }
        }

        
        protected EwComponentsManager ComponentsManager { get { return this._ComponentsManager; } }
        /// <summary>
        /// Stores the manager, subscribes to its notifications, then fills the list with its
        /// non-in-place components; in-place components are never listed here.
        /// </summary>
        public void AttachComponentsManager(EwComponentsManager aManager)
        {
            _ComponentsManager = aManager;

            _ComponentsManager.AfterComponentDelete += new EwComponentsManager.AfterComponentChangeHandler(ComponentsManagerAfterComponentDelete);
            _ComponentsManager.AfterComponentChange +=new EwComponentsManager.AfterComponentChangeHandler(ComponentsManagerAfterComponentChange);

            foreach (EasyWeb.Interfaces.EwComponents.EwComponentData cd in _ComponentsManager.ComponentsData)
            {
                if (!cd.IsInplaceComponent)
                {
                    ComponentsList(list => ((EwComponentsList)list).AddComponent(cd));
                }
            }

        }

        /// <summary>
        /// Mirrors an edit made through the manager; changes to in-place components are skipped
        /// because they are not in the list.
        /// </summary>
        void ComponentsManagerAfterComponentChange(EwComponentsManager.InstanceInfo aInstanceInfo)
        {
            if (!aInstanceInfo.ComponentData.IsInplaceComponent)
            {
                ComponentsList(list => ((EwComponentsList)list).UpdateComponentInfoAfterEdit(aInstanceInfo.ComponentData));
            }
        }

        /// <summary>
        /// Removes the deleted component's row, matched by Guid; in-place components are skipped as
        /// they were never added.
        /// </summary>
        void ComponentsManagerAfterComponentDelete(EwComponentsManager.InstanceInfo aInstanceInfo)
        {
            if (!aInstanceInfo.ComponentData.IsInplaceComponent)
            {
                ComponentsList(list => ((EwComponentsList)list).RemoveComponent(aInstanceInfo.ComponentData));
            }
        }

        /// <summary>
        /// The new container starts empty, so the list's next container rebuild removes it unless a
        /// component has been filed under it first.
        /// </summary>
        private void btn_AddContainer_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var dlg = new DialogEwContainer())
            {
                if (dlg.Execute())
                {
                    this.AddContainer(dlg.ContainerIdentifier);
                }
            }

        }
        private void AddContainer(string aContainerIdentifier)
        {
            this.ewComponentsList.AddContainer(aContainerIdentifier);
        }
        /// <summary>
        /// Adds to the manager's data first and then to the list, so both hold the same object;
        /// then marks the data changed.
        /// </summary>
        private void AddNewComponent(EasyWeb.Interfaces.EwComponents.EwComponentData aComponent)
        {
            this.ComponentsManager.ComponentsData.Add(aComponent);
            this.ewComponentsList.AddComponent(aComponent);

            this.DoChanged();
        }

        private void btn_AddComponent_ItemClick(object sender, ItemClickEventArgs e)
        {
            CommandAddComponent();
        }

        /// <summary>
        /// Forwards to the manager, so it requires an attached manager.
        /// </summary>
        protected void DoChanged()
        {
            this.ComponentsManager.DoChanged();

        }
    }
}
