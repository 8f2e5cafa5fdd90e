/*
 * Downloads server files into a folder the user picks, showing a progress form, asking what to do
 * about existing files and listing failures at the end. GetFilesFromServer fetches the file infos
 * and builds one progress item per valid target path. It then pulls each file in chunks through
 * service.DownloadFile until the server returns an empty or short packet. The _downloadCanceled
 * flag is set by the progress form's cancel event and by dialog answers, and it is checked at
 * every loop level. OpenFolderAndSelectItems can then show the folder in the shell with the
 * downloaded files selected.
 */
namespace EasyWeb.Client.Tools.Download {
	using System.Collections.Generic;
	using System.IO;

	using System.Windows.Forms;

	using Tortadex.Application;

	using EasyWeb.Client.Dialogs;
	using EasyWeb.Client.EwFiles;
	using EasyWeb.Client.EwImages;
	using EasyWeb.Client.Tools.ProgressInfo;
	using Resources = EasyWeb.Client.Properties.Resources;
	using EasyWeb.Shared.EwFiles;
	using Zenrilin.Utils;
	using System.Linq;
	using Zenrilin.IO;
	using System;
	using System.Runtime.InteropServices;
	using Zenrilin;

	internal class EwServerFileDownloader {
		/// <summary>
		/// Reset at the start of each GetFilesFromServer call. It is set by the progress form's
		/// cancel event and by the Cancel and SkipAll dialog answers.
		/// </summary>
		private bool _downloadCanceled = false;
		private IWin32Window _parent;
		public IWin32Window Parent { get { return _parent; } set { _parent = value; } }
		/// <summary>
		/// Only the absolute value is used, as the chunk size for every request after the first.
		/// </summary>
		public int PacketSize { get; set; }

		[DllImport("shell32.dll", SetLastError = true)]
		public static extern int SHOpenFolderAndSelectItems(IntPtr pidlFolder, uint cidl, [In, MarshalAs(UnmanagedType.LPArray)] IntPtr[] apidl, uint dwFlags);

		[DllImport("shell32.dll", SetLastError = true)]
		public static extern void SHParseDisplayName([MarshalAs(UnmanagedType.LPWStr)] string name, IntPtr bindingContext, [Out] out IntPtr pidl, uint sfgaoIn, [Out] out uint psfgaoOut);

		public static EwFileListResult GetServerLogsList() {
			var service = EwServerFilesHelper.CreateImagesService();
			return service.GetFileList("log", null);
		}

		private void downloadForm_OnDownloadUserCanceled() { _downloadCanceled = true; }

