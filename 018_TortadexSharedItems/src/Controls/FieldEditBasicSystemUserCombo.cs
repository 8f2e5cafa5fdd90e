/*
 * Offers the system users in a drop-down combo sorted by name, optionally only those of one user
 * class, and holds the chosen user's numeric id. Each item carries the id as an invariant string,
 * and EditValue parses it back to an int. Because EditTypeCode is Int32, the base's string setters
 * convert to int. LoadItems reads the users in EditInit (while AutoInit is on), and again when
 * UserClass changes after a first load, keeping the current id across the refill. An id with no
 * item stays in the combo as raw text.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Tortadex.CentaurClient;
using Tortadex.SharedItems.FieldEditors;
using Zenrilin.Data;

namespace Tortadex.SharedItems.Controls
{
    /// <summary>
    /// Field editor choosing a system user (Basic.SystemUserCombo): the users (optionally of one
    /// UserClass) are loaded from the server when the editor initializes (AutoInit); the names are
    /// shown and the value is the user's numeric id.
    /// </summary>
    public sealed partial class FieldEditBasicSystemUserCombo : FieldEditBase, ISupportInitialize
    {
        private bool _Nullable = true;
        private string _UserClass;
        private bool _AutoInit = true;
        /// <summary>
        /// Set by the first LoadItems. Before that, a new UserClass is only stored, and the
        /// EditInit load reads it.
        /// </summary>
        private bool _ItemsLoaded;

        public FieldEditBasicSystemUserCombo()
        {
            InitializeComponent();

            edit_Combo.StyleController = SharedResources.Instance.StyleControllerEdits;
            CaptionControlAutoCreate = true;

            // This event raises the change notification, because the EditValue setter writes only
            // to the combo and does not call the base setter.
            edit_Combo.EditValueChanged += (sender, args) => DoEditValueChanged();
            edit_Combo.Enter += (sender, args) => DoEditEnter();
            edit_Combo.Leave += (sender, args) => DoEditLeave();
        }

        // PROPERTIES

        /// <summary>
        /// Only users of this class are offered; empty offers all.
        /// </summary>
        [System.ComponentModel.Category("Tortadex Edit")]
        [System.ComponentModel.DefaultValue(null)]
        [FieldEditConfigParam]
        public string UserClass
        {
            get { return _UserClass; }
            set
            {
                _UserClass = value;
                if (_ItemsLoaded)
                    LoadItems();
            }
        }

        [System.ComponentModel.Category("Icarus")]
        [System.ComponentModel.DefaultValue(true)]
        public bool AutoInit
        {
            get { return _AutoInit; }
            set { _AutoInit = value; }
        }

        /// <summary>
        /// With AutoInit off, the users load only through Init or an explicit LoadItems call.
        /// </summary>
        protected override bool IsAutoInitEnabled
        {
            get { return AutoInit; }
        }

        /// <summary>
        /// Makes the base's string setters use Convert.ChangeType to int, so "42" becomes the int
        /// 42 and an empty string becomes null.
        /// </summary>
        public override TypeCode EditTypeCode
        {
            get { return TypeCode.Int32; }
        }

        [Bindable(true)]
        [System.ComponentModel.Category("Tortadex")]
        [System.ComponentModel.DefaultValue(null)]
        public int? Value
        {
            get { return DataUtils.GetNullable<int>(EditValue); }
            // A null int? boxes to null, which the EditValue setter takes as no value and clears
            // the combo.
            set { EditValue = value; }
        }

        [Bindable(true)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override object EditValue
        {
            get
            {
                var item = edit_Combo.EditValue as ValueOptionItem;
                // Items are added only by LoadItems, which writes each Value from an integer id,
                // so this parse reads an invariant integer string.
                if (item != null)
                    return int.Parse(item.Value, CultureInfo.InvariantCulture);
                // Otherwise the combo holds the raw id string stored for an id that had no item;
                // for example, "17" reads back as 17.
                int id;
                if (!DataUtils.IsNull(edit_Combo.EditValue) &&
                    int.TryParse(Convert.ToString(edit_Combo.EditValue, CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
                    return id;
                // With no readable id, the result is null when Nullable and a boxed 0 otherwise.
                return Nullable ? (object)null : 0;
            }
            set
            {
                if (DataUtils.IsNull(value))
                {
                    edit_Combo.EditValue = null;
                    return;
                }
                string id;
                // Convert.ToInt32 gives 42L → "42" and rounds a double 2.5 to even, giving "2".
                // Text such as "abc", or a number beyond Int32, throws and leaves the combo empty.
                try { id = Convert.ToInt32(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture); }
                catch { id = null; }
                if (id == null)
                {
                    edit_Combo.EditValue = null;
                    return;
                }
                // An id not (yet) among the users is kept and shown as it is.
                edit_Combo.EditValue = (object)edit_Combo.Properties.Items.OfType<ValueOptionItem>().FirstOrDefault(it => it.Value == id) ?? id;
            }
        }

        [System.ComponentModel.Category("Tortadex Edit")]
        [System.ComponentModel.DefaultValue(false)]
        public override bool ReadOnly
        {
            get { return edit_Combo.Properties.ReadOnly; }
            set { edit_Combo.Properties.ReadOnly = value; }
        }

        [System.ComponentModel.Category("Tortadex Edit")]
        [System.ComponentModel.DefaultValue(true)]
        public override bool Nullable
        {
            get { return _Nullable; }
            set { _Nullable = value; }
        }

        // METHODS

        protected override void EditInit()
        {
            base.EditInit();
            LoadItems();
        }

        /// <summary>
        /// Reads the users from the server (sorted by name) and keeps the value the editor holds.
        /// </summary>
        public void LoadItems()
        {
            // The id is read as an int before the list is cleared and written back after the
            // refill. The chosen user stays selected while still offered; otherwise the id remains
            // as raw text.
            object editValue = EditValue;
            edit_Combo.Properties.Items.BeginUpdate();
            try
            {
                edit_Combo.Properties.Items.Clear();
                // An empty UserClass is passed as null. Names are sorted in the current culture
                // ignoring case, and OrderBy keeps the server's order for equal names.
                edit_Combo.Properties.Items.AddRange(SystemUsersData.GetUsers(string.IsNullOrEmpty(_UserClass) ? null : _UserClass)
                    .OrderBy(user => user.UserName, StringComparer.CurrentCultureIgnoreCase)
                    .Select(user => new ValueOptionItem { Value = user.IntUserId.ToString(CultureInfo.InvariantCulture), Text = user.UserName })
                    .ToArray());
            }
            finally
            {
                edit_Combo.Properties.Items.EndUpdate();
            }
            // From here on, a UserClass change reloads the users at once.
            _ItemsLoaded = true;
            EditValue = editValue;
        }

        protected override void UpdateSizes()
        {
            FieldEditHelper.ArrangeLayoutCaptionEditFullSize(this, edit_Combo);
        }

        protected override void SetToolTipText()
        {
            base.SetToolTipText();
            edit_Combo.ToolTip = ToolTipText;
        }

        /// <summary>
        /// The base counts nested BeginInit calls. EditInit runs when the outermost EndInit brings
        /// the count back to zero.
        /// </summary>
        void ISupportInitialize.BeginInit()
        {
            BeginInit();
        }

        void ISupportInitialize.EndInit()
        {
            EndInit();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
