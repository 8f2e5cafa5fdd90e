namespace EasyWeb.Client.Tools.ProgressInfo
{
    partial class UcProgressInfo
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcProgressInfo));
            this.panelInfoTop = new System.Windows.Forms.Panel();
            this.pictureBoxProgressType = new System.Windows.Forms.PictureBox();
            this.label_InfoText = new System.Windows.Forms.Label();
            this.panel_MultiFiles = new System.Windows.Forms.Panel();
            this.label_PositionInfoAll = new System.Windows.Forms.Label();
            this.label_ActionsProgressCountText = new System.Windows.Forms.Label();
            this.progressBarAll = new System.Windows.Forms.ProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
            this.label_PositionInfo = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label_FileName = new System.Windows.Forms.Label();
            this.label_ProgressCountText = new System.Windows.Forms.Label();
            this.progressBarFile = new System.Windows.Forms.ProgressBar();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_Abort = new System.Windows.Forms.Button();
            this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            this.Lang_Upload = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_UploadBytes = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_DownloadBytes = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_DownloadFileBytes = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Download = new Zenrilin.Windows.Forms.LocalizableString();
            this.panelInfoTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgressType)).BeginInit();
            this.panel_MultiFiles.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelInfoTop
            // 
            resources.ApplyResources(this.panelInfoTop, "panelInfoTop");
            this.panelInfoTop.BackColor = System.Drawing.Color.White;
            this.panelInfoTop.Controls.Add(this.pictureBoxProgressType);
            this.panelInfoTop.Controls.Add(this.label_InfoText);
            this.panelInfoTop.Name = "panelInfoTop";
            this.panelInfoTop.UseWaitCursor = true;
            // 
            // pictureBoxProgressType
            // 
            resources.ApplyResources(this.pictureBoxProgressType, "pictureBoxProgressType");
            this.pictureBoxProgressType.Name = "pictureBoxProgressType";
            this.pictureBoxProgressType.TabStop = false;
            this.pictureBoxProgressType.UseWaitCursor = true;
            // 
            // label_InfoText
            // 
            resources.ApplyResources(this.label_InfoText, "label_InfoText");
            this.label_InfoText.Name = "label_InfoText";
            this.label_InfoText.UseWaitCursor = true;
            // 
            // panel_MultiFiles
            // 
            resources.ApplyResources(this.panel_MultiFiles, "panel_MultiFiles");
            this.panel_MultiFiles.Controls.Add(this.label_PositionInfoAll);
            this.panel_MultiFiles.Controls.Add(this.label_ActionsProgressCountText);
            this.panel_MultiFiles.Controls.Add(this.progressBarAll);
            this.panel_MultiFiles.Name = "panel_MultiFiles";
            this.panel_MultiFiles.UseWaitCursor = true;
            // 
            // label_PositionInfoAll
            // 
            resources.ApplyResources(this.label_PositionInfoAll, "label_PositionInfoAll");
            this.label_PositionInfoAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_PositionInfoAll.Name = "label_PositionInfoAll";
            this.label_PositionInfoAll.UseWaitCursor = true;
            // 
            // label_ActionsProgressCountText
            // 
            resources.ApplyResources(this.label_ActionsProgressCountText, "label_ActionsProgressCountText");
            this.label_ActionsProgressCountText.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_ActionsProgressCountText.Name = "label_ActionsProgressCountText";
            this.label_ActionsProgressCountText.UseWaitCursor = true;
            // 
            // progressBarAll
            // 
            resources.ApplyResources(this.progressBarAll, "progressBarAll");
            this.progressBarAll.Name = "progressBarAll";
            this.progressBarAll.UseWaitCursor = true;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.pictureBoxPreview);
            this.panel1.Controls.Add(this.label_PositionInfo);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label_FileName);
            this.panel1.Controls.Add(this.label_ProgressCountText);
            this.panel1.Controls.Add(this.progressBarFile);
            this.panel1.Name = "panel1";
            this.panel1.UseWaitCursor = true;
            // 
            // pictureBoxPreview
            // 
            resources.ApplyResources(this.pictureBoxPreview, "pictureBoxPreview");
            this.pictureBoxPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPreview.Name = "pictureBoxPreview";
            this.pictureBoxPreview.TabStop = false;
            this.pictureBoxPreview.UseWaitCursor = true;
            // 
            // label_PositionInfo
            // 
            resources.ApplyResources(this.label_PositionInfo, "label_PositionInfo");
            this.label_PositionInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_PositionInfo.Name = "label_PositionInfo";
            this.label_PositionInfo.UseWaitCursor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Name = "label2";
            this.label2.UseWaitCursor = true;
            // 
            // label_FileName
            // 
            resources.ApplyResources(this.label_FileName, "label_FileName");
            this.label_FileName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_FileName.Name = "label_FileName";
            this.label_FileName.UseWaitCursor = true;
            // 
            // label_ProgressCountText
            // 
            resources.ApplyResources(this.label_ProgressCountText, "label_ProgressCountText");
            this.label_ProgressCountText.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_ProgressCountText.Name = "label_ProgressCountText";
            this.label_ProgressCountText.UseWaitCursor = true;
            // 
            // progressBarFile
            // 
            resources.ApplyResources(this.progressBarFile, "progressBarFile");
            this.progressBarFile.Name = "progressBarFile";
            this.progressBarFile.UseWaitCursor = true;
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.btn_Abort);
            this.panel2.Name = "panel2";
            this.panel2.UseWaitCursor = true;
            // 
            // btn_Abort
            // 
            resources.ApplyResources(this.btn_Abort, "btn_Abort");
            this.btn_Abort.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Abort.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Abort.Name = "btn_Abort";
            this.btn_Abort.UseVisualStyleBackColor = false;
            this.btn_Abort.UseWaitCursor = true;
            this.btn_Abort.Click += new System.EventHandler(this.btn_Abort_Click);
            // 
            // localizable
            // 
            this.localizable.Strings.Add(this.Lang_Upload);
            this.localizable.Strings.Add(this.Lang_UploadBytes);
            this.localizable.Strings.Add(this.Lang_DownloadBytes);
            this.localizable.Strings.Add(this.Lang_DownloadFileBytes);
            this.localizable.Strings.Add(this.Lang_Download);
            // 
            // Lang_Upload
            // 
            resources.ApplyResources(this.Lang_Upload, "Lang_Upload");
            // 
            // Lang_UploadBytes
            // 
            resources.ApplyResources(this.Lang_UploadBytes, "Lang_UploadBytes");
            // 
            // Lang_DownloadBytes
            // 
            resources.ApplyResources(this.Lang_DownloadBytes, "Lang_DownloadBytes");
            // 
            // Lang_DownloadFileBytes
            // 
            resources.ApplyResources(this.Lang_DownloadFileBytes, "Lang_DownloadFileBytes");
            // 
            // Lang_Download
            // 
            resources.ApplyResources(this.Lang_Download, "Lang_Download");
            // 
            // UcProgressInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel_MultiFiles);
            this.Controls.Add(this.panelInfoTop);
            this.Name = "UcProgressInfo";
            this.panelInfoTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgressType)).EndInit();
            this.panel_MultiFiles.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelInfoTop;
        private System.Windows.Forms.PictureBox pictureBoxProgressType;
        private System.Windows.Forms.Label label_InfoText;
        private System.Windows.Forms.Panel panel_MultiFiles;
        private System.Windows.Forms.Label label_PositionInfoAll;
        private System.Windows.Forms.Label label_ActionsProgressCountText;
        private System.Windows.Forms.ProgressBar progressBarAll;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBoxPreview;
        private System.Windows.Forms.Label label_PositionInfo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_FileName;
        private System.Windows.Forms.Label label_ProgressCountText;
        private System.Windows.Forms.ProgressBar progressBarFile;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btn_Abort;
        private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
        private Zenrilin.Windows.Forms.LocalizableString Lang_Upload;
        private Zenrilin.Windows.Forms.LocalizableString Lang_UploadBytes;
        private Zenrilin.Windows.Forms.LocalizableString Lang_DownloadBytes;
        private Zenrilin.Windows.Forms.LocalizableString Lang_DownloadFileBytes;
        private Zenrilin.Windows.Forms.LocalizableString Lang_Download;
    }
}
