/*
 * Lets the user save the data of a DevExpress TreeList to a file whose format follows the chosen
 * extension. ExecuteExport builds a fresh component, whose constructor runs InitializeComponent to
 * create the save dialog, and then calls DoExport on it. DoExport shows the dialog and, only on
 * OK, matches the lower-cased extension against seven formats and calls the tree list's matching
 * export method. Any other extension shows an error message and writes no file.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraTreeList;
using Zenrilin.Utils;

namespace Zenrilin.Windows.Forms.DevExpress
{
    /// <summary>
    /// <para>Plocha pro tvorbu exportu dat TreeList.</para>
    /// </summary>
    public class XtraTreeListExport : Component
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
        /// Runs InitializeComponent so that the dialog DoExport needs exists.
        /// </summary>
        public XtraTreeListExport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// <para>Konstruktor třídy <see cref="XtraTreeListExport"/>.</para>
        /// </summary>
        /// <param name="container"></param>
        public XtraTreeListExport(IContainer container)
        {
            // Registering with the container first lets the container dispose this component
            // together with its other members.
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Provede export.
        /// </summary>
        public static void ExecuteExport(TreeList aTreeList)
        {
            var FormExport = new XtraTreeListExport();
            FormExport.DoExport(aTreeList);
        }

        /// <summary>
        /// <para>Provede vlastní export dat v <see cref="TreeList"/>.</para>
        /// </summary>
        private void DoExport(TreeList aTreeList)
        {
            // Any result other than OK, such as Cancel, skips the export entirely.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Lower-casing lets REPORT.PDF match ".pdf"; the extension keeps its leading dot.
                switch (Path.GetExtension(saveFileDialog.FileName).NotNull().ToLower())
                {
                    case ".pdf":
                        aTreeList.ExportToPdf(saveFileDialog.FileName);
                        break;
                    case ".rtf":
                        aTreeList.ExportToRtf(saveFileDialog.FileName);
                        break;
                    case ".xls":
                        aTreeList.ExportToXls(saveFileDialog.FileName);
                        break;
                    case ".xlsx":
                        aTreeList.ExportToXlsx(saveFileDialog.FileName);
                        break;
                    case ".html":
                        aTreeList.ExportToHtml(saveFileDialog.FileName);
                        break;
                    case ".txt":
                        aTreeList.ExportToText(saveFileDialog.FileName);
                        break;
                    // The dialog filter has no XML entry, so this case is reached only when the
                    // user types a name ending in .xml.
                    case ".xml":
                        aTreeList.ExportToXml(saveFileDialog.FileName);
                        break;
                    default:
                        // The message repeats the extension as typed, for example "(.csv)" for
                        // data.csv.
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
        /// The six filter entries cover every case in DoExport except XML; the dialog first shows
        /// the Excel xlsx entry, as it is listed first.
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
