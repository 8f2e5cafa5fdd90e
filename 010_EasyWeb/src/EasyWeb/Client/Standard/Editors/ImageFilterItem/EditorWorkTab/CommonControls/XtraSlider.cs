using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

using EasyWeb.Client.Standard.Properties;

namespace EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls
{
	/// <summary>
	/// The .NET XtraSlider control.
	/// </summary>
	public class XtraSlider : Control
	{
		/// <summary>
		/// <para>This constant provides a type-safe default value for 
		/// the XtraSlider.ValueBoxSize property's width.</para>
		/// </summary>
		/// <seealso cref="XtraSlider.ValueBoxSize"/>
		private const Int32 cValueBoxSizeWidthDefaultValue = 50;

		/// <summary>
		/// <para>This constant provides a type-safe default value for 
		/// the XtraSlider.ValueBoxSize property's height.</para>
		/// </summary>
		/// <seealso cref="XtraSlider.ValueBoxSize"/>
		private const Int32 cLabelSizeHeightDefaultValue = 14;

		/// <summary>
		/// <para>This constant provides a type-safe default value for 
		/// the XtraSlider.ShowValue property.</para>
		/// </summary>
		/// <seealso cref="ShowValue"/>
		private const Boolean cShowValueDefaultValue = true;

		/// <summary>
		/// <para>This constant provides a type-safe default value for 
		/// the XtraSlider.ValueFormat property.</para>
		/// </summary>
		/// <seealso cref="XtraSlider.ValueFormat"/>
		private const String cValueFormatDefaultValue = "0.0";

		/// <summary>
		/// <para>This constant provides a type-safe default value for 
		/// the XtraSlider.TextAsLabel property.</para>
		/// </summary>
		/// <seealso cref="XtraSlider.TextAsLabel"/>
		private const Boolean cTextAsLabelDefaultValue = true;

		/// <summary>
		/// <para>
		/// This constant provides a type-safe default value for the XtraSlider.ValuePosition
		/// property.</para>
		/// </summary>
		/// <seealso cref="XtraSlider.ValuePosition"/>
		private const TabAlignment cValuePositionDefaultValue = TabAlignment.Right;

		/// <summary>
		/// <para>
		/// This constant provides a type-safe default value for the XtraSlider.ValueHAlignment
		/// property.</para>
		/// </summary>
		/// <seealso cref="XtraSlider.Alignment"/>
		private const HorzAlignment cValueHAlignmentDefaultValue = HorzAlignment.Far;

		/// <summary>
		/// <para>This constant provides a type-safe default value for the XtraSlider.ContentAlignment
		/// property.</para>
		/// </summary>
		/// <seealso cref="XtraSlider.Alignment"/>
		private const HorzAlignment cContentAlignmentDefaultValue = HorzAlignment.Center;

		// Content:
		//		1) XtraSlider private members
		//		2) event declarations
		//		3) properties
		//		4) constructor and private routines
		//		5) object event wrappers

		#region 1) XtraSlider private members

		/// <summary>
		/// The actual track bar control
		/// </summary>
		private XtraTrackBarControl _TrackBar;

		/// <summary>
		/// The text box for displaying the actual track bar value
		/// </summary>
		private XtraNumberTextBox _TextBox;

		/// <summary>
		/// The label for displaying the actual track bar value
		/// </summary>
		private LabelControl _Label;

		/// <summary>
		/// A standard panel control for managing the location of the text box or the label control
		/// </summary>
		private Panel _ValuePanel;

		/// <summary>
		/// Support field for the Alignment property.
		/// </summary>
		private HorzAlignment? _Alignment;

		/// <summary>
		/// Support field for the ShowValue property.
		/// </summary>
		private Boolean? _ShowValue;

		/// <summary>
		/// Support field for the ValueFormat property.
		/// </summary>
		private String _ValueFormat;

		/// <summary>
		/// Support field for the TextAsLabel property.
		/// </summary>
		private Boolean? _TextAsLabel;

		/// <summary>
		/// Support field for the ValuePosition property.
		/// </summary>
		private TabAlignment? _ValuePosition;

		/// <summary>
		/// Support field for the ValueBoxSize property
		/// </summary>
		private Size? _ValueBoxSize;

		/// <summary>
		/// Support field for the TrackBarSettings property
		/// </summary>
		private TrackBarSettings _TrackBarSettings;

		/// <summary>
		/// Support field for the LabelPadding property
		/// </summary>
		private Padding _LabelPadding;

		#endregion 1) XtraSlider private members

		#region 2) event declarations

		/// <summary>
		/// Occurs when the value of the slider changes.
		/// </summary>
		public event ValueChangedDelegate ValueChanged;

		#endregion 2) event declarations

		#region 3) properties

