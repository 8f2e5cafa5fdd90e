/*
 * Downloads files from the Centaur storage module into local files, resuming from a partial file
 * and reusing unchanged chunks of an existing local copy. DownloadFile asks the server for the
 * file's length, timestamp and hash. InnerDownloadFile then either resumes a .par file whose
 * header matches, or InnerDownloadFileRestart checks for an up-to-date local copy and otherwise
 * starts a fresh partial file. InnerReallyDownload fills the partial file after its 512-byte
 * header, copies the body into the target and deletes the .par file. Finished server-to-local
 * pairs are remembered so repeated calls skip them, and the download methods lock the instance.
 */
namespace Tortadex.CentaurClient
{
	using System;
	using System.Collections;
	using System.IO;
	using System.Diagnostics;
	using System.Security.Cryptography;
	using System.Text;

	using Zenrilin;
	using Tortadex.Application;
	using Centaur.Client;
	using Centaur.Client.Core;

	class DownloadHelper
	{
		/// <summary>
		/// The progress form is shown only when more than this many parts of DownloadPartSize bytes
		/// remain to download.
		/// </summary>
		public int LestStepsToShowProgress
		{
			get
			{
				return this._LestStepsToShowProgress;
			}
			set
			{
				this._LestStepsToShowProgress = value;
			}
		}
		/// <summary>
		/// Chunk size in bytes, used both for server part requests and for comparing local parts.
		/// It must be positive and defaults to 64 KiB.
		/// </summary>
		public int DownloadPartSize
		{
			get 
			{ 
				return this._PartSize; 
			}
			set
			{
				if (this._PartSize == value)
					return;

				if (value <= 0)
				{
					throw new TortadexException(string.Format("Can't set DonwloadPartSize to: {0}", value));
				}

				this._PartSize = value;
			}
		}

		/// <summary>
		/// Holds keys of the form 'server -&gt; local' for files that finished or were found up to
		/// date. A later DownloadFile with the same pair returns true without contacting the
		/// server.
		/// </summary>
		readonly ArrayList _DownloadedFiles = new ArrayList();

		/// <summary>
		/// Set at the start of each DownloadFile call and read by InnerLocalFileOk, so it only
		/// describes the current call while the lock is held.
		/// </summary>
		string _DownloadKey = string.Empty;
		string _PartialFileExt = ".par";

		int _LestStepsToShowProgress = 1;
		int _PartSize = 1024 * 64;

		/// <summary>
		/// Header of the partial file in use. It is filled from the server info for a new download
		/// or read back from an existing .par file, and supplies the expected length, hash and
		/// timestamp throughout.
		/// </summary>
		PartialFileHeadInfo _PartHeadInfo = new PartialFileHeadInfo();
		FileInfo _PartFileInfo;


		readonly DownloadProgressForm _ProgressForm = new DownloadProgressForm();

		public bool DownloadFile(string aServerFile, string aLocalFile)
		{
			bool reallyDownloaded;
			// The target file also serves as the file to compare against.
			return DownloadFile(aServerFile, aLocalFile, aLocalFile, out reallyDownloaded);
		}

		public bool DownloadFile(string aServerFile, string aLocalFile, out bool aReallyDownloaded)
		{
			return DownloadFile(aServerFile, aLocalFile, aLocalFile, out aReallyDownloaded);
		}

		public bool DownloadFile(string aServerFile, string aLocalFile, string aLocalFileCheck, out bool aReallyDownloaded)
		{
			lock (this)
			{
				_DownloadKey = aServerFile + " -> " + aLocalFile;

				System.Diagnostics.Trace.WriteLine("Trying to download: " + _DownloadKey);
				if (_DownloadedFiles.Contains(_DownloadKey))
				{
					System.Diagnostics.Trace.WriteLine("The file had been downloaded before!");
					aReallyDownloaded = false;
					return true;
				}

				// Ask the server whether the file exists and, if so, for its length, timestamp and
				// hash. These values drive the skip and resume decisions.
				CentaurParamsService service = new CentaurParamsService();
				service.Compressed = false;
				service.ModuleProvider = CentaurProvider.Instance.CentaurMod_tortadex;
				service.Action = "storage:get_file_info";

				service.Params["file"] = aServerFile;

				service.ExecuteRequest();

				ServerFileInfo serviceFileInfo = new ServerFileInfo()
				{
					Exists = Convert.ToBoolean(service.Response.Params["exists"])
				};
				if (serviceFileInfo.Exists)
				{
					serviceFileInfo.Length = Convert.ToInt64(service.Response.Params["length"]);
					serviceFileInfo.Time = Convert.ToDateTime(service.Response.Params["timestamp"]);
					serviceFileInfo.Hash = Convert.ToString(service.Response.Params["hash"]);
				}

				return InnerDownloadFile(serviceFileInfo, aServerFile, aLocalFile, aLocalFileCheck, out aReallyDownloaded);
			}
		}

