// Stand-in for the DevExpress WinForms suite: the tab view registrators (BaseViewInfoRegistrator, SkinViewInfoRegistrator) and PaintStyleCollection, which a tab control picks its painter from by PaintStyleName.
using System;
using System.Collections.ObjectModel;
using DevExpress.XtraTab.Drawing;

namespace DevExpress.XtraTab.Registrator
{
    /// <summary>A named tab view: its name and the painter it draws tab headers with.</summary>
    public abstract class BaseViewInfoRegistrator
    {
        public abstract string ViewName { get; }

        public abstract BaseTabPainter CreatePainter(IXtraTab tabControl);
    }

    /// <summary>The "Skin" view.</summary>
    public class SkinViewInfoRegistrator : BaseViewInfoRegistrator
    {
        public override string ViewName
        {
            get { return "Skin"; }
        }

        public override BaseTabPainter CreatePainter(IXtraTab tabControl)
        {
            return new SkinTabPainter(tabControl);
        }
    }

    /// <summary>The views known by name; DefaultPaintStyles is the list tab controls look in.</summary>
    public class PaintStyleCollection : Collection<BaseViewInfoRegistrator>
    {
        static readonly PaintStyleCollection _DefaultPaintStyles = CreateDefault();

        static PaintStyleCollection CreateDefault()
        {
            PaintStyleCollection result = new PaintStyleCollection();
            result.Add(new SkinViewInfoRegistrator());
            return result;
        }

        public static PaintStyleCollection DefaultPaintStyles
        {
            get { return _DefaultPaintStyles; }
        }

        /// <summary>The view of the name (case ignored), the last registered winning; null when none.</summary>
        public BaseViewInfoRegistrator this[string name]
        {
            get
            {
                for (int i = Count - 1; i >= 0; i--)
                    if (string.Equals(this[i].ViewName, name, StringComparison.OrdinalIgnoreCase)) return this[i];
                return null;
            }
        }
    }
}