		/// <summary>
		/// <para>Gets or sets horizontal alignment for the value field.</para>
		/// </summary>
		/// <value>One of the HorzAlignment values. The default is 
		/// the XtraSlider control's XtraSlider.cContentAlignmentDefaultValue constant value.</value>
		/// <seealso cref="XtraSlider.cContentAlignmentDefaultValue" />

		[DefaultValue(cContentAlignmentDefaultValue)]
		public HorzAlignment Alignment
		{
			get { return _Alignment ?? (_Alignment = cContentAlignmentDefaultValue).Value; }
			set 
			{
				_Alignment = value;
				SetControlsLayout();
			}
		}

		/// <summary>
		/// Gets or sets whether the current value is to be shown.
		/// </summary>
		[DefaultValue(cShowValueDefaultValue)]
		public Boolean ShowValue
		{
			get { return _ShowValue ?? (_ShowValue = cShowValueDefaultValue).Value; }
			set
			{
				_ShowValue = value;
				HandleShowValue();
			}
		}

		/// <summary>
		/// Gets or sets the editor's format string. The .NET "Number placeholder", "Zero placeholder", "Decimal point"
		/// and "Percentage placeholder" characters are allowed only!
		/// </summary>
		[DefaultValue(cValueFormatDefaultValue)]
		[Description("Gets or sets the editor's format string. The .NET \"Number placeholder\", \"Zero placeholder\", \"Decimal point\" and \"Percentage placeholder\" characters are allowed only!")]
		public String ValueFormat
		{
			// A null backing field falls back to "0.0". This applies until the setter is used,
			// because the setter stores whatever it is given.
			get { return _ValueFormat ?? cValueFormatDefaultValue; }
			set
			{
				// accept only valid characters - they fit in this regular expression pattern (specification limitiation)
				if (!Regex.IsMatch(value, rValueFormatPattern))
					throw new NotSupportedException(string.Format(Resources.XtraSlider_ValueFormat_UnsupportedFormat, value));
				_ValueFormat = value;
				// The number box is given the same format string so that both display modes format
				// the value the same way.
				_TextBox.ValueFormat = _ValueFormat;
				SetValueDisplayed();
			}
		}

		/// <summary>
		/// Shows or hides all the elements of the XtraSlider instance.
		/// </summary>
		private void HandleShowValue()
		{
			if (ShowValue)
			{
				_ValuePanel.Visible = true;
			}
			else
			{
				_ValuePanel.Visible = false;
			}
			SetValueDisplayed();
			SetControlsLayout();
		}

		/// <summary>
		/// Gets or sets whether the current value is to be shown as a label or as a text box.
		/// </summary>
		[DefaultValue(cTextAsLabelDefaultValue)]
		public Boolean TextAsLabel
		{
			get { return _TextAsLabel ?? (_TextAsLabel = cTextAsLabelDefaultValue).Value; }
			set
			{
				_TextAsLabel = value;
				HandleTextAsLabel();
			}
		}

		/// <summary>
		/// Shows either the label or the text box, depending on the TextAsLabel property.
		/// </summary>
		private void HandleTextAsLabel()
		{
			// The label/text box switch is applied only while the panel's visibility matches
			// ShowValue. While the two disagree, as when a parent form is not shown yet, the switch
			// is skipped, and OnCreateControl applies the TextAsLabel value once the control is shown.
			if (_ValuePanel.Visible == ShowValue)
			{
				if (TextAsLabel)
				{
					_TextBox.Visible = false;
					_Label.Visible = true;
				}
				else
				{
					_TextBox.Visible = true;
					_Label.Visible = false;
				}
				SetValueDisplayed();
				SetControlsLayout();
			}
		}

		/// <summary>
		/// <para>Gets or sets the position of the value panel:</para>
		/// <para>* <see cref="TabAlignment.Bottom">TabAlignment.Bottom</see>: The value panel will be its left edge aligned to the left of the TrackBar panel.</para>
		/// <para>* <see cref="TabAlignment.Top">TabAlignment.Top</see>: The value panel will be its left edge aligned to the left of the TrackBar panel.</para>
		/// <para>* <see cref="TabAlignment.Left">TabAlignment.Left</see>: The value panel will be its top edge aligned to the top of the TrackBar panel.</para>
		/// <para>* <see cref="TabAlignment.Right">TabAlignment.Right</see>: The value panel will be its top edge aligned to the top of the TrackBar panel.</para>
		/// </summary>
		/// <value>One of the TabAlignment values. The default is the XtraSlider control's
		/// XtraSlider.cValuePositionDefaultValue constant value.</value>
		/// <seealso cref="XtraSlider.cValuePositionDefaultValue" />

		[DefaultValue(cValuePositionDefaultValue)]
		public TabAlignment ValuePosition
		{
			get { return _ValuePosition ?? (_ValuePosition = cValuePositionDefaultValue).Value; }
			set 
			{
				_ValuePosition = value;
				SetControlsLayout();
			}
		}