		public string DownloadStringFile(string aServerFile)
		{
			lock (this)
			{
				CentaurParamsService service = new CentaurParamsService();
				service.Compressed = false;
				service.ModuleProvider = CentaurProvider.Instance.CentaurMod_tortadex;
				service.Action = "storage:load_file";

				service.Params["file"] = aServerFile;

				service.ExecuteRequest();

				// The whole file arrives in one response as bytes and is decoded as UTF-8. No
				// partial file is used and nothing is added to _DownloadedFiles.
				byte[] data = (byte[])service.Response.Params["data"];

				return Encoding.UTF8.GetString(data, 0, data.Length);
			}
		}

		/// <summary>
		/// Server-side metadata. Length, Time and Hash keep their defaults when Exists is false.
		/// </summary>
		protected class ServerFileInfo
		{
			public bool Exists;
			public long Length;
			public DateTime Time = DateTime.MinValue;
			public string Hash = string.Empty;
		}

		protected bool InnerDownloadFile(ServerFileInfo serverFileInfo, string aServerFile, string aLocalFile, string aLocalFileCheck, out bool aReallyDownloaded)
		{
			// The partial file sits next to the target with .par appended, e.g. 'app.dll' becomes
			// 'app.dll.par'.
			_PartFileInfo = new FileInfo(aLocalFile + _PartialFileExt);

			if (_PartFileInfo.Exists)
			{
				int offset = 0;
				Trace.WriteLine("Partial file exists, trying to load it...");

				// On success this returns a stream positioned at its end and sets offset to the
				// body bytes already stored (file length minus the 512-byte header). Null means
				// the file is unreadable or has no body yet.
				FileStream partFileStream = InnerReadPartialFile(ref offset);

				// In every other case the existing partial file is ignored, and the restart path
				// below overwrites it.
				if (partFileStream != null && offset > 0)
				{
					try
					{
						// A partial file for a server file that no longer exists is reported as
						// success without downloading; finally still closes the stream.
						if (!serverFileInfo.Exists)
						{
							aReallyDownloaded = false;
							return true;
						}

						// Resume only if the server file is unchanged since the partial file was
						// started. A mismatch falls through to a restart.
						if (serverFileInfo.Time == _PartHeadInfo.Time && 
							serverFileInfo.Length == _PartHeadInfo.Length && 
							serverFileInfo.Hash == _PartHeadInfo.Hash)
						{
							aReallyDownloaded = true;
							return InnerReallyDownload(aServerFile, partFileStream, aLocalFile, offset, aLocalFileCheck);
						}
					}
					catch (Exception ex)
					{
						Trace.WriteLine(ex.ToString());
						aReallyDownloaded = false;
						return false;
					}
					finally
					{
						partFileStream.Close();
					}
				}
			}
			else if (!Directory.Exists(_PartFileInfo.DirectoryName))
			{
				// Only reached when no .par file exists: create the target's folder so the partial
				// file can be opened there.
				Directory.CreateDirectory(_PartFileInfo.DirectoryName);
			}

			return InnerDownloadFileRestart(serverFileInfo, aServerFile, aLocalFile, aLocalFileCheck, out aReallyDownloaded);
		}

