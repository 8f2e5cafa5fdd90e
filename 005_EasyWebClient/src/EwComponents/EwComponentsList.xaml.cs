/*
 * WPF list showing EasyWeb components under container header items, all held as items of one
 * control named ComponentsList and sorted by container identifier and then position.
 * ForceContainer finds a container while ignoring case, or creates one, so AddComponent always
 * gives a component a header. UpdateContainers rebuilds headers from the components present and
 * drops any left without one. Mouse and key input is not acted on here but raised as
 * ShowPopupMenu, DoubleClick and HotKey events, and the Selected* properties tell the host what
 * the user picked.
 */
using EasyWeb.Interfaces.EwComponents;
using Tortadex.Application;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using Zenrilin.Windows.Forms;

namespace EasyWeb.Client.EwComponents
{
    /// <summary>
    /// Логика взаимодействия для EwComponentsList.xaml
    /// </summary>
    public partial class EwComponentsList : UserControl
    {
        public EwComponentsList()
        {
            InitializeComponent();
            this.ComponentsList.MouseRightButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.ComponentsList_MouseRightButtonUp);
            this.ComponentsList.MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(this.ComponentsList_MouseDoubleClick);
        }

        private void ComponentsList_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.DoDoubleClick();
        }

        private void ComponentsList_MouseRightButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.DoShowPopupMenu();
        }

        /// <summary>
        /// Both item kinds must expose ContainerIdentifier and Position, since sort descriptions
        /// name properties. Items in containers "b" and "a" sort as the "a" group first, ordered by
        /// Position inside each group.
        /// </summary>
        private void DoSortItems()
        {
            this.ComponentsList.Items.SortDescriptions.Clear();
            this.ComponentsList.Items.SortDescriptions.Add(
                new System.ComponentModel.SortDescription("ContainerIdentifier", System.ComponentModel.ListSortDirection.Ascending));
            this.ComponentsList.Items.SortDescriptions.Add(
                new System.ComponentModel.SortDescription("Position", System.ComponentModel.ListSortDirection.Ascending));
        }
        /// <summary>
        /// Adds a header without checking for an existing one; ForceContainer is the path that
        /// reuses a header.
        /// </summary>
        public EwComponentsListContainer AddContainer(string aContainerIdentifier)
        {
            EwComponentsListContainer cont = new EwComponentsListContainer();
            cont.ContainerIdentifier = aContainerIdentifier;
            this.ComponentsList.Items.Add(cont);

            DoSortItems();

            return cont;
        }
        /// <summary>
        /// Matches with ordinal comparison ignoring case, so "Header" finds an existing "header"
        /// item instead of adding a second.
        /// </summary>
        public EwComponentsListContainer ForceContainer(string aContainerIdentifier)
        {
            foreach (Object o in this.ComponentsList.Items)
            {
                if (o is EwComponentsListContainer)
                {
                    EwComponentsListContainer cont = o as EwComponentsListContainer;
                    if (StringComparer.OrdinalIgnoreCase.Compare(cont.ContainerIdentifier, aContainerIdentifier) == 0)
                    {
                        return (EwComponentsListContainer)o;
                    }
                }
            }
            return this.AddContainer(aContainerIdentifier);
        }
        public void AddComponent(EwComponentData aComponentData)
        {
            this.ForceContainer(aComponentData.ContainerIdentifier);

            EwComponentsListComponent cb = new EwComponentsListComponent();
            cb.ComponentData = aComponentData;
            this.ComponentsList.Items.Add(cb);

            DoSortItems();
        }

        /// <summary>
        /// Null when nothing or a container header is selected.
        /// </summary>
        public EwComponentData SelectedComponentData
        {
            get
            {
                if (this.ComponentsList.SelectedItem is EwComponentsListComponent)
                {
                    return ((EwComponentsListComponent)this.ComponentsList.SelectedItem).ComponentData;
                }
                return null;
            }
        }
        /// <summary>
        /// Any selected item that is not a container header counts as a component.
        /// </summary>
        public SelectedType Selected
        {
            get
            {
                if (this.ComponentsList.SelectedIndex == -1)
                {
                    return SelectedType.None;
                }
                if (this.ComponentsList.SelectedItem is EwComponentsListContainer)
                {
                    return SelectedType.Container;
                }
                return SelectedType.Component;
            }
        }
        /// <summary>
        /// Falls back to "default" when nothing is selected, so new components have a container.
        /// </summary>
        public string SelectedContainerIdentifier
        {
            get
            {
                if (this.ComponentsList.SelectedItem is EwComponentsListContainer)
                {
                    return ((EwComponentsListContainer)this.ComponentsList.SelectedItem).ContainerIdentifier;
                }
                else if (this.ComponentsList.SelectedItem is EwComponentsListComponent)
                {
                    return ((EwComponentsListComponent)this.ComponentsList.SelectedItem).ContainerIdentifier;
                }
                return "default";
            }
        }

        public enum SelectedType
        {
            None,
            Container,
            Component
        }

        public event EventHandler ShowPopupMenu;
        private void DoShowPopupMenu()
        {
            if (this.ShowPopupMenu != null)
            {
                this.ShowPopupMenu(this, new EventArgs());
            }
        }

        public event EventHandler DoubleClick;
        private void DoDoubleClick()
        {
            if (this.DoubleClick != null)
            {
                this.DoubleClick(this, new EventArgs());
            }
        }

        public event HotKeyEventHandler HotKey;
        private void DoHotKey(HotKey aHotKey)
        {
            if (this.HotKey != null)
            {
                this.HotKey(new HotKeyEventArgs() { HotKey = aHotKey });
            }
        }

        /// <summary>
        /// The new header is ensured first. Components are moved only when their identifier equals
        /// the old one exactly (ordinal, case-sensitive). UpdateContainers then removes the old
        /// header once nothing refers to it.
        /// </summary>
        public void RenameContainer(string aContainerIdentifierOld, string aContainerIdentifierNew)
        {
            this.ForceContainer(aContainerIdentifierNew);

            foreach (Object o in this.ComponentsList.Items)
            {
                if (o is EwComponentsListComponent)
                {
                    EwComponentsListComponent cmp = (EwComponentsListComponent)o;
                    if (cmp.ComponentData.ContainerIdentifier == aContainerIdentifierOld)
                    {
                        cmp.ComponentData.ContainerIdentifier = aContainerIdentifierNew;
                    }
                }
            }
            this.RefreshComponentInfoAll();
            this.UpdateContainers();
            this.DoSortItems();
        }
        /// <summary>
        /// Matches by Guid and removes every match; returns true if at least one row was removed.
        /// Removal happens after the scan, because changing Items during foreach throws.
        /// </summary>
        public bool RemoveComponent(EwComponentData aComponentData)
        {
            bool result = false;

            List<Object> listtoremove = new List<object>();
            foreach (Object o in this.ComponentsList.Items)
            {
                if (o is EwComponentsListComponent && ((EwComponentsListComponent)o).ComponentData.Guid == aComponentData.Guid)
                {
                    listtoremove.Add(o);
                }
            }

            foreach (Object o in listtoremove)
            {
                this.ComponentsList.Items.Remove(o);
                result = true;
            }

            return result;
        }
        /// <summary>
        /// Compares the data objects with ==, unlike RemoveComponent, which matches Guid.
        /// </summary>
        public EwComponentsListComponent FindComponentBand(EwComponentData aComponentData)
        {
            foreach (Object o in this.ComponentsList.Items)
            {
                if (o is EwComponentsListComponent)
                {
                    EwComponentsListComponent cmp = o as EwComponentsListComponent;
                    if (cmp.ComponentData == aComponentData)
                    {
                        return cmp;
                    }
                }
            }
            return null;
        }

        public void RefreshComponentInfo(EwComponentData aComponentData)
        {
            EwComponentsListComponent cmp = this.FindComponentBand(aComponentData);
            if (cmp != null)
            {
                cmp.RefreshProperties();
            }
        }
        public void RefreshComponentInfoAll()
        {
            foreach (Object o in this.ComponentsList.Items)
            {
                if (o is EwComponentsListComponent)
                {
                    (o as EwComponentsListComponent).RefreshProperties();
                }
            }
        }
        /// <summary>
        /// Containers are rebuilt first, because the edit may have moved the component to another
        /// container; then the row is refreshed and the list re-sorted.
        /// </summary>
        public void UpdateComponentInfoAfterEdit(EwComponentData aComponentData)
        {
            this.UpdateContainers();
            this.RefreshComponentInfo(aComponentData);

            this.DoSortItems();
        }
        /// <summary>
        /// Collects each component's container identifier ignoring case, so "A" and "a" yield one
        /// key. Each key gets a header, and headers with no key are removed. Example: components in
        /// "top" only, headers "top" and "side", leaves just "top".
        /// </summary>
        private void UpdateContainers()
        {
            Dictionary<string, bool> d = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);

            foreach (Object o in this.ComponentsList.Items)
            {
                if (o is EwComponentsListComponent)
                {
                    EwComponentsListComponent cmp = o as EwComponentsListComponent;
                    if (!d.ContainsKey(cmp.ComponentData.ContainerIdentifier))
                    {
                        d.Add(cmp.ComponentData.ContainerIdentifier, true);
                    }
                }
            }


            foreach (string cont in d.Keys)
            {
                this.ForceContainer(cont);
            }

            List<EwComponentsListContainer> listtoremove = new List<EwComponentsListContainer>();
            foreach (Object o in this.ComponentsList.Items)
            {
                if (o is EwComponentsListContainer)
                {
                    EwComponentsListContainer cont = (EwComponentsListContainer)o;
                    if (!d.ContainsKey(cont.ContainerIdentifier))
                    {
                        listtoremove.Add(cont);
                    }
                }
            }

            foreach (EwComponentsListContainer cont in listtoremove)
            {
                this.ComponentsList.Items.Remove(cont);
            }


        }

        /// <summary>
        /// Each key press is converted and raised; the host decides which hot keys matter.
        /// </summary>
        private void ComponentsList_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            var hk = HotKeyUtilsWpf.GetHotKey(e);
            this.DoHotKey(hk);
        }
    }
}
