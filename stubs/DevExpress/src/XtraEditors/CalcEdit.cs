// Stand-in for the DevExpress WinForms suite: CalcEdit, a decimal editor whose drop-down is a small calculator.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A popup editor holding a decimal; ValueChanged follows EditValueChanged. The drop-down is a
    /// calculator line: an expression of numbers and + - * / (with brackets), whose result (rounded
    /// to Properties.Precision) becomes the value on Enter or "=".
    /// </summary>
    public class CalcEdit : PopupBaseEdit
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemCalcEdit Properties
        {
            get { return base.Properties as RepositoryItemCalcEdit; }
        }

        public override string EditorTypeName
        {
            get { return "CalcEdit"; }
        }

        /// <summary>EditValue as a decimal (0 when it is empty or no number).</summary>
        [Browsable(false)]
        public decimal Value
        {
            get
            {
                object value = RepositoryItemSpinEdit.ToDecimal(EditValue);
                return value is decimal ? (decimal)value : 0m;
            }
            set { EditValue = value; }
        }

        public event EventHandler ValueChanged;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemCalcEdit();
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
        }

        protected override PopupBaseForm CreatePopupForm()
        {
            return new PopupCalcEditForm(this);
        }
    }

    /// <summary>The drop-down of a CalcEdit: a line to type an expression into, and its result.</summary>
    [ToolboxItem(false)]
    public class PopupCalcEditForm : PopupBaseForm
    {
        readonly TextBox _Expression;
        readonly Label _Result;
        readonly Panel _Content;

        /// <summary>
        /// The drop-down built here is a single text box for a typed expression, with a label
        /// showing its result. DevExpress's own CalcEdit drop-down is a calculator with buttons
        /// instead.
        /// </summary>
        public PopupCalcEditForm(CalcEdit ownerEdit)
            : base(ownerEdit)
        {
            _Expression = new TextBox();
            _Expression.Dock = DockStyle.Top;
            _Expression.TextChanged += delegate { ShowResult(); };
            _Result = new Label();
            _Result.Dock = DockStyle.Fill;
            _Result.TextAlign = ContentAlignment.MiddleRight;
            _Content = new Panel();
            _Content.Size = new Size(Math.Max(ownerEdit.Width, 160), 44);
            _Content.Controls.Add(_Result);
            _Content.Controls.Add(_Expression);
            Controls.Add(_Content);
        }

        CalcEdit CalcOwner
        {
            get { return (CalcEdit)OwnerEdit; }
        }

        protected override Control EmbeddedControl
        {
            get { return _Content; }
        }

        /// <summary>The expression's result, or the editor's value while the expression is no valid one.</summary>
        public override object ResultValue
        {
            get
            {
                decimal? result = Evaluate(_Expression.Text);
                return result.HasValue ? (object)result.Value : OwnerEdit.EditValue;
            }
        }

        public override void ShowPopupForm()
        {
            _Expression.Text = Convert.ToString(CalcOwner.Value, CultureInfo.CurrentCulture);
            base.ShowPopupForm();
            _Expression.Focus();
            _Expression.SelectAll();
        }

        public override void ProcessKeyDown(KeyEventArgs e)
        {
            if (!e.Handled && e.KeyCode == Keys.Oemplus && !e.Shift)
            {
                OwnerEdit.ClosePopup();
                e.Handled = true;
                return;
            }
            base.ProcessKeyDown(e);
        }

        void ShowResult()
        {
            decimal? result = Evaluate(_Expression.Text);
            _Result.Text = result.HasValue ? "= " + result.Value.ToString(CultureInfo.CurrentCulture) : string.Empty;
        }

        decimal? Evaluate(string text)
        {
            try
            {
                int pos = 0;
                decimal value = ParseSum(text, ref pos);
                SkipSpaces(text, ref pos);
                if (pos != text.Length) return null;
                return Math.Round(value, Math.Max(0, Math.Min(28, CalcOwner.Properties.Precision)));
            }
            catch (Exception)
            {
                return null;
            }
        }

        static void SkipSpaces(string text, ref int pos)
        {
            while (pos < text.Length && char.IsWhiteSpace(text[pos])) pos++;
        }

        static decimal ParseSum(string text, ref int pos)
        {
            decimal value = ParseProduct(text, ref pos);
            for (;;)
            {
                SkipSpaces(text, ref pos);
                if (pos >= text.Length || (text[pos] != '+' && text[pos] != '-')) return value;
                char op = text[pos++];
                decimal right = ParseProduct(text, ref pos);
                value = op == '+' ? value + right : value - right;
            }
        }

        static decimal ParseProduct(string text, ref int pos)
        {
            decimal value = ParseFactor(text, ref pos);
            for (;;)
            {
                SkipSpaces(text, ref pos);
                if (pos >= text.Length || (text[pos] != '*' && text[pos] != '/')) return value;
                char op = text[pos++];
                decimal right = ParseFactor(text, ref pos);
                value = op == '*' ? value * right : value / right;
            }
        }

        static decimal ParseFactor(string text, ref int pos)
        {
            SkipSpaces(text, ref pos);
            if (pos < text.Length && text[pos] == '-')
            {
                pos++;
                return -ParseFactor(text, ref pos);
            }
            if (pos < text.Length && text[pos] == '(')
            {
                pos++;
                decimal inner = ParseSum(text, ref pos);
                SkipSpaces(text, ref pos);
                if (pos >= text.Length || text[pos] != ')') throw new FormatException();
                pos++;
                return inner;
            }
            int start = pos;
            while (pos < text.Length && (char.IsDigit(text[pos]) || text[pos] == '.' || text[pos] == ',' || text[pos] == ' ' && pos + 1 < text.Length && char.IsDigit(text[pos + 1])))
                pos++;
            string number = text.Substring(start, pos - start).Replace(" ", string.Empty);
            decimal value;
            if (decimal.TryParse(number, NumberStyles.Number, CultureInfo.CurrentCulture, out value)) return value;
            if (decimal.TryParse(number, NumberStyles.Number, CultureInfo.InvariantCulture, out value)) return value;
            throw new FormatException();
        }
    }
}