		protected bool InnerDownloadFileRestart(ServerFileInfo serverFileInfo, string aServerFile, string aLocalFile, string aLocalFileCheck, out bool aReallyDownloaded)
		{
			// A missing server file is treated as nothing to do, so success is returned with
			// aReallyDownloaded false.
			if (serverFileInfo.Exists)
			{
				_PartHeadInfo.Length = serverFileInfo.Length;
				_PartHeadInfo.Time = serverFileInfo.Time;
				_PartHeadInfo.Hash = serverFileInfo.Hash;
			}
			else
			{
				aReallyDownloaded = false;
				return true;
			}

			// Skip the download when either the target or the check file already matches the
			// server file; NeedDownload then also records the key as done.
			if (!NeedDownload(aLocalFile, _PartHeadInfo))
			{
				aReallyDownloaded = false;
				return true;
			}

			if (!NeedDownload(aLocalFileCheck, _PartHeadInfo))
			{
				aReallyDownloaded = false;
				return true;
			}

			aReallyDownloaded = true;

			FileStream partFileStream = InnerCreatePartialFile(_PartHeadInfo);

			return InnerReallyDownload(aServerFile, partFileStream, aLocalFile, 0, aLocalFileCheck);
		}

		/// <summary>
		/// Creates or truncates the .par file and writes a fixed 512-byte header: the marker, then
		/// Length and Time.ToBinary() as Int64 values, then the length-prefixed Hash from
		/// BinaryWriter, zero-padded. The stream is returned positioned just after the header,
		/// where the body begins.
		/// </summary>
		protected FileStream InnerCreatePartialFile(PartialFileHeadInfo phi)
		{
			FileStream fs = _PartFileInfo.Open(FileMode.Create, FileAccess.ReadWrite, FileShare.Read);

			foreach(byte b in PartialFileHeader)
			{
				fs.WriteByte(b);
			}

			using (MemoryStream ms = new MemoryStream(512))
			{
				BinaryWriter writer = new BinaryWriter(ms);
				writer.Write(phi.Length);
				writer.Write(phi.Time.ToBinary());
				writer.Write(phi.Hash ?? string.Empty);
				writer.Flush();

				// Example: a 24-character hash gives 8 + 8 + 1 + 24 = 41 bytes, so 512 - 41 - 2 =
				// 469 zero bytes fill the header to exactly 512. A hash too long to fit throws.
				int needLenth = 512 - (int)ms.Length - PartialFileHeader.Length;
				if (needLenth < 0)
					throw new TortadexException("The PartialFileHeadInfo.Size is too small!");

				byte[] zeroArr = new byte[needLenth];
				ms.Write(zeroArr, 0, needLenth);

				ms.WriteTo(fs);

				return fs;
			}
		}

		/// <summary>
		/// Two-byte marker at the start of every partial file; InnerReadPartialFile rejects files
		/// that lack it.
		/// </summary>
		public readonly byte[] PartialFileHeader = { (byte)'P', (byte)'F' };

		/// <summary>
		/// Opens the .par file and checks its header. On success it replaces _PartHeadInfo with the
		/// stored values and leaves the stream open for appending. Exceptions are traced, and the
		/// stream is closed on every early exit.
		/// </summary>
		protected FileStream InnerReadPartialFile(ref int offset)
		{
			bool closeFileStrem = true;
			FileStream stream = null;
			try
			{
				stream = _PartFileInfo.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.Read);

				// A value of zero or less means only a header, or less, was written, so there is
				// nothing to resume.
				offset = (int)stream.Length - 512;
				if (offset <= 0)
					return null;

				byte[] data = new byte[512];
				if (stream.Read(data, 0, 512) != 512) return null;

				for (int i = 0; i < PartialFileHeader.Length; i++)
				{
					if (data[i] != PartialFileHeader[i]) return null;
				}

				// Fields start after the marker and are read in the same order
				// InnerCreatePartialFile wrote them.
				using (MemoryStream ms = new MemoryStream(data, PartialFileHeader.Length, data.Length - PartialFileHeader.Length))
				{
					try
					{
						BinaryReader reader = new BinaryReader(ms);
						PartialFileHeadInfo headInfo = new PartialFileHeadInfo();
						headInfo.Length = reader.ReadInt64();
						headInfo.Time = DateTime.FromBinary(reader.ReadInt64());
						headInfo.Hash = reader.ReadString();
						_PartHeadInfo = headInfo;
					}
					catch
					{
						return null;
					}
				}

				// Appending continues after the bytes already stored. Clearing closeFileStrem
				// hands the open stream over to the caller.
				stream.Seek(0, SeekOrigin.End);
				closeFileStrem = false;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
			}
			finally
			{
				if (closeFileStrem && stream != null)
				{
					stream.Close();
				}
			}

