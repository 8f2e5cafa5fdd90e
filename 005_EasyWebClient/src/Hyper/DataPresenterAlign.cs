/*
 * Presenter whose only configurable output is column alignment. GetProperties builds a new
 * properties object on each call and uses right alignment when Align is unset.
 */
using Hyperion.Schema;


namespace EasyWeb.Client.Hyper
{
    /// <summary> Align datapresenter. </summary>
    public class DataPresenterAlign : DataPresenterBase
    {
        #region Align

        public FieldAlign? Align { get; set; }

        #endregion Align

        public override IDataPresenterProperties GetProperties()
        {
            var properties = new DataPresenterProperties();

            properties.Align = Align ?? FieldAlign.Right;

            return properties;
        }
    }
}
