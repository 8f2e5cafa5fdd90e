/*
 * Two-value editor bound to RepositoryItemWebPairIntegerEdit. It registers that editor, narrows
 * Properties to the pair repository item, and spreads an edit value of one or two entries over the
 * name/value pairs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls
{
    /// <summary>
    /// WebPairIntegerEdit control
    /// </summary>
    [ToolboxTabName("Zenrilin Controls")]
    public class WebPairIntegerEdit : WebMultipleIntegerEdit
    {
        /// <summary>
        /// Constuctor
        /// </summary>
        public WebPairIntegerEdit()
            : base()
        {
        }

        static WebPairIntegerEdit()
        {
            // Runs once, before first use, and makes the pair editor known to the registry.
            RepositoryItemWebPairIntegerEdit.RegisterWebPairIntegerEdit();
        }

        #region Overriden

        /// <summary>
        /// Gets/Sets the repository used ot create a clone of the current editor
        /// </summary>
        [Browsable(false)]
        public override string EditorTypeName
        {
            get { return "WebPairIntegerEdit"; }
        }

        /// <summary>
        /// Gets the repository item which fully describes the current editor
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemWebPairIntegerEdit Properties
        {
            // The cast throws InvalidCastException if the repository item is of another type.
            get { return ((RepositoryItemWebPairIntegerEdit)(base.Properties)); }
        }
        #endregion
        protected override void FillNameValuePairsFromListOfValues(IList<string> aValueList)
        {
            int i = 0;
            // A value made only of delimiters splits to zero entries, matches no case, and leaves
            // the pairs unchanged. More than two entries never reach this point, because
            // FillNameValuePairs throws first.
            switch (aValueList.Count)
            {
                case 1:
                    // One entry fills every pair, so '8' sets both values to 8.
                    var val = !string.IsNullOrEmpty(aValueList[0]) ? int.Parse(aValueList[0]) : (int?)null;
                    foreach (var nvp in Properties.NameValuePairs)
                    {
                        nvp.Second = val;
                    }
                    break;
                case 2:
                    // Two entries fill the first two pairs in order, so NameValuePairs must hold
                    // at least two.
                    foreach (string value in aValueList)
                    {
                        var nvp = Properties.NameValuePairs[i++];
                        nvp.Second = !string.IsNullOrEmpty(value) ? int.Parse(value) : (int?)null;
                    }
                    break;
            }
        }
    }
}