			return stream;
		}

		/// <summary>
		/// Returns false, meaning no download is needed, only when the file exists and has the
		/// expected length and hash, and its time is within 5 seconds of the server time or can be
		/// set to it. In that case the key is also recorded. The local 'need' flag means 'up to
		/// date' and is negated on return.
		/// </summary>
		private bool NeedDownload(string fileName, PartialFileHeadInfo phi)
		{
			FileInfo fi = new FileInfo(fileName);

			bool need = fi.Exists;
			if (need)
			{
				need = fi.Length == (int)phi.Length;
			}
			if (need)
			{
				need = CalcFileHash(fileName) == phi.Hash;
			}
			if (need)
			{
				// A matching file whose write time is more than 5 seconds off gets the server
				// time. If setting the time fails, the file is downloaded again.
				if (Math.Abs(fi.LastWriteTimeUtc.Subtract(phi.Time).TotalSeconds) > 5)
				{
					try
					{
						fi.LastWriteTimeUtc = phi.Time;
						fi.CreationTimeUtc = phi.Time;
					}
					catch
					{
						Logger.Write(LogLevel.Warn, string.Format("AssemblyManager: Can't change timestamp of file '{0}'", fileName));
						need = false;
					}
				}
			}

			if (need)
			{
				InnerLocalFileOk();

				Trace.WriteLine("The local file is newest, not need to download!");
			}
			return !need;
		}

		/// <summary>
		/// Base64 of the MD5 digest, the same format as the server's whole-file and part hashes.
		/// </summary>
		private string CalcHash(byte[] data)
		{
			return Convert.ToBase64String(MD5.Create().ComputeHash(data));
		}

		private string CalcHash(Stream stream)
		{
			return Convert.ToBase64String(MD5.Create().ComputeHash(stream));
		}

		private string CalcFileHash(string aFileName)
		{
			using (Stream fileStream = File.OpenRead(aFileName))
			{
				return CalcHash(fileStream);
			}
		}

