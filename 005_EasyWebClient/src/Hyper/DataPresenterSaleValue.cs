/*
 * Shows numeric values as percentages, right-aligned through one shared properties instance. A
 * null value gives empty text.
 */
using Hyperion.Schema;
using Zenrilin.Data;

namespace EasyWeb.Client.Hyper
{
    /// <summary> Sale value datapresenter. </summary>
    public class DataPresenterSaleValue : DataPresenterBase
    {
        private readonly DataPresenterProperties _Properties = new DataPresenterProperties { Align = FieldAlign.Right, };

        public override IDataPresenterProperties GetProperties()
        {
            return _Properties;
        }

        public override string GetText(object aData)
        {
            var amount = DataUtils.ConvertNullable<decimal>(aData);
            if (amount == null)
            {
                return "";
            }

            // Odstranění zobrazení ,00 v případě, že se nejedná o zlomek.
            if (amount == decimal.Truncate((decimal)amount))
            {
                // A whole value uses default formatting without the fixed two decimals.
                return string.Format("{0} %", amount);
            }

            // Fractional values get exactly two decimals; for example, 12.5 renders as "12.50 %".
            return string.Format("{0:0.00} %", amount);
        }
    }
}
