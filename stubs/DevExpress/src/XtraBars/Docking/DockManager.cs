// Stand-in for the DevExpress WinForms suite: DockManager, which keeps the dock panels of a form and saves and restores their layout.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using System.Xml.Linq;

namespace DevExpress.XtraBars.Docking
{
    /// <summary>
    /// The dock panels of Form: those in the AutoHideContainers and those placed on the form. At the
    /// end of initialisation each panel takes its Visibility. SaveLayoutToXml writes, per panel ID,
    /// its visibility, edge and size; RestoreLayoutFromXml applies a saved layout to the panels with
    /// those IDs (a malformed file throws XmlException).
    /// </summary>
    public class DockManager : Component, ISupportInitialize
    {
        readonly AutoHideContainerCollection _AutoHideContainers;
        readonly StringCollection _TopZIndexControls = new StringCollection();
        readonly DockingOptions _DockingOptions = new DockingOptions();
        readonly DockManagerSerializationOptions _SerializationOptions = new DockManagerSerializationOptions();
        ContainerControl _Form;
        int _InitLock;

        public DockManager()
        {
            _AutoHideContainers = new AutoHideContainerCollection(this);
        }

        public DockManager(IContainer container)
            : this()
        {
            container.Add(this);
        }

        [DefaultValue(null)]
        public ContainerControl Form
        {
            get { return _Form; }
            set
            {
                _Form = value;
                if (_InitLock == 0) RegisterPanels();
            }
        }

        public AutoHideContainerCollection AutoHideContainers
        {
            get { return _AutoHideContainers; }
        }

        /// <summary>Every dock panel of the manager.</summary>
        [Browsable(false)]
        public DockPanel[] Panels
        {
            get
            {
                List<DockPanel> panels = new List<DockPanel>();
                foreach (AutoHideContainer container in _AutoHideContainers)
                    foreach (DockPanel panel in container.Panels)
                        if (!panels.Contains(panel)) panels.Add(panel);
                if (_Form != null)
                    foreach (Control c in _Form.Controls)
                    {
                        DockPanel panel = c as DockPanel;
                        if (panel != null && !panels.Contains(panel)) panels.Add(panel);
                    }
                return panels.ToArray();
            }
        }

        public DockingOptions DockingOptions
        {
            get { return _DockingOptions; }
        }

        public DockManagerSerializationOptions SerializationOptions
        {
            get { return _SerializationOptions; }
        }

        /// <summary>Type names of controls kept above the dock panels (kept only).</summary>
        public StringCollection TopZIndexControls
        {
            get { return _TopZIndexControls; }
        }

        /// <summary>
        /// The controller, Images and MenuManager are only stored in this stub, and nothing here
        /// reads them. In DevExpress the controller sets the look of the panels.
        /// </summary>
        [DefaultValue(null)]
        public BarAndDockingController Controller { get; set; }

        /// <summary>An ImageList the panels take their ImageIndex from.</summary>
        [DefaultValue(null)]
        public object Images { get; set; }

        [DefaultValue(null)]
        public object MenuManager { get; set; }

        public void BeginInit()
        {
            _InitLock++;
        }

        public void EndInit()
        {
            if (_InitLock > 0) _InitLock--;
            if (_InitLock == 0) RegisterPanels();
        }

        void RegisterPanels()
        {
            if (_Form == null || DesignMode) return;
            foreach (DockPanel panel in Panels)
            {
                panel.DockManager = this;
                panel.ApplyVisibility();
            }
        }

        /// <summary>The strip at the given edge for auto-hidden panels (made on the form when missing).</summary>
        internal AutoHideContainer GetAutoHideContainer(DockingStyle edge)
        {
            DockStyle dock = edge == DockingStyle.Right ? DockStyle.Right : edge == DockingStyle.Top ? DockStyle.Top : edge == DockingStyle.Bottom ? DockStyle.Bottom : DockStyle.Left;
            foreach (AutoHideContainer container in _AutoHideContainers)
                if (container.Dock == dock) return container;
            AutoHideContainer created = new AutoHideContainer();
            created.Dock = dock;
            _AutoHideContainers.Add(created);
            if (_Form != null) _Form.Controls.Add(created);
            return created;
        }