		private bool InnerReallyDownload(string aServerFile, FileStream partFileStream, string aLocalFile, int aOffset, string aLocalFileCheck)
		{
			// Example: a 1,000,000-byte file resumed at offset 262,144 leaves 737,856 bytes to
			// fetch.
			int dataNeedToDownload = (int)_PartHeadInfo.Length - aOffset;
			int maxBytes = (int)_PartHeadInfo.Length;
			int bytesDownloaded = aOffset;
			int bytesReceived = bytesDownloaded;
			Stream aLocalFileStream = null;
			// With 64 KiB parts and one step, the form appears only when more than 65,536 bytes
			// remain.
			bool showProgress = dataNeedToDownload > _PartSize * _LestStepsToShowProgress;

			try
			{
				DoBeforeDownload(aServerFile, aLocalFile, showProgress);

				Trace.WriteLine(string.Format("Download started at(bytes): {0:##,#}", aOffset));

				// A second info request asks for per-part hashes at the current part size, so
				// chunks of the check file can be compared and reused.
				CentaurParamsService service = new CentaurParamsService();
				service.Compressed = false;
				service.ModuleProvider = CentaurProvider.Instance.CentaurMod_tortadex;
				service.Action = "storage:get_file_info";

				service.Params["file"] = aServerFile;
				service.Params["PartsHashesIncluding"] = true;
				service.Params["PartSize"] = _PartSize;

				service.ExecuteRequest();

				if (!(bool)service.Response.Params["exists"])
				{
					throw new CentaurClientException(string.Format("File '{0}' should exists on the server!", aServerFile));
				}

				bool reDonwload = false;
				string[] parts = null;
				int idxPart = 0;

				// Parts are compared only if the check file exists, the server sent part hashes
				// and the check file is longer than the offset. For example, offset 131,072 with
				// 64 KiB parts starts at part 2.
				if (File.Exists(aLocalFileCheck))
				{
					parts = service.Response.Params.GetValueOrDefault("PartsHashes", null) as string[];

					if (parts != null)
					{
						aLocalFileStream = File.Open(aLocalFileCheck, FileMode.Open, FileAccess.Read, FileShare.Read);

						if (aOffset < aLocalFileStream.Length)
						{
							aLocalFileStream.Seek(aOffset, SeekOrigin.Begin);
							idxPart = aOffset / _PartSize;

							reDonwload = true;
						}
					}
				}

				// Runs at most twice: a part-reuse pass, then, if verification fails, a plain
				// download from the start with reuse switched off.
				while (true)
				{
					int parts_eq = 0;
					int parts_neq = 0;

					while (true)
					{
						// Read up to one part from the check file. If its MD5 matches the server's
						// hash, copy it in instead of fetching it; otherwise fall through and
						// fetch that part from the server, with the check-file position already
						// moved past it.
						if (reDonwload)
						{
							if (idxPart >= parts.Length)
							{
								break;
							}

							string part = parts[idxPart++];

							int aNeedReadByteCount = _PartSize;

							if (aLocalFileStream.Position + aNeedReadByteCount > aLocalFileStream.Length)
							{
								aNeedReadByteCount = Convert.ToInt32(aLocalFileStream.Length - aLocalFileStream.Position);
							}

							byte[] dataLocal = new byte[aNeedReadByteCount];
							aLocalFileStream.Read(dataLocal, 0, aNeedReadByteCount);

							// An empty read after the first part means the check file ended, which
							// ends this pass.
							if (dataLocal.Length == 0 && idxPart > 1)
							{
								break;
							}

							if (CalcHash(dataLocal) == part)
							{
								parts_eq++;
								partFileStream.Write(dataLocal, 0, dataLocal.Length);
								bytesDownloaded += aNeedReadByteCount;
								bytesReceived += dataLocal.Length;

								if (showProgress)
								{
									if (!DoDownloading(aServerFile, aLocalFile, bytesReceived, maxBytes))
									{
										Trace.WriteLine("Downloading has been cancelled!");
										return false;
									}
								}

								continue;
							}
							parts_neq++;
						}

						service = new CentaurParamsService();
						service.Compressed = false;
						service.ModuleProvider = CentaurProvider.Instance.CentaurMod_tortadex;
						service.Action = "storage:load_file_part";

						service.Params["file"] = aServerFile;
						// Request the part that starts at the number of body bytes already in the
						// partial file.
						service.Params["offset"] = bytesDownloaded;
						service.Params["count"] = _PartSize;

						service.ExecuteRequest();

						if (!(bool)service.Response.Params["exists"])
						{
							throw new CentaurClientException(string.Format("File '{0}' not exists error during download!", aServerFile));
						}

						// Either offset_over or an empty buffer marks the end of the server file.
						if ((bool)service.Response.Params["offset_over"])
						{
							break;
						}

						byte[] buffer = (byte[])service.Response.Params["data"];
						if (buffer.Length == 0)
						{
							break;
						}

						partFileStream.Write(buffer, 0, buffer.Length);

						bytesReceived += buffer.Length;
						bytesDownloaded += buffer.Length;

						if (showProgress)
						{
							if (!DoDownloading(aServerFile, aLocalFile, bytesReceived, maxBytes))
							{
								Trace.WriteLine("Downloading has been cancelled!");
								return false;
							}
						}
					}

					if (aLocalFileStream != null)
					{
						aLocalFileStream.Close();
						aLocalFileStream = null;
					}

					if (reDonwload)
					{
						Trace.WriteLine("File '" + aServerFile + "' parts eq: " + parts_eq + ", parts neq:" + parts_neq);
						StringBuilder sbError = new StringBuilder();
						// After a reuse pass, check the assembled body against the server length
						// and whole-file hash. On any mismatch, truncate back to the 512-byte
						// header and download everything again.
						if (partFileStream.Length - 512 != _PartHeadInfo.Length)
						{
							sbError.AppendLine("Files lengths doesn't equal! Server:" + _PartHeadInfo.Length + ", Client:" + partFileStream.Length + "!");
						}
						// The hash covers only the body, from just past the header to the end.
						partFileStream.Seek(512, SeekOrigin.Begin);
						string hash = CalcHash(partFileStream);
						if (hash != _PartHeadInfo.Hash)
						{
							sbError.AppendLine("Files hashess doesn't equal! Server:" + _PartHeadInfo.Hash + ", Client:" + hash + "!");
						}

						if (sbError.Length > 0)
						{
							Logger.Write(LogLevel.Info, "Error when downloading/updating file " + aLocalFile + Environment.NewLine + sbError +
								Environment.NewLine + "Going to download without parts comparision file");

							bytesDownloaded = 0;
							bytesReceived = bytesDownloaded;
							partFileStream.SetLength(512);

							reDonwload = false;

							continue;
						}
					}

					break;
				}

				Trace.WriteLine(string.Format("Download completed, bytes downloaded: {0:##,#}/{1:##,#}", dataNeedToDownload - bytesDownloaded, dataNeedToDownload));

				// Order matters: copy the body out and close the stream before deleting the .par
				// file, and only then mark the key as done.
				InnerSaveToLocalFile(aLocalFile, partFileStream);

				partFileStream.Close();
				partFileStream = null;

				_PartFileInfo.Delete();

				InnerLocalFileOk();

				DoDownloadCompleted(aServerFile, aLocalFile);
				return true;
			}
			finally
			{
				if (partFileStream != null)
				{
					partFileStream.Close();
				}
				if (aLocalFileStream != null)
				{
					aLocalFileStream.Close();
				}

				DoAfterDownload(aServerFile, aLocalFile, showProgress);
			}
		}

