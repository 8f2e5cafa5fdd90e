/*
 * Wraps a read-only DevExpress button editor that shows one selected project item, identified by a
 * Guid. The selection changes through the SelectedValue or SelectedGuid properties, or through the
 * picker dialog opened by the editor button or the space key. Every path ends in the SelectedValue
 * setter, which normalizes the value, refreshes the displayed text and raises
 * SelectedValueChanged. The IItemComplexDataMember methods store and restore the Guid as a string
 * under PropertyPath.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using EasyWeb.Client.Dialogs;
using EasyWeb.Interfaces;
using Zenrilin.Windows.Forms;
using ButtonEdit = DevExpress.XtraEditors.ButtonEdit;

namespace EasyWeb.Client.Components.Edits {
    public partial class EditSelectProjectItem : RefsUserControl, IItemComplexDataMember {
        /// <summary>
        /// Passed unchanged to DialogSelectProjectItem.SelectProjectItem to choose which project
        /// tree the picker shows.
        /// </summary>
        private ProjectTreeViewType _ViewType = ProjectTreeViewType.LinkableMainClass;
        /// <summary>
        /// Null means no selection; Guid.Empty is never stored here because the SelectedValue
        /// setter maps it to null.
        /// </summary>
        private Guid? _SelectedValue;
        private bool _CanSelectNothing = true;
        private string _PropertyPath = string.Empty;

        public EditSelectProjectItem() {
            this.InitializeComponent();
        }

        /// <summary>
        /// Lediglich behielftlich, falls keine explizit ausgewählt wird, muss in der Module Page 
        /// angegeben werden.
        /// </summary>
        [Category("EasyWeb")]
        [DefaultValue(ProjectTreeViewType.LinkableMainClass)]
        public ProjectTreeViewType ViewType {
            get { return this._ViewType; }
            set { this._ViewType = value; }
        }

        [Description("Raised when the SelectedValue changes")]
        public event EventHandler SelectedValueChanged;
        protected virtual void DoValueChanged(EventArgs e) {
            if (this.SelectedValueChanged != null) {
                this.SelectedValueChanged(this, e);
            }
        }

        [Category("EasyWeb")]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedValue {
            get { return this._SelectedValue; }
            // Accepts any object: anything that does not unbox to Guid (null, DBNull.Value, a
            // string) is caught and treated as null, and Guid.Empty is folded into null too, so
            // any of these clears the selection.
            set {
                Guid? orderId;
                try {
                    orderId = (Guid)value;
                } catch {
                    orderId = null;
                }
                if (orderId == Guid.Empty) orderId = null;

                // Only a real change refreshes the text and raises SelectedValueChanged; setting
                // the same Guid again does nothing. The editor shows Lang_Unselected, the item's
                // NameWithPath, or Lang_NotFound when the tree-node lookup throws.
                if (this._SelectedValue != orderId) {
                    this._SelectedValue = orderId;
                    if (!this._SelectedValue.HasValue) {
                        this.editButton.EditValue = this.Lang_Unselected;
                    } else {
                        try {
                            var node = Project.Instance.GetOrLoadItemTreeNode(this._SelectedValue.Value);
                            this.editButton.EditValue = node.NameWithPath;
                        } catch { // not found
                            this.editButton.EditValue = this.Lang_NotFound;
                        }
                    }
                    this.DoValueChanged(EventArgs.Empty);
                }
            }
        }

        [Category("EasyWeb")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Guid? SelectedGuid {
            get { return this._SelectedValue; }
            // Routes through SelectedValue so the same normalization and change event apply; a
            // null Guid? boxes to null and ends as no selection.
            set { this.SelectedValue = value; }
        }

        [Browsable(false)]
        public object SelectedDisplay {
            get { return editButton.EditValue; }
        }

        [Category("EasyWeb")]
        public event MemberDataChangedHandler MemberDataChanged;

        protected void DoMemberDataChanged() {
            if (this.MemberDataChanged != null) {
                this.MemberDataChanged(this);
            }
        }

        [Category("EasyWeb")]
        [DefaultValue(true)]
        public bool CanSelectNothing {
            get { return this._CanSelectNothing; }
            set { this._CanSelectNothing = value; }
        }

        #region IItemComplexDataMember Members

        [Category("EasyWeb Data")]
        public string PropertyPath {
            get { return this._PropertyPath; }
            set { this._PropertyPath = value; }
        }

        /// <summary>
        /// With no selection Convert.ToString(null) yields an empty string; nothing is written when
        /// PropertyPath is empty.
        /// </summary>
        public void SaveToComplexData(ItemComplexData complexData) {
            if (this.PropertyPath != string.Empty) {
                complexData.Properties[this.PropertyPath] = System.Convert.ToString(this.SelectedValue);
            }
        }

        /// <summary>
        /// Whitespace-only text clears the selection via DBNull.Value; text that fails
        /// Guid.TryParse leaves guid as Guid.Empty, which the setter also turns into no selection.
        /// </summary>
        public void LoadFromComplexData(ItemComplexData complexData) {
            if (this.PropertyPath != string.Empty) {
                var value = complexData.Properties[this.PropertyPath];
                if (value.Trim() != string.Empty) {
                    Guid guid;
                    Guid.TryParse(value.Trim(), out guid);
                    this.SelectedValue = guid;
                } else {
                    this.SelectedValue = DBNull.Value;
                }
            }
        }

        public bool ComplexDataRecurseControls { get { return false; } }

        #endregion

        #region ILangContextControl Members

        public void SetLangContext(string aLangContext) {
        }

        #endregion

        private void editButton_ButtonPressed(object sender, ButtonPressedEventArgs e) {
            this.DialogEditLink();
        }

        /// <summary>
        /// Space opens the same picker as the button, a keyboard path to change the read-only
        /// editor.
        /// </summary>
        private void editButton_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Space) {
                this.DialogEditLink();
            }
        }

        /// <summary>
        /// Works on a copy passed by ref; only a true dialog result writes back, so cancelling
        /// keeps the selection and raises no event.
        /// </summary>
        private void DialogEditLink() {
            Guid? guidItem;
            guidItem = this.SelectedGuid;

            if (DialogSelectProjectItem.SelectProjectItem(this.ViewType, ref guidItem)) {
                this.SelectedGuid = guidItem;
            }
        }
    }
}
