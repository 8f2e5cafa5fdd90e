/*
 * Paints a grid of hatch-pattern swatches, one for each HatchStyle value from 0 through 52, and
 * lets the user pick one. A click selects the swatch under the mouse and raises StyleChanged. A
 * double-click selects it and closes the form with OK, and Escape closes it with Cancel. Execute
 * shows the form modally and reports whether it ended with OK. The OK and Cancel buttons are
 * optional; ButtonsVisible switches between two fixed form sizes that differ by 27 pixels of
 * height.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Tortadex.Application;
using Zenrilin;
using Zenrilin.Utils;

namespace EasyWeb.Client.Dialogs
{
	public class HatchBrushPicker:PluginForm
	{
		public bool				_buttonsVisible;
		private HatchStyle?	_style;
		private Color?	_colorFore;
		private Color?	_colorBack;
		/// <summary>
		/// Maps each style to its swatch rectangle in client coordinates; both painting and
		/// hit-testing read it.
		/// </summary>
		private readonly System.Collections.Generic.IDictionary<HatchStyle?, Rectangle> _rectsAndHatches=new System.Collections.Generic.Dictionary<HatchStyle?, Rectangle>();
		private readonly Size _baseSize;
		private readonly Size _buttsSize;
        private System.ComponentModel.IContainer components;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnCancel;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnOk;
        private ModuleIndex moduleIndex;

	    public bool Execute()
	    {
	        return ShowDialog()==DialogResult.OK;
	    }



	    public bool ButtonsVisible
	    {
	        set
	        {
	            _buttonsVisible	=	value;
	            SetButtons();
	        }
	    }

	    public event Action<HatchStyle?> StyleChanged;

	    /// <summary>
	    /// Выбранное значение
	    /// </summary>
	    public HatchStyle? Style
	    {
	        get { return _style; }
	    }


	    public HatchBrushPicker()
		{
			InitializeComponent();

			// The base size is taken after InitializeComponent, so it is the size the designer
			// resources gave the form.
			_baseSize	=	Size;
			_buttsSize	=	new Size(_baseSize.Width,_baseSize.Height+27);
			SetButtons();

			_colorFore	=	Color.Black;
			_colorBack	=	ColorUtils.GetForeColorAuto(_colorFore.Value);
			CreatePatterns();
		}

		private void SetButtons()
		{
			// Setting minimum equal to maximum fixes the form size, taller by 27 pixels when the
			// buttons are shown.
			MaximumSize=_buttonsVisible ? _buttsSize : _baseSize;
			MinimumSize=MaximumSize;
			MinimumSize=MaximumSize;
			btnOk.Visible=btnCancel.Visible=_buttonsVisible;
		}





		/// <summary>
		/// Lays out 14 swatches per row, each 30x25, with a 5-pixel gap and a 2-pixel margin; index
		/// 15 lands at column 1, row 1, at (2+35, 2+30) = (37, 32).
		/// </summary>
		private void CreatePatterns()
		{
			const int w=30;
			const int h=25;
			const int maxWidth=14;
			var i=0;
			while (i<53)
			{
				var x				=	i % maxWidth;
				var y				=	i/maxWidth;
				const int dStart	=	2;
				const int dStep	=	5;
				var hatch			=	(HatchStyle)i;
				var rect			=	new Rectangle(new Point(dStart+(x)*(dStep+w),dStart+(y)*(dStep+h)),new Size(w,h));
				_rectsAndHatches[hatch] = rect;
				i++;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			var graphics=e.Graphics;
			foreach (var it in _rectsAndHatches)
			{
				if (it.Key!=null)
				{
					// ReSharper disable PossibleInvalidOperationException
                    using (var hatchBrush=new HatchBrush(it.Key.Value,_colorFore ?? Color.Black,_colorBack ??Color.White))
					// ReSharper restore PossibleInvalidOperationException
					{
					    graphics.FillRectangle(hatchBrush,it.Value);
					}
				}
			}
		}




	    /// <summary>
	    /// Within a double-click, Click also fires, so StyleChanged is raised before the
	    /// double-click closes the form.
	    /// </summary>
	    private void HatchBrushPicker_Click(object sender, EventArgs e)
	    {
	        var mousePos = MousePosition;
	        var formPoint = PointToClient(mousePos);
	        _style = GetPattern(formPoint);
	        OnStyleChanged();
	    }

	    private void HatchBrushPicker_DoubleClick(object sender, EventArgs e)
		{
			var mousePos=MousePosition;
			var formPoint=PointToClient(mousePos);
			_style=GetPattern(formPoint);
            DialogResult = DialogResult.OK;
			Close();
		}


		private HatchStyle? GetPattern(Point point)
		{
			// Swatches do not overlap, so at most one matches; a point in a gap or over the
			// buttons yields the default entry, whose key is null.
			return _rectsAndHatches.SingleOrDefault(it => it.Value.Contains(point)).Key;
		}

		private void OnStyleChanged()
		{
			var handler = StyleChanged;
			handler?.Invoke(_style);
		}

        private void HatchBrushPicker_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Код, автоматически созданный конструктором форм Windows
		/// <summary>
		/// Требуемый метод для поддержки конструктора -- не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HatchBrushPicker));
            this.btnCancel = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.btnOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.moduleIndex = new ModuleIndex();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.ImageIndex = 3;
            this.btnOk.Name = "btnOk";
            // 
            // HatchBrushPicker
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "HatchBrushPicker";
            this.Click += new System.EventHandler(this.HatchBrushPicker_Click);
            this.DoubleClick += new System.EventHandler(this.HatchBrushPicker_DoubleClick);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.HatchBrushPicker_KeyUp);
            this.ResumeLayout(false);

		}


		#endregion

	}
}
