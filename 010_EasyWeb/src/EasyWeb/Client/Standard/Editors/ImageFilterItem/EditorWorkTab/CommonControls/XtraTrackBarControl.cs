/*
 * Defines a custom DevExpress track bar editor whose track line is placed by its own calculator
 * under a skin look and feel. XtraTrackBarControl and RepositoryItemXtraTrackBarControl share one
 * editor name, and both static constructors register the EditorClassInfo that links the control,
 * repository item, view info and painter. At paint time XtraTrackBarControlViewInfo picks
 * SkinXtraTrackBarControlObjectPainter when a skin is active, and that painter supplies a
 * calculator overriding CalcTrackLineRect; other styles keep the base painter. The control also
 * re-raises orientation changes as an argument-free Action event.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using DevExpress.XtraEditors;
using DevExpress.Skins;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using System.Drawing;

namespace EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls
{
  [ToolboxItem(false)]
  public class XtraTrackBarControl : TrackBarControl
  {
    /// <summary>
    /// Runs the registration before the first instance exists, so the name EditorTypeName returns
    /// is already in the registry.
    /// </summary>
    static XtraTrackBarControl()
    {
      RepositoryItemXtraTrackBarControl.RegisterXtraTrackBarControl();
    }
    public event Action OrientationChanged;
    public override string EditorTypeName { get { return RepositoryItemXtraTrackBarControl.XtraTrackBarControlName; } }
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public new RepositoryItemXtraTrackBarControl Properties { get { return (RepositoryItemXtraTrackBarControl)base.Properties; } }
    /// <summary>
    /// Base handling runs first; subscribers then get an Action with no arguments and must read
    /// Orientation themselves.
    /// </summary>
    protected override void OnOrientationChanged()
    {
      base.OnOrientationChanged();
      FireOrientationChanged();
    }
    private void FireOrientationChanged()
    {
      if (OrientationChanged != null)
        OrientationChanged();
    }
  }
  [UserRepositoryItem("RegisterXtraTrackBarControl")]
  public class RepositoryItemXtraTrackBarControl : RepositoryItemTrackBar
  {
    internal const string XtraTrackBarControlName = "XtraTrackBarControl";
    static RepositoryItemXtraTrackBarControl()
    {
      RegisterXtraTrackBarControl();
    }
    public override string EditorTypeName { get { return XtraTrackBarControlName; } }
    public static void RegisterXtraTrackBarControl()
    {
      // Links the editor name to the control, repository item and view info types; the view info
      // type is what later selects the skinned painter.
      EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(XtraTrackBarControlName,
                                                                     typeof(XtraTrackBarControl),
                                                                     typeof(RepositoryItemXtraTrackBarControl),
                                                                     typeof(XtraTrackBarControlViewInfo),
                                                                     new TrackBarPainter(),
                                                                     true));
    }
    /// <summary>
    /// These integer properties only pass values through to the base, but they are hidden from the
    /// property grid and designer serialization; their values come from code such as
    /// TrackBarSettings.RecalcTrackBar.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new int LargeChange { get { return base.LargeChange; } set { base.LargeChange = value; } }
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new int Maximum { get { return base.Maximum; } set { base.Maximum = value; } }
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new int Minimum { get { return base.Minimum; } set { base.Minimum = value; } }
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new int SmallChange { get { return base.SmallChange; } set { base.SmallChange = value; } }
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new int TickFrequency { get { return base.TickFrequency; } set { base.TickFrequency = value; } }
    }
  [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "XtraTrackBarControlViewInfo(XtraTrackBarControl) cса, but it's OK here.")]
  public class SkinXtraTrackBarControlObjectPainter : SkinTrackBarObjectPainter
  {
    public SkinXtraTrackBarControlObjectPainter(ISkinProvider provider)
        : base(provider)
    {
    }
    /// <summary>
    /// Replacing the calculator is the only change made to the skin painter.
    /// </summary>
    protected override TrackBarInfoCalculator GetCalculator(TrackBarViewInfo viewInfo)
    {
      return new SkinXtraTrackBarControlInfoCalculator(viewInfo, this);
    }
  }
  public class XtraTrackBarControlViewInfo : TrackBarViewInfo
  {
    public XtraTrackBarControlViewInfo(DevExpress.XtraEditors.Repository.RepositoryItem item)
        : base(item)
    {
    }
    public override TrackBarObjectPainter GetTrackPainter()
    {
      // Only the Skin style gets the custom painter, with the active look and feel as its skin
      // provider.
      if (this.LookAndFeel.ActiveStyle == DevExpress.LookAndFeel.ActiveLookAndFeelStyle.Skin)
        return new SkinXtraTrackBarControlObjectPainter(this.LookAndFeel.ActiveLookAndFeel);
      return base.GetTrackPainter();
    }
  }
  public class SkinXtraTrackBarControlInfoCalculator : TrackBarSkinInfoCalculator
  {
    public SkinXtraTrackBarControlInfoCalculator(TrackBarViewInfo viewInfo, SkinTrackBarObjectPainter painter) : base(viewInfo, painter) {}
    protected override Rectangle CalcTrackLineRect()
    {
      TrackBarHelper helper = ViewInfo.TrackBarHelper;
      Rectangle vResult = new Rectangle(ViewInfo.ContentRect.X, ViewInfo.ContentRect.Y, helper.ContentWidth, helper.ContentHeight);
      // Shrinks the line by DistanceFromLeftToThumb at both ends, e.g. width 200 with distance 10
      // gives X+10 and width 180.
      vResult.Inflate(-DistanceFromLeftToThumb, 0);
      vResult.Height = RealTrackLineHeight;
      switch (ViewInfo.TickStyle)
      {
        case System.Windows.Forms.TickStyle.BottomRight:
          // Ticks below: the line is centred on the bottom edge of the thumb's upper part.
          vResult.Y = helper.ContentY + RealDistanceFromTopToThumb + ThumbUpperPartHeight - vResult.Height / 2;
          break;
        case System.Windows.Forms.TickStyle.None:
        case System.Windows.Forms.TickStyle.Both:
          // With no ticks, or ticks on both sides, the line is centred in the client height.
          vResult.Y = helper.ClientY + (ActualClientHeight - vResult.Height) / 2;
          break;
        case System.Windows.Forms.TickStyle.TopLeft:
          // Ticks above: measured from the content bottom, and height - height/2 gives an odd
          // height's larger half here, e.g. 3 for height 5, where the BottomRight case subtracts
          // 2.
          vResult.Y = ActualContentBottom - RealDistanceFromTopToThumb - ThumbUpperPartHeight - (vResult.Height - vResult.Height / 2);
          break;
      }
      // All four TickStyle values set Y above, so ApplyAlignment always receives a computed
      // position.
      vResult.Y = ApplyAlignment(vResult.Y, helper);
      return vResult;
    }
  }
}