		/// <summary>
		/// Gets or sets the actual track bar value.
		/// </summary>
		public Double Value
		{
			// The track bar holds integer steps. The public value is step times Divisor, rounded
			// to SignificantFractionalDigits to remove binary floating-point noise. Example: 37
			// steps times a Divisor of 0.1 gives 3.7000000000000002, which rounds to 3.7 with one
			// digit.
			get { return Math.Round(_TrackBar.Value * TrackBarSettings.Divisor, TrackBarSettings.SignificantFractionalDigits); }
			// This is the reverse of the getter. The value is divided by Divisor, rounded, then
			// cast to Int32, and the cast drops any fraction that the rounding kept. Unlike the
			// text box path, no clamping to Minimum and Maximum happens here.
			set { _TrackBar.Value = (Int32)Math.Round(value / TrackBarSettings.Divisor, TrackBarSettings.SignificantFractionalDigits); }
		}

		/// <summary>
		/// Gets or sets a value indicating whether control's elements are aligned
		/// to support locales using right-to-left fonts.
		/// </summary>
		public RightToLeft RightToLeft
		{
			get { return base.RightToLeft; }
			set
			{
				base.RightToLeft = value;
				SetControlsLayout();
			}
		}

		/// <summary>
		/// Gets or sets the size of the value box, which may either contain a text box or a label.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("Properties")]
		public Size ValueBoxSize
		{
			// The default height depends on TextAsLabel at the time of the first read. After that
			// it is cached and does not follow later TextAsLabel changes.
			get { return _ValueBoxSize ?? (_ValueBoxSize = new Size(cValueBoxSizeWidthDefaultValue, TextAsLabel ? cLabelSizeHeightDefaultValue : _TextBox.Size.Height)).Value; }
			set
			{
				Size lSize;
				// One size is applied to both the label and the text box, so switching TextAsLabel
				// never changes the box size.
				_Label.Size = lSize = _TextBox.Size = value;
				_ValueBoxSize = new Size(lSize.Width, lSize.Height);
				SetControlsLayout();
			}
		}

