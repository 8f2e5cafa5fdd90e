/*
 * Shows a component float setting as a three-entry combo box and converts between the combo
 * position and EwComponentFloat, where index 0 stands for None, 1 for Left and 2 for Right. Float
 * reads and writes that enum directly, while the bindable Value exposes the same setting as a
 * string through EwComponentFloatUtils. Both properties go through the same two private methods,
 * so neither keeps any state beyond the combo's SelectedIndex.
 */
using EasyWeb.Interfaces.EwComponents;
using Zenrilin.Windows.Forms;

namespace EasyWeb.Client.Components.Edits
{
    public partial class EditEwComponentFloat : RefsUserControl
    {
        public EditEwComponentFloat()
        {
            InitializeComponent();
        }

        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Category("EasyWeb")]
        [System.ComponentModel.DefaultValue("")]
        public string Value
        {
            get { return EwComponentFloatUtils.FloatToString(GetComboPositionFloat()); }
            set { SetComboPosition(EwComponentFloatUtils.StringToFloat(value)); }
        }

        [System.ComponentModel.Category("EasyWeb")]
        [System.ComponentModel.DefaultValue(EwComponentFloat.None)]
        public EwComponentFloat Float
        {
            get { return GetComboPositionFloat(); }
            set { SetComboPosition(value); }
        }

        /// <summary>
        /// Any value other than Left or Right, None included, selects index 0.
        /// </summary>
        void SetComboPosition(EwComponentFloat aFloat)
        {
            switch (aFloat)
            {
                case EwComponentFloat.Left: editCombo.SelectedIndex = 1; break;
                case EwComponentFloat.Right: editCombo.SelectedIndex = 2; break;
                default: editCombo.SelectedIndex = 0; break;
            }
        }

        /// <summary>
        /// Any index other than 1 or 2, including -1 when nothing is selected, gives None.
        /// </summary>
        EwComponentFloat GetComboPositionFloat()
        {
            EwComponentFloat result = EwComponentFloat.None;
            switch (editCombo.SelectedIndex)
            {
                case 1: result = EwComponentFloat.Left; break;
                case 2: result = EwComponentFloat.Right; break;    
            }
            return result;
        }
    }
}
