/*
 * Maps a range of double values onto the integer scale of a DevExpress TrackBarControl.
 * TrackBarSettings holds double Maximum, Minimum, SmallChange, LargeChange and TickFrequency
 * values, and each one takes its default the first time it is read. Every setter calls
 * RecalcTrackBar, which derives a Divisor and writes each value, divided by it and rounded, into
 * the track bar's integer properties. The Maximum and Minimum setters also raise PropertyChanged,
 * passing a PropertyInfo that MemberExtensions extracts from a lambda. TrackBarSettingsConverter
 * lets a property grid expand the settings.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using EasyWeb.Client.Standard.Properties;
using DevExpress.XtraEditors;

namespace EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls
{
  [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "XtraTrackBarControlViewInfo(XtraTrackBarControl) cса, but it's OK here.")]
  public static class MemberExtensions
  {
    /// <summary>
    /// Returns just the member name, e.g. x =&gt; x.Maximum gives "Maximum"; aObject only lets the
    /// compiler infer T.
    /// </summary>
    public static string GetMemberName<T, TR>(this T aObject, System.Linq.Expressions.Expression<Func<T, TR>> aExpression)
    {
      return aObject.GetMemberInfo(aExpression).Name;
    }
    public static System.Reflection.MemberInfo GetMemberInfo<T, R>(this T aObject, System.Linq.Expressions.Expression<Func<T, R>> aExpression)
    {
      // Only a lambda whose body is a direct member access passes; a method call, or x =>
      // (object)x.Minimum whose body is a Convert node, throws.
      var vBody = aExpression.Body as System.Linq.Expressions.MemberExpression;
      if (vBody == null)
      {
        throw new InvalidOperationException(Resources.MemberExtensions_GetMemberInfo_ExpressionMustBeOfMemberAccess);
      }
      return vBody.Member;
    }
    public static System.Reflection.PropertyInfo GetPropertyInfo<T, R>(this T aObject, System.Linq.Expressions.Expression<Func<T, R>> aExpression)
    {
      // The cast throws InvalidCastException when the member is a field rather than a property.
      return (System.Reflection.PropertyInfo)aObject.GetMemberInfo(aExpression);
    }
  }
  public class TrackBarSettingsConverter : TypeConverter
  {
    public override bool GetPropertiesSupported(ITypeDescriptorContext context)
    {
      return true;
    }
    /// <summary>
    /// Together with GetPropertiesSupported returning true, this lets a property grid show the
    /// settings as expandable sub-properties; context, value and attributes are ignored, so
    /// attribute filtering does not apply.
    /// </summary>
    public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context,
                                                               object value, Attribute[] attributes)
    {
      return TypeDescriptor.GetProperties(typeof(TrackBarSettings));
    }
  }
  [TypeConverter(typeof(TrackBarSettingsConverter))]
  public class TrackBarSettings
  {
    /// <summary>
    /// Every rounding in the class uses these six fractional digits.
    /// </summary>
    private const int cSignificantFractionalDigits = 6;
    private const double cMaximumDefaultValue      = 1d;
    private const double cMinimumDefaultValue      = -1d;
    private const double cLargeChangeDefaultValue  = 0.5;
    private const double cSmallChangeDefaultValue  = 0.1;
    private const double cTickFrequencyDefaultValue = 0.5;
    private const double cDivisorDefaultValue = 1d;
    /// <summary>
    /// Null until first read or set; each getter then stores its default, which matters because
    /// RecalcTrackBar tests these fields rather than the properties.
    /// </summary>
    private double? _Maximum;
    private double? _Minimum;
    private double? _SmallChange;
    private double? _LargeChange;
    private double? _TickFrequency;
    /// <summary>
    /// Zero until RecalcTrackBar sets it; the Divisor getter reports 1 for that state.
    /// </summary>
    private double _Divisor;
    private readonly TrackBarControl _TrackBar;
    public int SignificantFractionalDigits
    {
      get { return cSignificantFractionalDigits; }
    }
    internal event PropertyChangedDelegate PropertyChanged;
    private void OnPropertyChanged(System.Reflection.PropertyInfo aProperty)
    {
      if (PropertyChanged != null)
        PropertyChanged(aProperty);
    }
    public double Maximum
    {
      get { return _Maximum ?? (_Maximum = cMaximumDefaultValue).Value; }
      set
      {
        // Keeps Maximum from dropping below Minimum: with the default Minimum of -1, setting -5
        // stores -1. Reading Minimum here also fixes its default.
        _Maximum = Minimum < value ? value : Minimum;
        OnPropertyChanged(this.GetPropertyInfo(x => x.Maximum));
        RecalcTrackBar();
      }
    }
    public double Minimum
    {
      get { return _Minimum ?? (_Minimum = cMinimumDefaultValue).Value; }
      set
      {
        // Mirror clamp, so Minimum never exceeds Maximum.
        _Minimum = Maximum > value ? value : Maximum;
        OnPropertyChanged(this.GetPropertyInfo(x => x.Minimum));
        RecalcTrackBar();
      }
    }
    public double SmallChange
    {
      get { return _SmallChange ?? (_SmallChange = cSmallChangeDefaultValue).Value; }
      set
      {
        // No PropertyChanged is raised here or for LargeChange and TickFrequency; only the track
        // bar is recalculated.
        _SmallChange = value;
        RecalcTrackBar();
      }
    }
    public double LargeChange
    {
      get { return _LargeChange ?? (_LargeChange = cLargeChangeDefaultValue).Value; }
      set
      {
        _LargeChange = value;
        RecalcTrackBar();
      }
    }
    public double TickFrequency
    {
      get { return _TickFrequency ?? (_TickFrequency = cTickFrequencyDefaultValue).Value; }
      set
      {
        _TickFrequency = value;
        RecalcTrackBar();
      }
    }
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue(cDivisorDefaultValue)]
    public double Divisor
    {
      get { return _Divisor <= 0d ? cDivisorDefaultValue : _Divisor; }
      private set
      {
        if (value > 0)
        {
          // Zero or negative values throw; otherwise the track bar is repainted for the new scale.
          _Divisor = Math.Round(value, cSignificantFractionalDigits);
          _TrackBar.Invalidate();
        }
        else
          throw new ArgumentOutOfRangeException("Divisor cannot be LT zero.");
      }
    }
    public void RecalcTrackBar()
    {
      // Lifted comparisons with null are false, so nothing happens until both Maximum and
      // SmallChange have been read or set.
      if (_Maximum > 0d && _SmallChange > 0d)
      {
        int vMaxExp = Math.Max(GetExp(Maximum), GetExp(SmallChange));
        double vTickCount = Maximum / SmallChange;
        // Reduces to SmallChange / 10^vMaxExp. Example: Maximum 1 and SmallChange 0.1 give
        // exponents 0 and 1, tick count 10 and divisor 1/(10*10) = 0.01, so the track bar gets
        // Maximum 100, Minimum -100, SmallChange 10, and LargeChange and TickFrequency 50.
        double vDivisor = Maximum / (vTickCount * Math.Pow(10, vMaxExp));
        if (vDivisor > 0)
        {
          this.Divisor = Math.Round(vDivisor, cSignificantFractionalDigits);
          // Rounding before each int cast turns a quotient like 99.9999999 into 100 instead of
          // truncating it to 99.
          _TrackBar.Properties.Maximum = (int)Math.Round(Maximum / Divisor, cSignificantFractionalDigits);
          _TrackBar.Properties.Minimum = (int)Math.Round(Minimum / Divisor, cSignificantFractionalDigits);
          _TrackBar.Properties.SmallChange = (int)Math.Round(SmallChange / Divisor, cSignificantFractionalDigits);
          _TrackBar.Properties.LargeChange = (int)Math.Round(LargeChange / Divisor, cSignificantFractionalDigits);
          _TrackBar.Properties.TickFrequency = (int)Math.Round(TickFrequency / Divisor, cSignificantFractionalDigits);
        }
      }
    }
    private int GetExp(double aValue)
    {
      // Example: 0.1 formats as ".1000000"; dropping the point and the first digit leaves
      // "000000", whose first '0' from index 1 is at 1, so the result is 1. Whole numbers give 0,
      // and when no '0' follows the first place the result is 6.
      int vResult = 0;
      double vArgument = Math.Round(aValue, cSignificantFractionalDigits);
      double vFractionPart = Math.Abs(vArgument - Math.Truncate(vArgument));
      if (vFractionPart > 0)
      {
        string vFormat = string.Format(".{0}", new string('0', cSignificantFractionalDigits + 1));
        vResult = vFractionPart.ToString(vFormat, CultureInfo.InvariantCulture).Substring(2).IndexOf('0', 1);
      }
      return vResult < 0 ? cSignificantFractionalDigits : vResult;
    }
    public TrackBarSettings(TrackBarControl aTrackBar)
    {
      // RecalcTrackBar and the Divisor setter dereference the track bar, so null is refused here.
      if (aTrackBar == null)
        throw new ArgumentException("aTrackBar");
      _TrackBar = aTrackBar;
    }
  }
}
