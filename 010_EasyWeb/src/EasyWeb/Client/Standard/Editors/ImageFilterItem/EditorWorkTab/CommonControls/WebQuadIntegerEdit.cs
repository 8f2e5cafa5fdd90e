/*
 * Four-field integer editor that spreads a list of one to four strings over the name/value pairs
 * of its properties, and registers its repository item from the static constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;

namespace EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls
{
    ///<summary>WebQuadIntegerEdit
    ///Provides container edit with four controls for number input
    /// </summary>
    [ToolboxTabName("Zenrilin Controls")]
    public class WebQuadIntegerEdit : WebMultipleIntegerEdit
    {

        static WebQuadIntegerEdit()
        {
            RepositoryItemWebQuadIntegerEdit.RegisterWebQuadIntegerEdit();
        }

        [Browsable(false)]
        public override string EditorTypeName
        {
            get { return "WebQuadIntegerEdit"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemWebQuadIntegerEdit Properties
        {
            get { return (RepositoryItemWebQuadIntegerEdit)base.Properties; }
        }

        /// <summary>
        /// Null or empty strings become null and other strings go through int.Parse, which throws
        /// on non-numeric text. An empty list or one with more than four entries leaves the pairs
        /// untouched.
        /// </summary>
        protected override void FillNameValuePairsFromListOfValues(IList<string> aValueList)
        {
            int aCounter = 0;
            switch (aValueList.Count)
            {
                case 1:
                    // One value is copied into every pair.
                    int? lVal = aValueList[0] != null && aValueList[0] != string.Empty ? (int?)int.Parse(aValueList[0]) : null;
                    foreach (var lNameValue in Properties.NameValuePairs)
                    {
                        lNameValue.Second = lVal;
                    }
                    break;
                case 2:
                    // The two values are written twice in turn, so [a, b] fills the pairs as a, b,
                    // a, b.
                    for (int index = 0; index < 2; index++)
                    {
                        foreach (string aValue in aValueList)
                        {
                            Pair<string, int?> lNameValue = Properties.NameValuePairs[aCounter++];
                            lNameValue.Second = aValue != null && aValue != string.Empty ? (int?)int.Parse(aValue) : null;
                        }
                    }
                    break;
                case 3:
                case 4:
                    // Three or four values fill the pairs in order, so there must be at least as
                    // many pairs as values.
                    foreach (string aValue in aValueList)
                    {
                        Pair<string, int?> lNameValue = Properties.NameValuePairs[aCounter++];
                        lNameValue.Second = aValue != null && aValue != string.Empty ? (int?)int.Parse(aValue) : null;
                    }
                    if (aValueList.Count == 3)
                    {
                        // With three values aCounter is 3 here, so the fourth pair repeats the
                        // second: [a, b, c] gives a, b, c, b.
                        Properties.NameValuePairs[aCounter].Second = Properties.NameValuePairs[1].Second;
                    }
                    break;
            }
        }

    }
}
