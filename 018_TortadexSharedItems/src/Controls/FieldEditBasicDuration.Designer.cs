namespace Tortadex.SharedItems.Controls
{
    sealed partial class FieldEditBasicDuration
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			this.editControl = new Zenrilin.Windows.Forms.DevExpress.XtraDurationEdit();
			this.editControl.Properties.BeginInit();
			this.SuspendLayout();
			// 
			// editControl 
			// 
			this.editControl.Name = "editControl";
			this.editControl.Location = new System.Drawing.Point(0, 0);
			this.editControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", "", null, true) });
			this.editControl.Properties.DaySeparator = ".";
			this.editControl.Properties.DisplayPattern = Zenrilin.Windows.Forms.DevExpress.DurationHelper.DefaultDisplayPattern;
			this.editControl.Properties.FractionRoundPrecision = ((System.Byte)(0));
			this.editControl.Properties.FractionRoundType = Zenrilin.Windows.Forms.DevExpress.DurationFractionRoundTypes.None;
			this.editControl.Properties.HourSeparator = ":";
			this.editControl.Properties.MinuteSeparator = ":";
			this.editControl.Properties.ReadOnly = false;
			this.editControl.Properties.SecondSeparator = "";
			this.editControl.Properties.ShowSeparatorAfterTrailingPart = false;
			this.editControl.Properties.ShowZeroValueNaked = false;
			this.editControl.Size = new System.Drawing.Size(128, 20);
			this.editControl.TabIndex = 4;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.Controls.Add(this.editControl);
			this.Name = "FieldEditBasicDuration";
			this.Size = new System.Drawing.Size(492, 22);
			this.editControl.Properties.EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private Zenrilin.Windows.Forms.DevExpress.XtraDurationEdit editControl;
    }
}
