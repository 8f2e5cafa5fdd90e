/*
 * Describes the two-value integer editor. It registers WebPairIntegerEdit in the editor registry
 * and fixes the value count at 2. It builds input masks for one or two values, collapses a
 * repeated pair to one value, and turns int, string, Point and Size edit values into delimited
 * text. The protected methods override members of RepositoryItemWebMultipleIntegerEdit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using DevExpress.Accessibility;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using EasyWeb.Client.Standard.Properties;

namespace EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls
{
    /// <summary>
    /// UserRepositoryItem names the static registration method by string, so renaming
    /// RegisterWebPairIntegerEdit means changing this string as well.
    /// </summary>
    [ToolboxItem(false), UserRepositoryItem("RegisterWebPairIntegerEdit")]
    public class RepositoryItemWebPairIntegerEdit : RepositoryItemWebMultipleIntegerEdit
    {
        /// <summary>
        /// Editor name
        /// </summary>
        public const string EditorName = "WebPairIntegerEdit";

        /// <summary>
        /// Number of supported values of current editor
        /// </summary>
        public override int NumberOfValues
        {
            // Fixed at 2. WebMultipleIntegerEdit throws NotSupportedException for an edit value
            // that splits into more entries than this.
            get { return 2; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        static RepositoryItemWebPairIntegerEdit()
        {
            // Runs once, before the type is first used. WebPairIntegerEdit's static constructor
            // calls the same method, so either type can trigger registration.
            RegisterWebPairIntegerEdit();
        }

        /// <summary>
        /// Method for registering WebPairIntegerEdit
        /// </summary>
        public static void RegisterWebPairIntegerEdit()
        {
            // Maps the editor name to the control class, this repository item class, the popup
            // view info, a button painter and popup accessibility in the default registry.
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName, typeof(WebPairIntegerEdit),
                typeof(RepositoryItemWebPairIntegerEdit),
                typeof(PopupContainerEditViewInfo), new ButtonEditPainter(), true
                    , null, typeof(PopupEditAccessible)
                ));
        }

        protected override IEnumerable<int> GetTuples()
        {
            // Offers two value counts: a single value, or a full pair.
            return new List<int>{1, 2};
        }

        /// <summary>
        /// Appends the delimiter plus '+' and the single pattern aTuple times, then strips the
        /// leading separator. With delimiter ';' and pattern P, aTuple 2 builds ';+P;+P' and
        /// returns 'P;+P'. aTuple must be at least 1, because Remove throws
        /// ArgumentOutOfRangeException on an empty builder.
        /// </summary>
        protected override string CreateTuplesMask(int aTuple, string aPatternSingle)
        {
            var patternBuilder = new StringBuilder();
            var ptrn = ValuesDelimiter + "+";
            for (int i = 0; i < aTuple; i++)
            {
                patternBuilder.AppendFormat("{0}{1}", ptrn, aPatternSingle);
            }
            return patternBuilder.Remove(0, ptrn.Length).ToString();
        }

        protected override void CorrectNewValues(List<string> aNewValues)
        {
            // A non-empty first value equal to the second clears the second, so ['5','5'] becomes
            // ['5', null]. Both entries must exist and the first must not be null.
            if (aNewValues[0].Length > 0 && aNewValues[0].Equals(aNewValues[1], StringComparison.InvariantCulture))
            {
                aNewValues[1] = null;
            }
        }

        #region Assignment Methods

        /// <summary>
        /// Assigns one RepositoryItem properties to this RepositoryItem properties.
        /// </summary>
        /// <param name="item">Source RepositoryItem.</param>
        public override void Assign(RepositoryItem item)
        {
            // The cast runs before BeginUpdate, so a foreign item type throws InvalidCastException
            // before any update is opened.
            var source = (RepositoryItemWebPairIntegerEdit)item;
            BeginUpdate();
            try
            {
                base.Assign(item);
            }
            finally
            {
                // Running EndUpdate in finally keeps BeginUpdate balanced even if base.Assign
                // throws.
                EndUpdate();
            }

        }
        #endregion

        protected override string ConvertEditValueToString(object aValue, out bool aIsString)
        {
            aIsString = false;
            // || skips the right side once aValue is an int, so aIsString stays false for ints and
            // becomes true only for strings. Both are returned through ToString.
            if (aValue is int || (aIsString = aValue is string))
            {
                return aValue.ToString();
            }
            if (aValue is Point point)
            {
                // Point and Size values are joined with ValuesDelimiter.
                var value = $"{point.X}{ValuesDelimiter}{point.Y}";
                return value;
            }
            if (aValue is Size size)
            {
                var value = $"{size.Width}{ValuesDelimiter}{size.Height}";
                return value;
            }
            // Any other type lands here, including the BorderSize and Padding values that only the
            // four-value editor accepts. The message carries the type's full name.
            throw new ArgumentOutOfRangeException("aValue",
                                                  string.Format(Resources.RepositoryItemWebPairIntegerEdit_ConvertEditValueToString_UnsupportedArgumentType,
                                                  aValue.GetType().FullName));
        }
    }
}
