/*
 * Shows an error text in a dialog and lets the user copy, open or mail a report of it. The
 * constructor stores the texts, switches to the short view and captures the screen into memory.
 * The dialog is not yet visible at that point. GetErrorReportText builds every text variant: the
 * details view, the clipboard copy, the temp report file and the mail body. The report file and
 * the screenshot file are written lazily and cached in fields. Changing the system-info checkbox
 * drops the cached report name, so the next save writes a fresh file.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using Zenrilin;
using Zenrilin.Utils;
using Zenrilin.Windows.Forms;

namespace Tortadex.Application {
	/// <summary>Окошко вывода сообщения об ошибке.</summary>
	public partial class ExceptionBox : Form {
		
		/// <summary>Параметры.</summary>
		private readonly string _TextMessages;
		private readonly string _TextFull;
		private readonly NamedParams _ErrorReportParams;

		private string _FileNameScreenShot;
		private Bitmap _ScreenBitmap;

		/// <summary>
		/// Starts true because the constructor's ToggleViewDetails flips it, so the dialog opens
		/// showing only _TextMessages.
		/// </summary>
		private bool _DetailedInfoView = true;
		private string _FileNameReport;

		public ExceptionBox( string aTextMessages, string aTextFull, NamedParams aErrorReportParams ) {
			InitializeComponent();

			_TextMessages = aTextMessages;
			_TextFull = aTextFull;
			_ErrorReportParams = aErrorReportParams;

			ToggleViewDetails();
			CreateSnapshotInMemory();
		}

		///<summary>Создать снимок экрана в памяти.</summary>
		private void CreateSnapshotInMemory () {
			try {
				// Takes the bounds of the display that contains point (0,0), and captures that
				// size starting at the screen origin.
				var screenRect = Screen.GetBounds( Screen.GetBounds( Point.Empty ) );

				_ScreenBitmap = new Bitmap( screenRect.Width, screenRect.Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb );

				using ( Graphics gfxBm = Graphics.FromImage( _ScreenBitmap ) ) {
					gfxBm.CopyFromScreen( Point.Empty, Point.Empty, screenRect.Size );
				}
			} catch {
				_ScreenBitmap = null;
			}
		}

		///<summary>Получить скриншот как файл.</summary>
		private string GetScreenShotFile () {
			if ( _ScreenBitmap == null ) {
				return null;
			}

			// The JPEG is written once, and later calls reuse the same temp file.
			if ( _FileNameScreenShot == null ) {
				_FileNameScreenShot = Path.GetTempFileName();

				_ScreenBitmap.Save( _FileNameScreenShot, System.Drawing.Imaging.ImageFormat.Jpeg );
			}
			return _FileNameScreenShot;
		}

		///<summary>Получить информацию об отчете об ошибке.</summary>
		private string GetErrorReportText ( bool forReportUse, bool shortReport = false ) {
			// forReportUse adds the application block and, if checked, system info. shortReport
			// drops system info, the full text and the parameters, and leaves names unpadded. A
			// multi-line value for name X is framed as "X: <<<", the value, ">>> - X", then a
			// blank line.
			var sb = new StringBuilder();

			var addNameParamValue = new Action<string, object> ( (aParamName, aRawValue) => {
				var aValue = Convert.ToString( aRawValue );

				if ( shortReport ) {
					sb.AppendFormat( "{0}: ", aParamName );
				} else {
					sb.AppendFormat( "{0}: ", StringUtils.PadLeft( aParamName, " ", 20 ) );
				}

				if ( aValue.IndexOfAny(new[] { '\r', '\n' } ) != -1 ) {
					sb.AppendLine( "<<<" );
					sb.AppendLine( aValue );
					sb.AppendLine( ">>> - " + aParamName );
					sb.AppendLine();
				} else {
					sb.AppendLine( aValue );
				}
			} );

			var addHeader = new Action<string> ( headerText => {
				sb.AppendLine( headerText );
				sb.AppendLine( StringUtils.PadLeft( "", "-", 60 ) );
			} );

			if ( forReportUse ) {
				addHeader( Lang_Application );
				addNameParamValue( Lang_Name, TortadexApplication.ApplicationName );
				addNameParamValue( Lang_Identifier, TortadexApplication.ApplicationIdentifier );
				addNameParamValue( Lang_Version, Assembly.GetEntryAssembly().GetName().Version.ToString() );

				sb.AppendLine();
				sb.AppendLine();

				if ( includeSysInfoCheckBox.Checked && !shortReport ) {
					addHeader( Lang_SystemInfo );
					addNameParamValue( Lang_FrameworkVersion, Environment.Version.ToString() );
					addNameParamValue( Lang_SystemVersion, Environment.OSVersion.ToString() );
					addNameParamValue( Lang_BootMode, SystemInformation.BootMode.ToString() );
					// WorkingSet is in bytes, so 52,428,800 bytes becomes "51200kb".
					addNameParamValue( Lang_Memory, (Environment.WorkingSet / 1024).ToString() + "kb" );

					sb.AppendLine();
					sb.AppendLine();
				}
			}

			if ( !string.IsNullOrEmpty( _TextMessages ) ) {
				addHeader( Lang_ExceptionMessage );
				sb.AppendLine( _TextMessages.NotNull().Trim() );

				sb.AppendLine();
				sb.AppendLine();
				sb.AppendLine();
			}

			if ( !string.IsNullOrEmpty( _TextFull ) && !shortReport ) {
				addHeader( Lang_ExceptionFull );
				sb.AppendLine( _TextFull.NotNull().Trim() );

				sb.AppendLine();
				sb.AppendLine();
				sb.AppendLine();
			}

			if ( _ErrorReportParams != null && _ErrorReportParams.Count > 0 && !shortReport ) {
				addHeader( Lang_ReportParameters );
				foreach ( var errorReportParam in _ErrorReportParams ) {
					addNameParamValue( errorReportParam.Key, Convert.ToString( errorReportParam.Value ) );
				}

				sb.AppendLine();
				sb.AppendLine();
			}

			return sb.ToString();
		}

		///<summary>Копировать информацию в буфер обмена.</summary>
		private void CopyInfoToClipboard () {
			var dataObject = new DataObject( DataFormats.Text, GetErrorReportText( true ) );
			// Passing true keeps the data on the clipboard after the application exits.
			Clipboard.SetDataObject( dataObject, true );
		}


		///<summary>Кликнули по кнопке отправки письма с ошибкой.</summary>
		private void ButtonClick ( object sender, EventArgs e ) {
			// получатель
			var rcv = TortadexApplication.EmailSupport;

			// коравляем название письма
			var subj = TortadexApplication.EmailSupportSubject;

			if ( string.IsNullOrEmpty( subj ) ) {
				subj = TortadexApplication.ApplicationName;
			}

			// An empty subject with application name "App" gives "[ErrorReport] App".
			subj = string.Format( "[ErrorReport] {0}", subj );

			// формируем текст письма
			var messages_text = GetErrorReportText( true, true );

			// The short report is placed into the localized description template through its {0}
			// placeholder.
			var messageText = string.Format( Lang_UserDescription, messages_text );

			// сохраняем текст ошибки в файле и делаем прикрепляемым файлом
			var fileNameReport = SaveReportToFile();

			// составляем письмо
			var mapi = new MAPI();
			mapi.AddAttachment( fileNameReport, "report.txt" );

			if ( includeScreenShot.Checked ) {
				var fileScreenShot = GetScreenShotFile();

				if ( !string.IsNullOrEmpty( fileScreenShot ) ) {
					mapi.AddAttachment( fileScreenShot, "screen.jpeg" );
				}
			}

			if ( !string.IsNullOrEmpty( rcv ) ) {
				mapi.AddRecipientTo( rcv );
			}
			mapi.SendMailPopup( subj, messageText );
		}

		private void ExceptionBox_Load ( object sender, EventArgs e ) {
			System.Media.SystemSounds.Asterisk.Play();
		}

		///<summary>Переключить вывод дополнительной информации об ошибке.</summary>
		private void ToggleViewDetails () {
			_DetailedInfoView = !_DetailedInfoView;

			// The details view omits the application and system blocks because forReportUse is
			// false.
			textBoxExceptionMessage.Text = _DetailedInfoView ? GetErrorReportText( false ) : _TextMessages;
		}

		///<summary>Отобразить панель дополнительной информации об ошибке.</summary>
		private void btn_Details_Click ( object sender, EventArgs e ) {
			ToggleViewDetails();
		}

		private void continueButton_Click ( object sender, EventArgs e ) {
			// Button.OnClick first sets Cancel from the button's designer value, and this handler
			// then overrides it. Clicking, Enter and Esc therefore all close with Ignore, the same
			// result as btn_Cancel.
			DialogResult = DialogResult.Ignore;
		}

		protected override bool ProcessDialogKey ( Keys keyData ) {
			switch ( keyData ) {
				// открыть текст отчета об ошибке в блокноте
				case Keys.Control | Keys.Space:
				case Keys.Control | Keys.O:
					Process.Start( "notepad", SaveReportToFile() );
					return true;

				// скопировать текст ошибки в буфер обмена
				case Keys.Control | Keys.A:
				case Keys.Shift | Keys.Control | Keys.C:
					CopyInfoToClipboard();
					return true;
			}

			return base.ProcessDialogKey( keyData );
		}

		private string SaveReportToFile () {
			// The file is reused until the system-info checkbox changes, because only that option
			// alters the full report.
			if ( _FileNameReport == null ) {
				_FileNameReport = Path.GetTempFileName();
				File.WriteAllText( _FileNameReport, GetErrorReportText( true ) );
			}
			return _FileNameReport;
		}

		private void includeSysInfoCheckBox_CheckedChanged ( object sender, EventArgs e ) {
			_FileNameReport = null;
		}

		private void wordWrap_CheckedChanged ( object sender, EventArgs e ) {
			textBoxExceptionMessage.WordWrap = wordWrap.Checked;
			// Wrapped text needs no horizontal scroll bar, so only the vertical one is shown.
			textBoxExceptionMessage.ScrollBars = wordWrap.Checked ? ScrollBars.Vertical : ScrollBars.Both;
		}
	}
}