		/// <summary>
		/// The trailing separator stops a sibling such as "C:\out2\a" from matching the directory
		/// "C:\out". The comparison is ordinal and ignores case.
		/// </summary>
		private static bool IsInsideDirectory(string dirPath, string filePath) {
			string baseDir = dirPath.EndsWith(Path.DirectorySeparatorChar.ToString()) ? dirPath : dirPath + Path.DirectorySeparatorChar;
			return filePath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// An empty list only shows an info box. Closing the folder dialog returns without
		/// downloading anything.
		/// </summary>
		public void GetFilesFromServer(string token, IList<string> fileNames) {
			if (fileNames.Count == 0) {
				MessageBox.Show(_parent, Resources.EwServerFileDownloader_NoFiles, Resources.EwServerFileDownloader_Info, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			string targetDirPath;
			string targetPrefix = "";
			bool executeCsvValidation;
			// Besides the folder and name prefix, the dialog returns executeCsvValidation, which
			// later decides whether the folder is opened.
			if (!Utils.SelectSaveFolderDialog(_parent, out targetDirPath, ref targetPrefix, null, out executeCsvValidation, "EwServerFilesDownloader")) { return; }

			_downloadCanceled = false;
			var progressItems = new List<DownloadProgressFileInfo>();
			bool atLeasetOneFileOveritten = false;
			IList<string> downloadedFiles = new List<string>();
			IList<KeyValuePair<string, string>> errorRows = new List<KeyValuePair<string, string>>();
			try {
				using (var downloadForm = ProgressInfoHelper.CreateProgressInfoDownload()) {
					downloadForm.Init(Resources.EwServerFileDownloader_DownloadMessage);
					downloadForm.OnUserCancelAction += downloadForm_OnDownloadUserCanceled;

					var targetDir = new DirectoryInfo(targetDirPath);
					if (!targetDir.Exists) { throw new Exception(string.Format(Resources.EwServerFileDownloader_Exception_DirNotExists, targetDirPath)); }

					var service = EwServerFilesHelper.CreateImagesService();
					EwFileInfo[] infos = service.GetFilesInfos(token, fileNames.ToArray(), true);
					// With no infos the method returns through the finally block, so no error
					// summary is shown and no folder is opened.
					if (infos.Length == 0) { return; }

					downloadForm.SetActionInfo(string.Empty, fileNames.Count);

					targetPrefix = targetPrefix.Trim();
					foreach (EwFileInfo fileInfo in infos) {
						string fileName = fileInfo.FileName == null ? "" : fileInfo.FileName.Trim();
						if (fileName.Length == 0) { fileName = Resources.EwServerFileDownloader_DefaultFileName; }
						// For example, prefix "A" and server name "x.csv" give "A_x.csv". A blank
						// prefix adds nothing.
						fileName = (string.IsNullOrEmpty(targetPrefix) ? "" : targetPrefix + "_") + fileName;
						// A negative size marks a file the server reports as missing. It is
						// recorded as an error and gets no progress item.
						if (fileInfo.Size < 0) { errorRows.Add(new KeyValuePair<string, string>(fileName, Resources.EwServerFileDownloader_FileDoesNotExist)); continue; }

						// GetFullPath resolves ".." segments, so a name that climbs out of the
						// folder fails the check below and is rejected.
						string filePath = Path.GetFullPath(Path.Combine(targetDir.FullName, fileName));
						if (!IsInsideDirectory(targetDir.FullName, filePath)) { errorRows.Add(new KeyValuePair<string, string>(fileName, "Invalid file name.")); continue; }
						// FileName keeps the unprefixed server name because it is what
						// DownloadFile is asked for. FilePath is the local prefixed target.
						var fileMeta = new DownloadProgressFileInfo() { FileName = fileInfo.FileName, FilePath = filePath, Size = (int)fileInfo.Size };
						progressItems.Add(fileMeta);
						if (_downloadCanceled) { break; }
					}

					if (progressItems.Count > 0 && !_downloadCanceled) {
						downloadForm.SetMultiActions(progressItems.Cast<ProgressInfoItem>().ToArray());

						try {
							downloadForm.Position = 0;
							var itemsLeft = progressItems.Count;
							DialogFileExistsResult lastResult = DialogFileExistsResult.Undefined;
							// The first request for each file asks for only 100 bytes. For
							// example, with PacketSize 4096 the requests start at offsets 0, 100,
							// 4196 and so on.
							const int metaOffset = 100;
							foreach (var it in progressItems) {
								// Once SkipAll is answered or the download is canceled, no further
								// items are attempted.
								if (lastResult == DialogFileExistsResult.SkipAll || _downloadCanceled) { break; }
								itemsLeft--;

								int length = Math.Abs(PacketSize);
								int position = 0;
								bool writeToTempFirst = false;
								string filePath = "";
								string fileName = "";
								Stream destStream = null;
								try {
									bool isFileCompleted = false;
									bool skipCurrentFile = false;
									while (!_downloadCanceled && !skipCurrentFile) {
										int requestSize = position == 0 ? metaOffset : length;
										KeyValuePair<bool?, byte[]> packet = service.DownloadFile(token, it.FileName, position, requestSize);
										// A null status means a server failure, and false means
										// the file vanished. Both abandon this file without
										// creating any local output.
										if (!packet.Key.HasValue) {
											errorRows.Add(new KeyValuePair<string, string>(it.FileName, "Undexpected server error ocurred! See server log."));
											break;
										}
										if (!packet.Key.Value) {
											errorRows.Add(new KeyValuePair<string, string>(it.FileName, Resources.EwServerFileDownloader_FileNoLongerExists));
											break;
										}

										byte[] packetData = packet.Value;
										if (packetData.Length == 0) { isFileCompleted = true; break; }

										// The target is checked and opened only when the first
										// non-empty packet arrives. Later packets are appended to
										// the same stream.
										if (position == 0) {
											filePath = it.FilePath;
											fileName = Path.GetFileName(it.FilePath);
											if (File.Exists(filePath)) {
												// An earlier OverwriteAll or RenameAutomagicAll
												// answer is reused silently. Any other previous
												// answer brings up the dialog again. Its last
												// argument is true while items remain after this
												// one.
												switch (lastResult) {
													case DialogFileExistsResult.OverwriteAll:
													case DialogFileExistsResult.RenameAutomagicAll: break;
													default:
														var okResult = new DialogFileExists(Resources.EwServerFileDownloader_FileExists, true, true, itemsLeft > 0);
														okResult.TopMost = true;
														okResult.InitPrompt(string.Format(Resources.EwServerFileDownloader_FileExisisAction, filePath));
														okResult.StartPosition = FormStartPosition.CenterParent;
														downloadForm.AllowedControlsInMessageFilter = okResult.AllControls.ToList();
														okResult.ShowDialog((Form)downloadForm);
														lastResult = okResult.Result;
														break;
												}

												// Each continue goes back to the while condition,
												// which exits because the flag or skipCurrentFile is
												// now set. No stream has been opened at that point.
												switch (lastResult) {
													case DialogFileExistsResult.Cancel:
														_downloadCanceled = true;
														continue;
													case DialogFileExistsResult.Skip:
														skipCurrentFile = true;
														continue;
													case DialogFileExistsResult.SkipAll:
														_downloadCanceled = true;
														skipCurrentFile = true;
														continue;
													case DialogFileExistsResult.Overwrite:
													case DialogFileExistsResult.OverwriteAll:
														atLeasetOneFileOveritten = true;
														// An overwrite writes to a ".tmp" sibling, so the
														// existing file is untouched until the new copy is
														// complete.
														writeToTempFirst = true;
														break;
													case DialogFileExistsResult.RenameAutomagic:
													case DialogFileExistsResult.RenameAutomagicAll: {
															// For example, "report.csv" with index 2 becomes
															// "report (2).csv", and a null index leaves the name
															// unchanged. Because fileName already holds a rooted
															// path, the following Path.Combine yields it
															// unchanged.
															int? index = FileUtils.ResolveNextFileIndex(filePath, firstAvailable: true);
															string dir = Path.GetDirectoryName(filePath);
															string fileNameWithoutExt = Path.GetFileNameWithoutExtension(filePath);
															fileName = Path.Combine(dir, fileNameWithoutExt + (index == null ? "" : $" ({index})") + Path.GetExtension(filePath));
															filePath = Path.Combine(Path.GetDirectoryName(filePath), fileName);
															// This flag also covers renames and lets the folder
															// be opened even after a cancel.
															atLeasetOneFileOveritten = true;
														}
														break;

													default: throw new NotSupportedException("'" + lastResult.ToString() + "' result is not supported");
												}
											}
											destStream = new FileStream(writeToTempFirst ? filePath + ".tmp" : filePath, FileMode.Create, FileAccess.Write, FileShare.None);
										}
										destStream.Write(packetData, 0, packetData.Length);
										position += packetData.Length;
										downloadForm.Position = (int)position;
										// A packet shorter than requested is the last one. For
										// example, asking for 4096 bytes and receiving 1000
										// finishes the file.
										if (packetData.Length < requestSize) { isFileCompleted = true; break; }
									}
									// The stream is closed before any delete or move, since it was
									// opened with FileShare.None.
									if (destStream != null) { destStream.Flush(); destStream.Close(); destStream = null; }

									// A cancel from the progress form removes the unfinished
									// output, either the temp file or the target, and stops all
									// remaining items.
									if (_downloadCanceled && !skipCurrentFile && lastResult != DialogFileExistsResult.Cancel) {
										if (!isFileCompleted && filePath.Length > 0) { File.Delete(writeToTempFirst ? filePath + ".tmp" : filePath); }
										break;
									}

									// The original file is replaced only after the temp copy
									// finished downloading.
									if (writeToTempFirst) {
										File.Delete(filePath); File.Move(filePath + ".tmp", filePath);
									}
									downloadedFiles.Add(fileName);
								} catch (Exception ex) {
									errorRows.Add(new KeyValuePair<string, string>(it.FileName, ex.Message));
									if (destStream != null) { destStream.Flush(); destStream.Close(); }
									if (!string.IsNullOrWhiteSpace(filePath)) { File.Delete(writeToTempFirst ? filePath + ".tmp" : filePath); }
								}
								downloadForm.NextAction();
							}
						} catch {
						}
					}
				}
			} finally {
				progressItems.Clear();
			}

			if (errorRows.Count > 0) {
				// If every requested file failed, the folder is not opened.
				if (fileNames.Count == errorRows.Count) { executeCsvValidation = false; }
				// Each error becomes a name and message row, aligned into columns and joined with
				// " - ".
				ErrorHandlingManager.ShowMessageBox(Resources.EwServerFileDownloader_AnyErrorsOcurred_SeeDetails, string.Join(Environment.NewLine, errorRows.Select(it => (IList<string>)new List<string>() { it.Key, it.Value }).ToList().ToTableLikeRows(sizes => { sizes[0] = -sizes[0]; }, " - ")));
			}

			// The folder is opened only if the dialog flag allows it and either no cancel happened
			// or at least one file was overwritten or renamed.
			if ((!_downloadCanceled || atLeasetOneFileOveritten) && executeCsvValidation) { OpenFolderAndSelectItems(targetDirPath, downloadedFiles); }
		}

		/// <summary>
		/// Converts the folder and each file path into shell item IDs with SHParseDisplayName and
		/// passes them to SHOpenFolderAndSelectItems. With no resolvable files it passes null,
		/// which opens the folder without a selection. All IDs are freed with FreeCoTaskMem in the
		/// finally block.
		/// </summary>
		public static void OpenFolderAndSelectItems(string folderPath, IEnumerable<string> files) {
			if (string.IsNullOrWhiteSpace(folderPath)) { return; }
			IntPtr nativeFolder = IntPtr.Zero;
			var nativeFiles = new List<IntPtr>();
			try {
				uint psfgaoOut;

				SHParseDisplayName(folderPath, IntPtr.Zero, out nativeFolder, 0, out psfgaoOut);

				// An unresolvable folder path ends the call without opening anything.
				if (nativeFolder == IntPtr.Zero) { return; }

				if (!files.IsNullOrEmpty()) {
					files.ForEach(it => {
						if (string.IsNullOrWhiteSpace(it)) { return; }

						IntPtr nativeFile;

						SHParseDisplayName(Path.Combine(folderPath, it), IntPtr.Zero, out nativeFile, 0, out psfgaoOut);

						// Blank names and names that fail to resolve are left out of the selection
						// instead of aborting the call.
						if (nativeFile != IntPtr.Zero) { nativeFiles.Add(nativeFile); }
					});
				}

				SHOpenFolderAndSelectItems(nativeFolder, (uint)nativeFiles.Count, nativeFiles.Count == 0 ? null : nativeFiles.ToArray(), 0);
			} finally {
				if (nativeFolder != IntPtr.Zero) { Marshal.FreeCoTaskMem(nativeFolder); }
				if (nativeFiles.Count > 0) { nativeFiles.ForEach(Marshal.FreeCoTaskMem); }
			}
		}
	}
}