		/// <summary>
		/// Gets an object which contains properties, methods and events specific to track bars.
		/// </summary>
		[Category("Properties")]
		[Description("Gets an object which contains properties, methods and events specific to track bars.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RepositoryItemTrackBar TrackBarProperties { get { return _TrackBar.Properties; } }

		/// <summary>
		/// Get the TrackBarSettings object with which this visual element can be run-time configured.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public TrackBarSettings TrackBarSettings
		{
			get { return _TrackBarSettings ?? (_TrackBarSettings = CreateTrackBarSettings(_TrackBar)); }
			private set { _TrackBarSettings = value; }
		}

		/// <summary>
		/// Create a TrackBarSettings object
		/// </summary>
		/// <param name="_TrackBar"></param>
		/// <returns></returns>
		private TrackBarSettings CreateTrackBarSettings(TrackBarControl _TrackBar)
		{
			// The field is assigned here as well as by the property getter's ??=. Because of this,
			// the constructor call alone is enough to set up the settings and their
			// PropertyChanged subscription.
			_TrackBarSettings = new TrackBarSettings(_TrackBar);
			_TrackBarSettings.PropertyChanged += _TrackBarSettings_PropertyChanged;
			return _TrackBarSettings;
		}

		/// <summary>
		/// Handles the property changed event from the TrackBarSettings object, thereby pushing Maximum and Minimum into the TextBox.
		/// </summary>
		/// <param name="aPropertyInfo">PropertyInfo Reflection object of the TrackBarSettings object</param>
		private void _TrackBarSettings_PropertyChanged(PropertyInfo aPropertyInfo)
		{
			// Only changes to Maximum and Minimum are passed on, so the number box enforces the
			// same limits as the track bar. Any other settings property is ignored here.
			if
			(
				String.Compare
				(
					aPropertyInfo.Name
					,
					_TrackBarSettings.GetMemberName
					(
						tbs => tbs.Maximum
					)
				)
				== 0
			)
				_TextBox.MaximumValue = (Double?)aPropertyInfo.GetValue(_TrackBarSettings, null);
			// there is no else 

			if
			(
				String.Compare
				(
					aPropertyInfo.Name
					,
					_TrackBarSettings.GetMemberName
					(
						tbs => tbs.Minimum
					)
				)
				== 0
			)
				_TextBox.MinimumValue = (Double?)aPropertyInfo.GetValue(_TrackBarSettings, null);
			// there is no else 
		}

		/// <summary>
		/// Gets an object containing this editor's settings.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Gets an object containing this editor's settings.")]
		[Category("Properties")]
		public RepositoryItemTextEdit TextBoxProperties { get { return _TextBox.Properties; } }

		/// <summary>
		/// <para>Gets a Label Appearance element which contains all of the appearance settings used to paint the value if <see cref="XtraSlider.TextAsLabel">TextAsLabel</see> is true.</para>
		/// </summary>
		/// <value>Any LabelAppearanceObject object with appropriate display settings.</value>

		[Description("Gets the appearance settings used to paint the label.")]
		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public LabelControlAppearanceObject LabelAppearance { get { return _Label.Appearance; } }

		/// <summary>
		/// Gets or Sets the padding for the Label
		/// </summary>

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("Properties")]
		public Padding LabelPadding
		{
			get { return _LabelPadding; }
			set {
					_Label.Padding = _LabelPadding = value; 
					SetControlsLayout();
			}
		}

		#endregion 3) properties

		#region 4) constructor and private routines	(also contains some object event handlers)

		private readonly CultureInfo _InternalConversionCultureInfo = CultureInfo.InvariantCulture;

		private readonly String rValueFormatPattern = @".*";

		/// <summary>
		/// Creates and initializes a new XtraSlider control.
		/// </summary>
		public XtraSlider()
		{
			InitializeCustom();
			// The settings object is created and subscribed eagerly, so later Maximum and Minimum
			// changes reach the text box even before TrackBarSettings is first read.
			CreateTrackBarSettings(_TrackBar);
			SetValueDisplayed();
		}

		/// <summary>
		/// Determines the DevExpress.XtraEditors.TrackBarControl control's and the text 
		/// box' alignment in the _ValuePanel
		/// </summary>
		/// <returns></returns>
		private AnchorStyles GetValueAnchor()
		{
			switch (ValuePosition)
			{
				case TabAlignment.Left:
				case TabAlignment.Right:
					switch (Alignment)
					{
						case HorzAlignment.Center:
							return AnchorStyles.Left | AnchorStyles.Right;
						case HorzAlignment.Far:
							return AnchorStyles.Bottom | AnchorStyles.Left;
						default:
							return AnchorStyles.Top | AnchorStyles.Left;
					}
				case TabAlignment.Top:
				case TabAlignment.Bottom:
					switch (Alignment)
					{
						case HorzAlignment.Center:
							return AnchorStyles.Top | AnchorStyles.Bottom;
						case HorzAlignment.Far:
							// With right-to-left layout, "far" means the left edge, so the anchors
							// are mirrored.
							return RightToLeft == RightToLeft.No ? AnchorStyles.Top | AnchorStyles.Right : AnchorStyles.Top | AnchorStyles.Left;
						default:
							return RightToLeft == RightToLeft.No ? AnchorStyles.Top | AnchorStyles.Left : AnchorStyles.Top | AnchorStyles.Right;
					}
				default:
					throw new NotSupportedException
					(
						string.Format
						(
							Resources.XtraSlider_GetValueAnchor_ValuePositionNotSupported
							, Enum.GetName(typeof(TabAlignment), ValuePosition)
							, (Int32)ValuePosition
						)
					);
			}
		}

		/// <summary>
		/// Determines the DevExpress.XtraEditors.TrackBarControl control's and the text box' location 
		/// in the _ValuePanel
		/// </summary>
		/// <returns></returns>
		private Point GetValueLocation()
		{
			switch (ValuePosition)
			{
				case TabAlignment.Left:
				case TabAlignment.Right:
					switch (Alignment)
					{
						case HorzAlignment.Center:
							return new Point(0, (_ValuePanel.Height - (TextAsLabel ? _Label.Size.Height : _TextBox.Size.Height)) / 2);
						case HorzAlignment.Far:
							return new Point(0, _ValuePanel.Height - (TextAsLabel ? _Label.Size.Height : _TextBox.Size.Height));
						default:
							return new Point(0, 0);
					}
				case TabAlignment.Top:
				case TabAlignment.Bottom:
					switch (Alignment)
					{
						case HorzAlignment.Center:
							return new Point((_ValuePanel.Width - (TextAsLabel ? _Label.Size.Width : _TextBox.Size.Width)) / 2, 0);
						case HorzAlignment.Far:
							return RightToLeft == RightToLeft.No ? new Point(_ValuePanel.Width - (TextAsLabel ? _Label.Size.Width : _TextBox.Size.Width), 0) : new Point(0, 0);
						default:
							return RightToLeft == RightToLeft.No ? new Point(0, 0) : new Point(_ValuePanel.Width - (TextAsLabel ? _Label.Size.Width : _TextBox.Size.Width), 0);
					}
				default:
					throw new NotSupportedException
					(
						string.Format
						(
							Resources.XtraSlider_GetValueAnchor_ValuePositionNotSupported
							, Enum.GetName(typeof(TabAlignment), ValuePosition)
							, (Int32)ValuePosition
						)
					);
			}
		}

		/// <summary>
		/// Determines the DevExpress.XtraEditors.TrackBarControl control's and the text 
		/// box' location in the _TrackBarPanel
		/// </summary>
		/// <returns></returns>
		private AnchorStyles GetTrackBarAnchor()
		{
			switch (ValuePosition)
			{
				case TabAlignment.Left:
				case TabAlignment.Right:
					// A vertical track bar beside the value is always anchored to the top left,
					// whatever the alignment.
					if (_TrackBar.Properties.Orientation == Orientation.Vertical)
						return AnchorStyles.Top | AnchorStyles.Left;
					switch (Alignment)
					{
						case HorzAlignment.Center:
							return AnchorStyles.Left | AnchorStyles.Right;
						default:
							return AnchorStyles.Top | AnchorStyles.Left;
					}
				case TabAlignment.Top:
				case TabAlignment.Bottom:
					if (_TrackBar.Properties.Orientation == Orientation.Vertical)
					{
						switch (Alignment)
						{
							case HorzAlignment.Center:
								return AnchorStyles.Top | AnchorStyles.Bottom;
							default:
								return AnchorStyles.Top | AnchorStyles.Left;
						}
					}
					// else
					return AnchorStyles.Top | AnchorStyles.Left;
				default:
					throw new NotSupportedException
					(
						string.Format
						(
							Resources.XtraSlider_GetValueAnchor_ValuePositionNotSupported
							, Enum.GetName(typeof(TabAlignment), ValuePosition)
							, (Int32)ValuePosition
						)
					);
			}
		}

		/// <summary>
		/// Determines the DevExpress.XtraEditors.TrackBarControl control's and the text 
		/// box' location in the _TrackBarPanel
		/// </summary>
		/// <returns></returns>
		private Point GetTrackBarLocation()
		{
			switch (ValuePosition)
			{
				case TabAlignment.Left:
				case TabAlignment.Right:
					if (_TrackBar.Properties.Orientation == Orientation.Horizontal)
					{
						switch (Alignment)
						{
							case HorzAlignment.Center:
								// The centered track bar is shifted one pixel above the exact
								// vertical middle. Example: Height 40 and track bar height 30 give
								// Y = 4.
								return RightToLeft == RightToLeft.No ?
									new Point(
											  ValuePosition == TabAlignment.Left ? _ValuePanel.Width : 0
											  , (Height - _TrackBar.Height) / 2 - 1
											 ) :
									new Point(
											  ValuePosition == TabAlignment.Left ? 0 : _ValuePanel.Width
											  , (Height - _TrackBar.Height) / 2 - 1
											 );
							case HorzAlignment.Far:
								// This prevents a negative Y when the control is shorter than the
								// track bar.
								return new Point(0, Height > _TrackBar.Height ? Height - _TrackBar.Height : 0);
							default:
								return RightToLeft == RightToLeft.No ? new Point(0, 0) : new Point(0, Height > _TrackBar.Height ? Height - _TrackBar.Height : 0);
						}
					}
					else
						return new Point(0, 0);
				case TabAlignment.Top:
				case TabAlignment.Bottom:
					if (_TrackBar.Properties.Orientation == Orientation.Horizontal)
						return new Point(0, 0);
					// else
					switch (Alignment)
					{
						case HorzAlignment.Center:
							return new Point((Width - _TrackBar.Width) / 2, ValuePosition == TabAlignment.Top ? _ValuePanel.Height : 0);
						case HorzAlignment.Far:
							return RightToLeft == RightToLeft.No ? new Point(Width > _TrackBar.Width ? Width - _TrackBar.Width : 0, 0) : new Point(0, 0);
						default:
							return RightToLeft == RightToLeft.No ? new Point(0, 0) : new Point(Width > _TrackBar.Width ? Width - _TrackBar.Width : 0, 0);
					}
				default:
					throw new NotSupportedException
					(
						string.Format
						(
							Resources.XtraSlider_GetValueAnchor_ValuePositionNotSupported
							, Enum.GetName(typeof(TabAlignment), ValuePosition)
							, (Int32)ValuePosition
						)
					);
			}
		}

		/// <summary>
		/// Determines the docking of the _ValuePanel 
		/// </summary>
		/// <returns></returns>
		private DockStyle GetValuePanelDock()
		{
			switch (ValuePosition)
			{
				case TabAlignment.Left:
				case TabAlignment.Right:
					if (RightToLeft == RightToLeft.No)
						return ValuePosition == TabAlignment.Left ? DockStyle.Left : DockStyle.Right;
					// else
					return ValuePosition == TabAlignment.Left ? DockStyle.Right : DockStyle.Left;
				case TabAlignment.Top:
				case TabAlignment.Bottom:
					if (_TrackBar.Properties.Orientation == Orientation.Horizontal)
						return DockStyle.Top;
					else
						return ValuePosition == TabAlignment.Top ? DockStyle.Top : DockStyle.Bottom;
				default:
					throw new NotSupportedException
					(
						string.Format
						(
							Resources.XtraSlider_GetValueAnchor_ValuePositionNotSupported
							, Enum.GetName(typeof(TabAlignment), ValuePosition)
							, (Int32)ValuePosition
						)
					);
			}
		}

		/// <summary>
		/// Returns the child-order-index value for this element
		/// </summary>
		/// <returns></returns>
		private Int32 GetValuePanelChildIndex()
		{
			switch (ValuePosition)
			{
				case TabAlignment.Left:
				case TabAlignment.Right:
					return 1;
				case TabAlignment.Top:
				case TabAlignment.Bottom:
					// When a horizontal bar has the value at the bottom, the panel goes to index 0
					// so it docks after the track bar and ends up below it.
					return _TrackBar.Properties.Orientation == Orientation.Horizontal ? ValuePosition == TabAlignment.Bottom ? 0 : 1 : 1;
				default:
					throw new NotSupportedException
					(
						string.Format
						(
							Resources.XtraSlider_GetValueAnchor_ValuePositionNotSupported
							, Enum.GetName(typeof(TabAlignment), ValuePosition)
							, (Int32)ValuePosition
						)
					);
			}
		}

		/// <summary>
		/// Finds the appropriate docking approach for the trackbar
		/// </summary>
		/// <returns></returns>
		private DockStyle GetTrackBarPanelDock()
		{
			switch (ValuePosition)
			{
				case TabAlignment.Left:
				case TabAlignment.Right:
					if (_TrackBar.Properties.Orientation == Orientation.Horizontal)
						switch (Alignment)
						{
							case HorzAlignment.Center:
								return DockStyle.None;
							case HorzAlignment.Far:
								return DockStyle.Bottom;
							default:
								return DockStyle.Top;
						}
					else
						if (RightToLeft == RightToLeft.No)
						return ValuePosition == TabAlignment.Left ? DockStyle.Left : DockStyle.Right;
					// else
					return ValuePosition == TabAlignment.Left ? DockStyle.Right : DockStyle.Left;
				case TabAlignment.Top:
				case TabAlignment.Bottom:
					if
					(
						_TrackBar.Properties.Orientation == Orientation.Horizontal
					)
						return DockStyle.Top;
					// else
					switch (Alignment)
					{
						case HorzAlignment.Center:
							return DockStyle.None;
						case HorzAlignment.Far:
							return RightToLeft == RightToLeft.No ? DockStyle.Right : DockStyle.Left;
						default:
							return RightToLeft == RightToLeft.No ? DockStyle.Left : DockStyle.Right;
					}
				default:
					throw new NotSupportedException
					(
						string.Format
						(
							Resources.XtraSlider_GetValueAnchor_ValuePositionNotSupported
							, Enum.GetName(typeof(TabAlignment), ValuePosition)
							, (Int32)ValuePosition
						)
					);
			}
		}

		/// <summary>
		/// Returns the child-order-index value for this element's track bar panel
		/// </summary>
		/// <returns></returns>
		private Int32 GetTrackBarPanelChildIndex()
		{
			switch (ValuePosition)
			{
				case TabAlignment.Left:
					return 1;
				case TabAlignment.Right:
					return 0;
				case TabAlignment.Top:
				case TabAlignment.Bottom:
					// For horizontal bars this mirrors the value panel index, so the two indexes
					// never collide.
					return _TrackBar.Properties.Orientation == Orientation.Horizontal ? ValuePosition != TabAlignment.Top ? 1 : 0 : 0;
				default:
					throw new NotSupportedException
					(
						string.Format
						(
							Resources.XtraSlider_GetValueAnchor_ValuePositionNotSupported
							, Enum.GetName(typeof(TabAlignment), ValuePosition)
							, (Int32)ValuePosition
						)
					);
			}

		}

		/// <summary>
		/// Returns the size of the trackbar, based on whether it is vertical or horizontal,
		/// as well as the position of the slider's value field. 
		/// </summary>
		/// <returns></returns>
		private Size GetTrackBarSize()
		{
			switch (ValuePosition)
			{
				case TabAlignment.Left:
				case TabAlignment.Right:
					if (_TrackBar.Properties.Orientation == Orientation.Horizontal)
						return Alignment == HorzAlignment.Center ? new Size(
							Width - _ValuePanel.Width
							, _TrackBar.Size.Height
						) : new Size(
							_TrackBar.Size.Width
							, _TrackBar.Size.Height
						);
					return new Size(
						_TrackBar.Size.Width
						, _TrackBar.Size.Height
					);
				case TabAlignment.Top:
				case TabAlignment.Bottom:
					if (_TrackBar.Properties.Orientation == Orientation.Horizontal)
						return new Size(
							_TrackBar.Size.Width
							, _TrackBar.Size.Height
						);
					else
						return new Size(
							_TrackBar.Size.Width
							, Height - _ValuePanel.Height
						);
				default:
					throw new NotSupportedException
					(
						string.Format
						(
							Resources.XtraSlider_GetValueAnchor_ValuePositionNotSupported
							, Enum.GetName(typeof(TabAlignment), ValuePosition)
							, (Int32)ValuePosition
						)
					);
			}
		}

		/// <summary>
		/// Centralized control layout (alignment, placement)
		/// </summary>
		private void SetControlsLayout()
		{
			_Label.Anchor = _TextBox.Anchor = 
				AnchorStyles.Top | AnchorStyles.Left;
			// Child order decides docking order in Windows Forms: the control with the higher
			// index is docked first. The two indexes set here must therefore be consistent with
			// the Dock styles assigned below.
			Controls.SetChildIndex(_TrackBar, GetTrackBarPanelChildIndex());
			Controls.SetChildIndex(_ValuePanel, GetValuePanelChildIndex());
			// A hidden value panel gets zero size, so the track bar's size calculations, which
			// subtract the panel's width or height, use the full control.
			_ValuePanel.Size = _ValuePanel.Visible ? 
				ValuePosition == TabAlignment.Left || ValuePosition == TabAlignment.Right ?	
					new Size // fix _ValuePanel's width according to the remaining space at its location 
							 // that results from _TrackBar.Properties.Orientation
					(
						TextAsLabel ? _Label.Size.Width : _TextBox.Size.Width, Height
					) : 
					new Size // fix _ValuePanel's height according to the remaining space at its location 
							 // that results from _TrackBar.Properties.Orientation
					(
						Width, TextAsLabel ? _Label.Size.Height : _TextBox.Size.Height
					) :
				// else _ValuePanel is invisible
				Size.Empty;
			// Dock is set before locations and sizes. The getters that follow read
			// _ValuePanel.Width and Height, which docking has already settled by then.
			_ValuePanel.Dock = GetValuePanelDock();
			_TrackBar.Dock = GetTrackBarPanelDock();
			_TextBox.Location = _Label.Location = GetValueLocation();
			_TextBox.Anchor = _Label.Anchor = GetValueAnchor();
			_TrackBar.Anchor = GetTrackBarAnchor();
			_TrackBar.Location = GetTrackBarLocation();
			// The size is computed last because for centered layouts it depends on the panel size
			// that was just docked.
			_TrackBar.Size = GetTrackBarSize();
		}

		/// <summary>
		/// Handler for the OnCreateControl event - forces dissimilar layout calculation who
		/// would otherwise begin too early
		/// </summary>
		protected override void OnCreateControl()
		{
			// Layout and track bar recalculation are repeated here because sizes set during
			// construction and by the designer are final only once the handle is created.
			TrackBarSettings.RecalcTrackBar();
			SetControlsLayout();
			HandleTextAsLabel();
			// Assigning the property to itself runs the setter. This copies the format to the text
			// box and refreshes the shown text once the control exists.
			ValueFormat = ValueFormat; // actually force the updating of its value to the XtraNumberTextBox instance
		}

		/// <summary>
		/// Constructor code to build the elements of this visual element (called by the constructors)
		/// </summary>
		private void InitializeCustom()
		{
			_TrackBar = new XtraTrackBarControl();
			_TextBox = new XtraNumberTextBox();
			_Label = new LabelControl();

			// The initial size leaves room for the track bar plus the default value box width. The
			// height is the largest of the track bar, label and text box heights.
			Size = new Size(_TrackBar.Size.Width + cValueBoxSizeWidthDefaultValue, Math.Max(_TrackBar.Size.Height, Math.Max(cLabelSizeHeightDefaultValue, _TextBox.Size.Height)));
			((System.ComponentModel.ISupportInitialize)(_TrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_TrackBar.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_TextBox.Properties)).BeginInit();

			_ValuePanel = new Panel();
			_ValuePanel.Controls.Add(_TextBox);
			_ValuePanel.Controls.Add(_Label);
			_ValuePanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			_ValuePanel.Margin = new Padding(0);
			_ValuePanel.Padding = new Padding(0);

			_TrackBar.Location = new Point(0, 0);
			_TrackBar.Margin = new Padding(0);
			_TrackBar.Name = "_TrackBar";
			_TrackBar.TabIndex = 0;
			_TrackBar.ValueChanged += this.TrackBar_ValueChanged;
			_TrackBar.BackColor = SystemColors.ControlLight;
			_TrackBar.OrientationChanged += this.TrackBar_OrientationChanged;
			_TrackBar.Location = new Point(0,0);

			_TextBox.Name = "_TextBox";
			// Reading ValueBoxSize here caches it while TextAsLabel is still at its default of
			// true, so the cached height is the label height of 14.
			_TextBox.Size = new Size(ValueBoxSize.Width, ValueBoxSize.Height);
			_TextBox.TabIndex = 1;
			_TextBox.EditValueChanged += this._TextBox_EditValueChanged;

			_TextBox.Visible = false;
			_TextBox.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;

			_TextBox.Margin = new Padding(0);

			_Label.Name = "_Label";
			_Label.AutoSizeMode = LabelAutoSizeMode.Horizontal;
			_Label.Size = new Size(ValueBoxSize.Width, ValueBoxSize.Height);
			_Label.Margin = new Padding(0);
			_Label.TabIndex = 2;
			_Label.Text = "";
			_Label.Visible = false;
			_Label.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			Controls.Add(_TrackBar);
			Controls.Add(_ValuePanel);
			// Both value controls start hidden; this call makes the one chosen by TextAsLabel
			// visible.
			HandleTextAsLabel();
			Margin = new Padding(0);
			Name = "XtraSlider";
			((System.ComponentModel.ISupportInitialize)(_TrackBar.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(_TrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(_TextBox.Properties)).EndInit();
			ResumeLayout(false);
			PerformLayout();
			// This is an explicit final layout pass once all children exist. The earlier layout
			// was suspended for the Begin/EndInit block.
			SetControlsLayout();
		}

		/// <summary>
		/// Handles the event raised when the track bar's orientation changes
		/// </summary>
		private void TrackBar_OrientationChanged()
		{
			// Orientation changes docking, anchors and sizes, so the whole layout is recomputed.
			this.SetControlsLayout();
		}


		///<summary>
		///Handler to process track bar value changes.
		///</summary>
		private void TrackBar_ValueChanged(Object sender, EventArgs e)
		{
			// The text box handler is detached while the displayed value is refreshed. Otherwise
			// writing EditValue would push the value back onto the track bar and raise
			// ValueChanged a second time.
			_TextBox.EditValueChanged -= this._TextBox_EditValueChanged;
			SetValueDisplayed();
			_TextBox.EditValueChanged += this._TextBox_EditValueChanged;
			// Listeners are notified after the display has been updated, so reading Value or the
			// shown text inside a handler gives matching results.
			OnValueChanged();
		}

		/// <summary>
		/// Calculates the value for the text box, if its visible, and the labe otherwise.
		/// </summary>
		private void SetValueDisplayed()
		{
			if (ShowValue)
			{
				if (!TextAsLabel)
					_TextBox.EditValue = Value;
				else
					_Label.Text = Value.ToString(ValueFormat);
			}
		}

		/// <summary>
		/// Handler to process text box input. Pushes the specified value onto the 
		/// slider.
		/// </summary>
		private void _TextBox_EditValueChanged(Object sender, EventArgs e)
		{
			if (_TextBox.EditValue != null)
			{
				// Commas become dots and the text is parsed with the invariant culture, so both
				// "1,5" and "1.5" read as one and a half. A comma typed as a thousands separator
				// is also turned into a decimal point.
				String lEditValueString = _TextBox.EditValue.ToString().Replace(',', '.');
				Double lDoubleValue;
				// An empty string or text that does not parse leaves the track bar untouched.
				if (lEditValueString.Length > 0 && Double.TryParse(lEditValueString, NumberStyles.Any, _InternalConversionCultureInfo, out lDoubleValue))
				{
					// The track bar handler is detached while the value is pushed, so the box's
					// text is not rewritten from the rounded slider value while the user is
					// typing, and ValueChanged is not raised twice for one edit.
					_TrackBar.ValueChanged -= this.TrackBar_ValueChanged;
					// The typed value is clamped to TrackBarSettings.Minimum..Maximum before
					// scaling, so out-of-range input moves the slider to the nearest end instead
					// of being rejected. Example: with Minimum 0, Maximum 10 and Divisor 0.1,
					// typing 12.5 clamps to 10 and sets the track bar to 100.
					_TrackBar.Value = (Int32)Math.Round(Math.Max(Math.Min(lDoubleValue, TrackBarSettings.Maximum), TrackBarSettings.Minimum) / TrackBarSettings.Divisor, 6);
					_TrackBar.ValueChanged += this.TrackBar_ValueChanged;
				}
			}
			// This runs even when the text could not be parsed or the edit value is null, so
			// listeners can be told of a change while Value itself stays the same.
			OnValueChanged();
		}

		/// <summary>
		/// Invokes all handlers that were attached to the ValueChanged event.
		/// </summary>
		private void OnValueChanged()
		{
			if (ValueChanged != null)
				ValueChanged(this);
		}

		#endregion 4) constructor and private routines	(also contains some object event handlers)
	}
}
