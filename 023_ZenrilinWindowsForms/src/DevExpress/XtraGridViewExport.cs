/*
 * Lets the user save the data of a DevExpress GridView to a file whose format follows the chosen
 * extension. ExecuteExport builds a fresh component, whose constructor runs InitializeComponent to
 * create the save dialog with its filter and title, and then calls DoExport on it. DoExport shows
 * the dialog and, only on OK, matches the lower-cased extension against six formats and calls the
 * grid's matching export method. Any other extension, including none, shows an error message and
 * writes no file.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Zenrilin.Utils;

namespace Zenrilin.Windows.Forms.DevExpress
{
    /// <summary>
    /// <para>Plocha pro tvorbu exportu dat GridView.</para>
    /// </summary>
    public class XtraGridViewExport : Component
    {
        /// <summary>
        /// <para>Kontejner komponent.</para>
        /// </summary>
        private IContainer components;

        /// <summary>
        /// <para>Vypadávací dialog pro specifikaci jména exportováného souboru.</para>
        /// </summary>
        private SaveFileDialog saveFileDialog;

        /// <summary>
        /// <para>Konstruktor třídy <see cref="XtraGridViewExport"/>.</para>
        /// </summary>
        public XtraGridViewExport()
        {
            // DoExport relies on the dialog created here, so each constructor must call this.
            InitializeComponent();
        }

        /// <summary>
        /// <para>Konstruktor třídy <see cref="XtraGridViewExport"/>.</para>
        /// </summary>
        /// <param name="container"></param>
        public XtraGridViewExport(IContainer container)
        {
            // Registering with the container first lets the container dispose this component
            // together with its other members.
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// <para>Provede export zdrojového <see cref="GridView"/> .</para>
        /// </summary>
        public static void ExecuteExport(GridView aGridView)
        {
            var FormExport = new XtraGridViewExport();
            FormExport.DoExport(aGridView);
        }

        /// <summary>
        /// <para>Provede vlastní export dat v <see cref="GridView"/>.</para>
        /// </summary>
        /// <param name="aGridView">Zdrojový <see cref="GridView"/>, jehož data se exportují.</param>
        private void DoExport(GridView aGridView)
        {
            // Cancelling or closing the dialog gives a result other than OK, and then nothing is
            // exported.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Lower-casing lets a name such as REPORT.XLSX match the ".xlsx" case; the
                // extension keeps its leading dot, which is why the cases include it.
                switch (Path.GetExtension(saveFileDialog.FileName).NotNull().ToLower())
                {
                    case ".pdf":
                        aGridView.ExportToPdf(saveFileDialog.FileName);
                        break;
                    case ".rtf":
                        aGridView.ExportToRtf(saveFileDialog.FileName);
                        break;
                    case ".xls":
                        aGridView.ExportToXls(saveFileDialog.FileName);
                        break;
                    case ".xlsx":
                        aGridView.ExportToXlsx(saveFileDialog.FileName);
                        break;
                    case ".html":
                        aGridView.ExportToHtml(saveFileDialog.FileName);
                        break;
                    case ".txt":
                        aGridView.ExportToText(saveFileDialog.FileName);
                        break;
                    default:
                        // The message repeats the extension as the user typed it, for example
                        // "(.csv)" for data.csv, or "()" when the name has no extension.
                        MessageBox.Show(String.Format("Nelze exportovat do požadovaného formátu ({0})", Path.GetExtension(saveFileDialog.FileName)), "Chyba exportu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }
        }

        /// <summary>
        /// <para>Uvolní použité prostředky.</para>
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each filter entry pairs a label with a pattern, and the six entries match the six cases
        /// in DoExport; the dialog first shows the Excel xlsx entry, as it is listed first.
        /// </summary>
        private void InitializeComponent()
        {
            this.saveFileDialog = new SaveFileDialog();
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "*.xlsx";
            this.saveFileDialog.Filter = "Excel (*.xlsx)|*.xlsx|Excel (*.xls)|*.xls|Text (*.txt)|*.txt|Html (*.html)|*.html|Pdf (*.pdf)|*.pdf|Rich Text (*.rtf)|*.rtf";
            this.saveFileDialog.Title = "Export dat tabulky";
        }
    }
}