        /// <summary>Strips without panels are hidden.</summary>
        internal void UpdateAutoHideContainers()
        {
            foreach (AutoHideContainer container in _AutoHideContainers)
                container.Visible = container.Panels.Count > 0;
        }

        public void SaveLayoutToXml(string path)
        {
            // This stub writes its own small XML with one panel element per panel, not the
            // DevExpress layout format. A layout saved by either one is not read by the other, and
            // a file without panel elements restores nothing here.
            XElement root = new XElement("dock_layout");
            foreach (DockPanel panel in Panels)
            {
                root.Add(new XElement("panel",
                    new XAttribute("id", panel.ID.ToString()),
                    new XAttribute("text", panel.Text ?? string.Empty),
                    new XAttribute("visibility", panel.Visibility.ToString()),
                    new XAttribute("dock", panel.Dock.ToString()),
                    new XAttribute("width", panel.OriginalSize.Width.ToString(CultureInfo.InvariantCulture)),
                    new XAttribute("height", panel.OriginalSize.Height.ToString(CultureInfo.InvariantCulture))));
            }
            new XDocument(root).Save(path);
        }

        public void RestoreLayoutFromXml(string path)
        {
            XDocument doc = XDocument.Load(path);
            if (doc.Root == null) return;
            DockPanel[] panels = Panels;
            foreach (XElement el in doc.Root.Elements("panel"))
            {
                Guid id;
                if (!Guid.TryParse((string)el.Attribute("id") ?? string.Empty, out id)) continue;
                DockPanel panel = Array.Find(panels, p => p.ID == id);
                if (panel == null) continue;
                int width, height;
                if (int.TryParse((string)el.Attribute("width"), NumberStyles.Integer, CultureInfo.InvariantCulture, out width) &&
                    int.TryParse((string)el.Attribute("height"), NumberStyles.Integer, CultureInfo.InvariantCulture, out height))
                    panel.OriginalSize = new System.Drawing.Size(width, height);
                DockingStyle dock;
                if (Enum.TryParse((string)el.Attribute("dock") ?? string.Empty, out dock)) panel.Dock = dock;
                DockVisibility visibility;
                if (Enum.TryParse((string)el.Attribute("visibility") ?? string.Empty, out visibility)) panel.Visibility = visibility;
                if (_SerializationOptions.RestoreDockPanelsText && el.Attribute("text") != null) panel.Text = (string)el.Attribute("text");
            }
        }
    }

    /// <summary>The auto-hide strips of a dock manager.</summary>
    public class AutoHideContainerCollection : System.Collections.ObjectModel.Collection<AutoHideContainer>
    {
        readonly DockManager _Owner;

        internal AutoHideContainerCollection(DockManager owner)
        {
            _Owner = owner;
        }

        public void AddRange(AutoHideContainer[] containers)
        {
            foreach (AutoHideContainer c in containers) Add(c);
        }
    }

    /// <summary>What the user may do with the dock panels of a manager.</summary>
    public class DockingOptions
    {
        public DockingOptions()
        {
            // These options are only stored in this stub, and nothing here reads them. In
            // DevExpress they decide which caption buttons and actions the panels offer.
            FloatOnDblClick = ShowAutoHideButton = ShowCloseButton = ShowMaximizeButton = true;
        }

        public bool CloseActiveTabOnly { get; set; }
        public bool FloatOnDblClick { get; set; }
        public bool ShowAutoHideButton { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowMaximizeButton { get; set; }
    }

    /// <summary>What RestoreLayoutFromXml takes from a saved layout.</summary>
    public class DockManagerSerializationOptions
    {
        public DockManagerSerializationOptions()
        {
            RestoreDockPanelsText = true;
        }

        public bool RestoreDockPanelsText { get; set; }
    }
}
