/*
 * Shows a group of field editors under a header, and the group can be collapsed and expanded. The
 * Expanded property can be toggled by the header button or by double-clicking the header label. A
 * change swaps the button images, enables or disables the editor container, and resizes the panel.
 * The panel's height is recomputed from the container, margin and header heights. This happens
 * whenever Expanded, HeaderHeight or the container's size changes. Editors gathers editors from
 * this group and, recursively, from nested groups.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Tortadex.SharedItems.FieldEditors;
using JetBrains.Annotations;
using EasyWeb.Client.Standard.Properties;

namespace EasyWeb.Client.Standard.EwComponents.ExternalAscx
{
    /// <summary>
    /// Позволяет независимо друг от друга разворачивать и сворачивать группы полей. Является контейнером для контролов группы.
    /// </summary>
    public partial class GroupPanel : UserControl
    {
        public GroupPanel()
        {
            InitializeComponent();
        }

        #region Запрошенные внутренние интерфейсы
        /// <summary>
        /// Заголовок группы
        /// </summary>
        [Category("Aperance")]
        [DefaultValue("Caption")]
        public string Caption
        {
            get { return lblHeader.Text; }
            set { lblHeader.Text = value; }
        }

        /// <summary>
        /// Группа развернута
        /// </summary>
        private bool _Expanded = true;

        /// <summary>
        /// The default true matches the collapse images the designer assigns to the button at
        /// construction.
        /// </summary>
        [Category("Aperance")]
        [DefaultValue(true)]
        public bool Expanded
        {
            get { return _Expanded; }
            set
            {
                // The early return means images and height are refreshed only on a real state
                // change.
                if (_Expanded == value)
                {
                    return;
                }

                // The field must be set before OnExpandedChanged runs, because that method
                // branches on it.
                _Expanded = value;
                OnExpandedChanged();
            }
        }

        /// <summary>
        /// Цвет фона заголовка группы
        /// </summary>
        [Category("Aperance")]
        [DefaultValue(typeof(Color), "Gray")]
        public Color HeaderBackColor
        {
            get { return lblHeader.BackColor; }
            // Only the label colour is read back. The setter paints the label, the offset strip
            // and the button together, so the header looks like one bar.
            set
            {
                lblHeader.BackColor = value;
                panelOffset.BackColor = value;
                btnExpanded.BackColor = value;
            }
        }

        /// <summary>
        /// Цвет текста заголовка группы
        /// </summary>
        [Category("Aperance")]
        [DefaultValue(typeof(Color), "White")]
        public Color HeaderForeColor
        {
            get
            {
                return lblHeader.ForeColor;
            }
            set
            {
                lblHeader.ForeColor = value;
            }
        }

        /// <summary>
        /// Тип выравнивания текста в заголовке группы
        /// </summary>
        [Category("Aperance")]
        [DefaultValue(ContentAlignment.MiddleLeft)]
        public ContentAlignment HeaderTextAlign
        {
            get { return lblHeader.TextAlign; }
            set { lblHeader.TextAlign = value; }
        }

        /// <summary>
        /// Заголовок группы отображается
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(true)]
        public bool HeaderVisible
        {
            get { return panelHeader.Visible; }
            // Hiding the header does not change the height formulas, which still add HeaderHeight.
            set
            {
                panelHeader.Visible = value;
            }
        }

        /// <summary>
        /// Высота заголовка
        /// </summary>
        [Category("Layout")]
        [DefaultValue(20)]
        public int HeaderHeight
        {
            get { return panelHeader.Height; }
            set
            {
                // The panel's own height is recomputed straight away, so it grows or shrinks with
                // the header.
                panelHeader.Height = value;
                UpdateHeight();
            }
        }

        [Category("Behavior")]
        [DefaultValue(true)]
        public bool Collabsible
        {
            // This only hides the button. A double-click on the header label still toggles
            // Expanded.
            get { return btnExpanded.Visible; }
            set { btnExpanded.Visible = value; }
        }

        /// <summary>
        /// Контейнер контролов группы полей
        /// </summary>
        [Browsable(false)]
        [NotNull]
        public FieldEditorsContainerParams EditorsContainer
        {
            get { return editorsContainer; }
        }

        /// <summary>
        /// Все контролы всех групп полей
        /// </summary>
        [Browsable(false)]
        [NotNull]
        public System.Collections.Generic.IEnumerable<FieldEditBase> Editors
        {
            get
            {
                // First come the editors listed directly by the container.
                foreach (var e in editorsContainer.EditsEnum)
                {
                    yield return e;
                }

                // Next come the editors of every GroupPanel that is a direct child of the
                // container, each collected through its own Editors, so nesting of any depth is
                // walked. Group panels placed inside other child controls are not reached.
                foreach (FieldEditBase i in editorsContainer.Controls.OfType<GroupPanel>().SelectMany(groupPanel => groupPanel.Editors))
                {
                    yield return i;
                }
            }
        }
        #endregion

        #region Внутренние методы
        private void OnExpandedChanged()
        {
            // Layout is suspended around the image and size changes. The finally block makes sure
            // ResumeLayout(true) runs and applies the pending layout even if a step throws.
            SuspendLayout();
            try
            {
                if (_Expanded)
                {
                    btnExpanded.ImageMain = Resources.collapse;
                    btnExpanded.ImageClick = Resources.collapse_click;
                    btnExpanded.ImageDisabled = Resources.collapse_dis;
                    btnExpanded.ImageHighlight = Resources.collapse_high;
                    // Disabling the container while collapsed keeps its hidden editors from taking
                    // focus or input.
                    editorsContainer.Enabled = true;
                    // For example, with a container 100 high, a margin of 5 and a header of 20,
                    // the panel becomes 125 when expanded and 25 when collapsed.
                    Height = editorsContainer.Height + panelMargin.Height + HeaderHeight;
                }
                else
                {
                    btnExpanded.ImageMain = Resources.expand;
                    btnExpanded.ImageClick = Resources.expand_click;
                    btnExpanded.ImageDisabled = Resources.expand_dis;
                    btnExpanded.ImageHighlight = Resources.expand_high;
                    editorsContainer.Enabled = false;
                    Height = panelMargin.Height + HeaderHeight;
                }
            }
            finally
            {
                ResumeLayout(true);
            }
        }

        /// <summary>
        /// Keeps the panel's height in step with editors being added to or removed from the
        /// container.
        /// </summary>
        private void editorsContainer_SizeChanged(object sender, System.EventArgs e)
        {
            UpdateHeight();
        }

        /// <summary>
        /// Uses the same formula as OnExpandedChanged but leaves the images and the enabled state
        /// alone.
        /// </summary>
        private void UpdateHeight()
        {
            SuspendLayout();
            try
            {
                if (_Expanded)
                {
                    Height = editorsContainer.Height + panelMargin.Height + HeaderHeight;
                }
                else
                {
                    Height = panelMargin.Height + HeaderHeight;
                }
            }
            finally
            {
                ResumeLayout(true);
            }
        }

        private void btnExpanded_Click(object sender, System.EventArgs e)
        {
            // The change goes through the property, so the early return and OnExpandedChanged
            // apply.
            Expanded = !_Expanded;
        }

        private void lblCaption_DoubleClick(object sender, System.EventArgs e)
        {
            // This is the same toggle as the button, so a double-click on the caption also
            // collapses or expands the group.
            Expanded = !_Expanded;
        }
        #endregion
    }
}
