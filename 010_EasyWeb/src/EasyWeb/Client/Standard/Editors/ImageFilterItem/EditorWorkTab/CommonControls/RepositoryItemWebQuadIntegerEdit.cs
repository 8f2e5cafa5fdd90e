/*
 * Describes the four-value integer editor, whose values run Top, Right, Bottom, Left, as
 * ConvertEditValueToString writes BorderSize and Padding. It registers WebQuadIntegerEdit in the
 * editor registry and offers masks for one to four values. When later entries repeat earlier ones,
 * it shortens a set of four entries. It overrides the same RepositoryItemWebMultipleIntegerEdit
 * members as the pair editor, with a longer mask rule and reduction rule.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using DevExpress.Accessibility;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using Zenrilin;
using EasyWeb.Client.Standard.Properties;

namespace EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls
{
    /// <summary>
    /// The attribute names RegisterWebQuadIntegerEdit by string, so the two must change together.
    /// </summary>
    [ToolboxItem(false), UserRepositoryItem("RegisterWebQuadIntegerEdit")]
    public class RepositoryItemWebQuadIntegerEdit : RepositoryItemWebMultipleIntegerEdit
    {
        /// <summary>
        /// Editor name
        /// </summary>
        public const string EditorName = "WebQuadIntegerEdit";

        /// <summary>
        /// Number of supported values of current editor
        /// </summary>
        public override int NumberOfValues
        {
            // Fixed at 4. An edit value with more entries makes WebMultipleIntegerEdit throw
            // NotSupportedException.
            get { return 4; }
        }

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        static RepositoryItemWebQuadIntegerEdit()
        {
            // Runs once, before the type is first used, so the editor name is known to the
            // registry.
            RegisterWebQuadIntegerEdit();
        }

        /// <summary>
        /// Method for registering WebQuadIntegerEdit
        /// </summary>
        public static void RegisterWebQuadIntegerEdit()
        {
            // Maps the editor name to WebQuadIntegerEdit, this repository item class, the popup
            // view info, a button painter and popup accessibility.
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName, typeof(WebQuadIntegerEdit),
                typeof(RepositoryItemWebQuadIntegerEdit),
                typeof(PopupContainerEditViewInfo), new ButtonEditPainter(), true
                    , null, typeof(PopupEditAccessible)
                ));
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public RepositoryItemWebQuadIntegerEdit() : base() {}
        #endregion Constructors

        protected override IEnumerable<int> GetTuples()
        {
            // Every count from one to four values is offered.
            return new List<int>(){1, 2, 3, 4};
        }

        /// <summary>
        /// Repeats the delimiter plus '+' and the pattern aTuple times, then strips the leading
        /// separator. aTuple must be at least 1, or Remove throws on the empty builder.
        /// </summary>
        protected override string CreateTuplesMask(int aTuple, string aPatternSingle)
        {
            var patternBuilder = new StringBuilder();
            var ptrn = ValuesDelimiter + "+";
            for (int i = 0; i < aTuple; i++)
            {
                patternBuilder.AppendFormat("{0}{1}", ptrn, aPatternSingle);
            }
            // Only the two- and three-value forms get an optional trailing delimiter. With
            // delimiter ';' and pattern P, aTuple 2 returns 'P;+P;?'.
            if (aTuple == 2 || aTuple == 3)
                patternBuilder.AppendFormat("{0}?", ValuesDelimiter);
            return patternBuilder.Remove(0, ptrn.Length).ToString();
        }

        /// <summary>
        /// All four entries must exist. Entry 0 is read whenever the method runs, and entry 1 only
        /// when entry 0 is non-empty, so those must not be null.
        /// </summary>
        protected override void CorrectNewValues(List<string> aNewValues)
        {
            // 1;1;1;1
            // 1;2;1;2
            // 1;;1;;
            // 1;1;;;
            // 1;1;;1
            if (aNewValues[0].Length > 0
                && aNewValues[0].Equals(aNewValues[1], StringComparison.InvariantCulture) 
                && aNewValues[1].Equals(aNewValues[2], StringComparison.InvariantCulture) 
                && aNewValues[2].Equals(aNewValues[3], StringComparison.InvariantCulture))
            {
                // All four are equal and non-empty, so only the first is kept: '1;1;1;1' becomes
                // ['1', null, null, null].
                aNewValues[1] = aNewValues[2] = aNewValues[3] = null;
            }
            else
            {
                // Needs the first two filled. If the first equals the third and the fourth is
                // empty or equal to the second, the last two are dropped: '1;2;1;2' gives
                // ['1','2',null,null], and ['1','1','1',''] gives ['1','1',null,null].
                if (aNewValues[0].Length > 0 && aNewValues[1].Length > 0)
                {
                    if (aNewValues[0].Equals(aNewValues[2], StringComparison.InvariantCulture))
                    {
                        if (aNewValues[3].Length == 0 || aNewValues[1].Equals(aNewValues[3], StringComparison.InvariantCulture))
                        {
                            aNewValues[2] = aNewValues[3] = null;
                        }
                    }
                    // If the check above nulled the fourth entry, Equals with null is false and
                    // nothing changes. Otherwise a fourth entry equal to the second is dropped, so
                    // '1;2;3;2' becomes ['1','2','3',null].
                    if (aNewValues[1].Equals(aNewValues[3], StringComparison.InvariantCulture))
                        aNewValues[3] = null;
                }
            }
        }

        #region Assignment Methods

        /// <summary>
        /// Assigns one RepositoryItem properties to this RepositoryItem properties.
        /// </summary>
        /// <param name="item">Source RepositoryItem.</param>
        public override void Assign(RepositoryItem item)
        {
            // The cast precedes BeginUpdate, so a foreign item type throws InvalidCastException
            // before any update is opened.
            RepositoryItemWebQuadIntegerEdit source = (RepositoryItemWebQuadIntegerEdit)item;
            BeginUpdate();
            try
            {
                base.Assign(item);
            }
            finally
            {
                // EndUpdate in finally keeps the update count balanced when base.Assign throws.
                EndUpdate();
            }

        }
        #endregion

        protected override string ConvertEditValueToString(object aValue, out bool aIsString)
        {
            aIsString = false;
            // || short-circuits, so aIsString is set only after the int test fails and is true
            // only for strings.
            if (aValue is int || (aIsString = aValue is string))
            {
                return aValue.ToString();
            }
            if (aValue is BorderSize edge)
            {
                // BorderSize is written Top, Right, Bottom, Left.
                var value = $@"{edge.Top}{ValuesDelimiter}{edge.Right}{ValuesDelimiter}{edge.Bottom}{ValuesDelimiter}{edge.Left}";
                return value;
            }
            if (aValue is Padding padding)
            {
                // Padding uses the same order. new Padding(1, 2, 3, 4), which takes left, top,
                // right, bottom, gives '2;3;4;1' with delimiter ';'.
                var value = $@"{padding.Top}{ValuesDelimiter}{padding.Right}{ValuesDelimiter}{padding.Bottom}{ValuesDelimiter}{padding.Left}";
                return value;
            }
            // Every other type, such as Point or Size, lands here, with its full name in the
            // message.
            throw new ArgumentOutOfRangeException("aValue",
                string.Format(Resources.RepositoryItemWebQuadIntegerEdit_ConvertEditValueToString_UnsupportedArgumentType,
                aValue.GetType().FullName));
        }
    }
}
