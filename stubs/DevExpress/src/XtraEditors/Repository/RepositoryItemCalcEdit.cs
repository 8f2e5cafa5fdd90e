// Stand-in for the DevExpress WinForms suite: RepositoryItemCalcEdit, the settings of a decimal editor with a calculator drop-down.
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Keeps the value as a decimal, like RepositoryItemSpinEdit; Precision is the digits the calculator keeps.</summary>
    public class RepositoryItemCalcEdit : RepositoryItemPopupBase
    {
        public RepositoryItemCalcEdit()
        {
            Precision = 6;
        }

        public override string EditorTypeName
        {
            get { return "CalcEdit"; }
        }

        [DefaultValue(6)]
        public int Precision { get; set; }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            RepositoryItemCalcEdit source = item as RepositoryItemCalcEdit;
            if (source != null) Precision = source.Precision;
        }

        protected internal override ConvertEditValueEventArgs DoParseEditValue(object val)
        {
            ConvertEditValueEventArgs e = base.DoParseEditValue(val);
            if (!e.Handled) e.Value = ConvertToEditValue(e.Value);
            return e;
        }

        protected internal override object ConvertToEditValue(object val)
        {
            return RepositoryItemSpinEdit.ToDecimal(val);
        }
    }
}