		/// <summary>
		/// Copies the partial file's body (everything after the 512-byte header) into the target in
		/// DownloadPartSize buffers, overwriting it. It then sets the target's write and creation
		/// times to the server timestamp. The partial file is left alone if this throws.
		/// </summary>
		private void InnerSaveToLocalFile(string localFile, FileStream fsPart)
		{
			FileStream fsWrite = null;
			try
			{
				fsWrite = new FileStream(localFile, FileMode.Create, FileAccess.Write, FileShare.Read);

				fsPart.Seek(512, SeekOrigin.Begin);

				byte[] data = new byte[_PartSize];
				while (true)
				{
					int i = fsPart.Read(data, 0, _PartSize);
					if (i == 0)
					{
						break;
					}
					fsWrite.Write(data, 0, i);
				}

				fsWrite.Flush();
				fsWrite.Close();

				File.SetLastWriteTimeUtc(localFile, _PartHeadInfo.Time);
				File.SetCreationTimeUtc(localFile, _PartHeadInfo.Time);
			}
			catch
			{
				if (fsWrite != null)
				{
					fsWrite.Close();
				}
				throw;
			}
		}

		private void InnerLocalFileOk()
		{
			_DownloadedFiles.Add(_DownloadKey);
		}

		#region Events

		private void DoAfterDownload(string aServerFile, string aLocalFile, bool aShowProgress)
		{
			if (aShowProgress)
			{
				_ProgressForm.HideForm();
			}
		}

		private void DoDownloadCompleted(string aServerFile, string aLocalFile)
		{
		}

		private void DoBeforeDownload(string aServerFile, string aLocalFile, bool aShowProgress)
		{
			if (aShowProgress)
			{
				_ProgressForm.ShowForm(aServerFile, aLocalFile);
			}
		}

		/// <summary>
		/// A false result cancels the download; the .par file is kept, so a later call can resume
		/// from it.
		/// </summary>
		private bool DoDownloading(string aServerFile, string aLocalFile, int aNumReaded, int aNumTotal)
		{
			return _ProgressForm.SetProgress(aNumReaded, aNumTotal);
		}

		#endregion
	}

	/// <summary>
	/// Length, timestamp and hash of a server file as stored in a partial file's header. It also
	/// serializes through ISerializable under the names Length, Time and Hash. Size equals the
	/// header length DownloadHelper writes.
	/// </summary>
	[Serializable]
	class PartialFileHeadInfo : System.Runtime.Serialization.ISerializable
	{
		public const uint Size = 512;

		public long Length;
		public DateTime Time = DateTime.MinValue;
		public string Hash = string.Empty;

		public PartialFileHeadInfo()
		{
		}

		public PartialFileHeadInfo(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			Length = (long)info.GetValue("Length", typeof(long));
			Time = (DateTime)info.GetValue("Time", typeof(DateTime));
			Hash = (string)info.GetValue("Hash", typeof(string));
		}

		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			info.AddValue("Length", Length);
			info.AddValue("Time", Time);
			info.AddValue("Hash", Hash);
		}
	}
}
