/*
 * Packs a folder tree into a zip archive and unpacks an archive into a folder, using SharpZipLib
 * streams and reporting progress through events. ZipPath checks the source folder and opens the
 * shared output stream. It raises ZipBeforeProcess with a file count, and then ZipFileMain walks
 * the tree, writing each file in 1024-byte blocks, optionally XOR-encoded, and raising per-block
 * and per-file events. Errors are recorded in the private code and desc fields rather than thrown,
 * and desc can be read through Desc. Code is emptied at the start of each run, and any non-empty
 * value makes the run return false. After packing, ZipPath closes the stream and raises either the
 * completed or the canceled event.
 */
using System;
namespace PatentReport.Utility
{

	using ZipEntry = ICSharpCode.SharpZipLib.Zip.ZipEntry;
	using ZipInputStream = ICSharpCode.SharpZipLib.Zip.ZipInputStream;
	using ZipOutputStream = ICSharpCode.SharpZipLib.Zip.ZipOutputStream;
	using Crc32 = ICSharpCode.SharpZipLib.Checksum.Crc32;
	using System.Windows.Forms;
	using System.ComponentModel;
	public class ZipClass : IDisposable
	{
		/// <summary>
		/// Each event declared with these delegates is raised only when a handler is attached.
		/// </summary>
		public delegate void FileZipProcessEvent(ZipFileEvent e);

		public delegate void ZipCompletedProcessEvent(EventArgs e);

		public delegate void ZipCanceledProcessEvent(EventArgs e);

		public delegate void FileCompleteProcessEvent(ZipFileEvent e);

		public delegate void ZipBeforeProcessEvent(BeforeZipEvent e);

		/// <summary>
		/// Archive stream opened by ZipPath and written by ZipFileMain; it stays set after a run,
		/// and that stream is what Dispose closes.
		/// </summary>
		private ZipOutputStream zos = null;
		private Crc32 crc = null;
		/// <summary>
		/// Source root with a trailing backslash; ZipFileMain strips it from full paths to form
		/// entry names.
		/// </summary>
		private string PathName = "";

		#region 属性
		/// <summary>
		/// Empty means no file failed in the current run; ZipFileMain sets a non-empty value on
		/// error, and ZipPath then returns false.
		/// </summary>
		private string code = "";
		public string Desc
		{
			get
			{
				return desc;
			}
		}
		/// <summary>
		/// Message for the most recent failure, readable through Desc; it is not cleared when a
		/// later call succeeds.
		/// </summary>
		private string desc = "";
		#endregion

		#region 事件
		[Category("设置"), Description("当文件压缩时发生。")]
		public event FileZipProcessEvent FileZipProcess;

		[Category("设置"), Description("当压缩包压缩完成时发生。")]
		public event ZipCompletedProcessEvent ZipCompletedProcess;

		[Category("设置"), Description("当压缩包取消压缩时发生。")]
		public event ZipCanceledProcessEvent ZipCanceledProcess;

		[Category("设置"), Description("当文件压缩完之后发生。")]
		public event FileCompleteProcessEvent FileCompleteProcess;

		[Description("当压缩包压缩之前发生。"), Category("设置")]
		public event ZipBeforeProcessEvent ZipBeforeProcess;
		#endregion


		public bool ZipPath(string pathname, string zipFileName)
		{
			// The trailing backslash matters because entry names are made by removing PathName:
			// with D:\data\ and D:\data\sub\a.txt the entry becomes sub\a.txt.
			if (!pathname.EndsWith("\\")) pathname += "\\";
			PathName = pathname;

			// A missing source returns false before any folder or archive file is created.
			if (!System.IO.Directory.Exists(PathName))
			{
				desc = "压缩目录不存在";
				return false;
			}

			// These are cleared before packing so that only a failure in this run turns the result
			// false, and the finally below never reads the stream of an earlier call.
			code = "";
			zos = null;
			try
			{
				// Creates the folder that will hold the archive, so a zip path into a missing
				// folder still works.
				System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(zipFileName)));
			}
			catch (Exception ee)
			{
				MessageBox.Show("操作失败-----------" + ee.Message);
				desc = "创建目录失败，" + ee.ToString();
				return false;
			}

			try
			{

				zos = new ZipOutputStream(System.IO.File.Create(zipFileName));
				// Compression level on SharpZipLib's 0 to 9 scale.
				zos.SetLevel(6);
				crc = new Crc32();

				// Counted before any file is written so ZipBeforeProcess handlers can size a
				// progress display.
				int filecount = CountFiles(pathname);
				BeforeZipEvent e = new BeforeZipEvent();
				e.Filecount = filecount;
				if (ZipBeforeProcess != null)
					ZipBeforeProcess(e);

				ZipFileMain(pathname);

				// Finish runs even when a file failed, so the completed event below can fire while
				// this method returns false.
				zos.Finish();

				if ("" == code)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			finally
			{
				// IsFinished is read before Close so it shows whether Finish was reached; an
				// exception earlier in the try leaves it false and the canceled event is raised.
				// If File.Create threw, zos is null, so this read throws, is caught and shown, and
				// the original exception continues after the events.
				bool isFinished = false;
				try
				{
					isFinished = zos.IsFinished;
					zos.Flush();
					zos.Close();
				}
				catch (Exception e)
				{
					MessageBox.Show("操作失败-----------" + e.Message);

				}

				finally
				{
					if (isFinished)
					{
						if (ZipCompletedProcess != null)
							ZipCompletedProcess(new EventArgs());
					}
					else
					{
						if (ZipCanceledProcess != null)
							ZipCanceledProcess(new EventArgs());
					}
				}
			}
		}

		/// <summary>
		/// Same steps as the two-argument overload, with isEncode passed on to the packing.
		/// </summary>
		public bool ZipPath(string pathname, string zipFileName, bool isEncode)
		{
			if (!pathname.EndsWith("\\")) pathname += "\\";
			PathName = pathname;

			if (!System.IO.Directory.Exists(PathName))
			{
				desc = "压缩目录不存在";
				return false;
			}

		
			code = "";
			zos = null;
			try
			{
				System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(zipFileName)));
			}
			catch (Exception ee)
			{
				MessageBox.Show("操作失败-----------" + ee.Message);
				desc = "创建目录失败，" + ee.ToString();
				return false;
			}

			try
			{

				zos = new ZipOutputStream(System.IO.File.Create(zipFileName));
				zos.SetLevel(6);
				crc = new Crc32();

				int filecount = CountFiles(pathname);
				BeforeZipEvent e = new BeforeZipEvent();
				e.Filecount = filecount;
				if (ZipBeforeProcess != null)
					ZipBeforeProcess(e);

				// With isEncode false this runs the same packing as the two-argument overload.
				if (isEncode)
				{
					ZipFileMain(pathname,isEncode);
				}
				else
				{
					ZipFileMain(pathname);
				}
				
				zos.Finish();

				if ("" == code)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			finally
			{
				bool isFinished = false;
				try
				{
					isFinished = zos.IsFinished;
					zos.Flush();
					zos.Close();
				}
				catch (Exception e)
				{
					MessageBox.Show("操作失败-----------" + e.Message);

				}

				finally
				{
					if (isFinished)
					{
						if (ZipCompletedProcess != null)
							ZipCompletedProcess(new EventArgs());
					}
					else
					{
						if (ZipCanceledProcess != null)
							ZipCanceledProcess(new EventArgs());
					}
				}
			}
		}

		#region 压缩文件夹，包含所有文件夹和文件压缩
		/// <summary>
		/// 统计文件夹（含所有子文件夹）中的文件总数
		/// </summary>
		/// <param name="path">源文件路径</param>
		private int CountFiles(string path)
		{
			// Counts files in every subfolder recursively; folders themselves add nothing, so a
			// tree of empty folders gives 0.
			int total = 0;
			string[] dirs = System.IO.Directory.GetDirectories(path);
			foreach (string dir in dirs)
			{
				total += CountFiles(dir);
			}

			string[] files = System.IO.Directory.GetFiles(path);
			total += files.Length;

			return total;
		}

		/// <summary>
		/// Writes every file under path into zos, subfolders first and then the folder's own files.
		/// A failing file sets code and desc and ends only this call, so files left in this folder
		/// are skipped while the caller's remaining folders and files are still packed.
		/// </summary>
		private void ZipFileMain(string path)
		{

			//取得路径下的所有文件夹，将所有文件夹做为参数递归调用
			string[] dirs = System.IO.Directory.GetDirectories(path);

			foreach (string dir in dirs)
			{
				ZipFileMain(dir);
			}
			//取得文件夹下的所有文件做为参数调用文件
			string[] files = System.IO.Directory.GetFiles(path);

			foreach (string file in files)
			{
				try
				{
					System.IO.FileStream fs = System.IO.File.OpenRead(file);
					try
					{
						//压缩包属性赋值
						long fileSize = fs.Length;
						long remaining = fileSize;
						double count = 0;
						// Replace removes every occurrence of PathName, giving the path relative
						// to the source root.
						string fileName = file.Replace(PathName, "");
						ZipEntry ent = new ZipEntry(fileName);
						// Entries are stamped with the time of packing, not the file's own time.
						ent.DateTime = System.DateTime.Now;
						ent.Size = fileSize;
						//将文件写到压缩文件里
						zos.PutNextEntry(ent);

						// A do-while so an empty file still gets one pass: blockSize is 0, nothing
						// is written, and the entry is stored with no data.
						do
						{
							//如果原始文件大于1024byte则取1024byte做为一个压缩文件
							long blockSize = remaining > 1024 ? 1024 : remaining;
							count += blockSize;

							byte[] bytes = new byte[blockSize];
							fs.Read(bytes, 0, bytes.Length);
							zos.Write(bytes, 0, bytes.Length);

							remaining -= blockSize;
							ZipFileEvent e = new ZipFileEvent();
							// Guards the division for empty files, whose Process stays 0.
							if (fileSize != 0)
								e.Process = Convert.ToInt32(count / fileSize * 100);
							e.Filename = fileName;
							if (FileZipProcess != null)
								FileZipProcess(e);

						} while (remaining > 0);
						if (FileCompleteProcess != null)
							FileCompleteProcess(new ZipFileEvent(fileName));
					}
					finally
					{
						//关闭流
						if (fs != null) fs.Dispose();
					}
				}
				catch (Exception e)
				{
					MessageBox.Show("操作失败-----------" + e.Message);
					code = "001";
					desc = "压缩文件失败，" + e.ToString();
					return;
				}
			}
		}
		/// <summary>
		/// 压缩文件夹，包含所有文件夹和文件压缩
		/// </summary>
		/// <param name="path">源文件路径</param>
		/// <param name="isEncode">是否加密</param>
		private void ZipFileMain(string path,bool isEncode)
		{

			//取得路径下的所有文件夹，将所有文件夹做为参数递归调用
			string[] dirs = System.IO.Directory.GetDirectories(path);

			// Same walk as the one-argument version, with isEncode carried into every recursive
			// call.
			foreach (string dir in dirs)
			{
				ZipFileMain(dir,isEncode);
			}
			//取得文件夹下的所有文件做为参数调用文件
			string[] files = System.IO.Directory.GetFiles(path);

			foreach (string file in files)
			{
				try
				{
					System.IO.FileStream fs = System.IO.File.OpenRead(file);
					try
					{
						//压缩包属性赋值
						long fileSize = fs.Length;
						long remaining = fileSize;
						double count = 0;
						string fileName = file.Replace(PathName, "");
						ZipEntry ent = new ZipEntry(fileName);
						ent.DateTime = System.DateTime.Now;
						ent.Size = fileSize;
						//将文件写到压缩文件里
						zos.PutNextEntry(ent);

						do
						{
							//如果原始文件大于1024byte则取1024byte做为一个压缩文件
							long blockSize = remaining > 1024 ? 1024 : remaining;
							count += blockSize;

							byte[] bytes = new byte[blockSize];
							fs.Read(bytes, 0, bytes.Length);
							if (isEncode)
							{
								// encode changes the block in place; XOR undoes itself, so XORing
								// the unpacked data again with the same key restores it.
								bytes = encode(bytes);
							}
							zos.Write(bytes, 0, bytes.Length);

							remaining -= blockSize;
							ZipFileEvent e = new ZipFileEvent();
							if (fileSize != 0)
								e.Process = Convert.ToInt32(count / fileSize * 100);
							e.Filename = fileName;
							if (FileZipProcess != null)
								FileZipProcess(e);

						} while (remaining > 0);
						if (FileCompleteProcess != null)
							FileCompleteProcess(new ZipFileEvent(fileName));
					}
					finally
					{
						//关闭流
						if (fs != null) fs.Dispose();
					}
				}
				catch (Exception e)
				{
					MessageBox.Show("操作失败-----------" + e.Message);
					code = "001";
					desc = "压缩文件失败，" + e.ToString();
					return;
				}
			}
		}

		#endregion


		//Pack only one file
		private void ZipFile(string FileToZip, string ZipedFile, int CompressionLevel, int BlockSize)
		{
			//Check if the file exists
			if (!System.IO.File.Exists(FileToZip))
			{
				throw new System.IO.FileNotFoundException("The specified file " + FileToZip + " could not be found. Zipping aborderd");
			}

			System.IO.FileStream StreamToZip = new System.IO.FileStream(FileToZip, System.IO.FileMode.Open, System.IO.FileAccess.Read);
			System.IO.FileStream ZipFileStream = System.IO.File.Create(ZipedFile);
			ZipOutputStream ZipStream = new ZipOutputStream(ZipFileStream);
			// The single entry always gets this fixed name, whatever the source file is called.
			ZipEntry entry = new ZipEntry("ZippedFile");
			ZipStream.PutNextEntry(entry);

			ZipStream.SetLevel(CompressionLevel);
			byte[] buffer = new byte[BlockSize];
			// The first block is read before the loop, and the loop keeps reading until the
			// running total reaches the file's length.
			int sizeRead = StreamToZip.Read(buffer, 0, buffer.Length);
			ZipStream.Write(buffer, 0, sizeRead);
			try
			{
				while (sizeRead < StreamToZip.Length)
				{
					int sizeToRead = StreamToZip.Read(buffer, 0, buffer.Length);
					ZipStream.Write(buffer, 0, sizeToRead);
					sizeRead += sizeToRead;
				}
			}
			catch (Exception ee)
			{

				MessageBox.Show("操作失败-----------" + ee.Message);
				// Shows the message, then rethrows to the caller.
				throw ee;
			}
			ZipStream.Finish();
			ZipStream.Close();
			StreamToZip.Close();

		}

		/// <summary>
		/// Extracts every entry under unZipPath, which is joined to entry names by plain
		/// concatenation and so needs a trailing separator. entryname ends as the name of the last
		/// entry reached, including the one being handled when a failure returns false.
		/// </summary>
		public bool UnZip(string sZipFileName, string unZipPath, out string entryname)
		{
			entryname = "";
			if (!System.IO.File.Exists(sZipFileName))
			{
				// Returns false with code left from the previous call, since code is reset only
				// after this check.
				desc = "解压文件不存在";
				return false;
			}

			code = "";
			// Both streams are closed however the method is left.
			using ZipInputStream s = new ZipInputStream(System.IO.File.OpenRead(sZipFileName));

			ZipEntry theEntry;
			while ((theEntry = s.GetNextEntry()) != null)
			{
				// The folder checked against is the directory part of unZipPath; for C:\out\ that
				// is C:\out itself.
				string strDir = System.IO.Path.GetDirectoryName(unZipPath);
				string strFile = System.IO.Path.GetFileName(theEntry.Name);
				entryname = theEntry.Name;
				try
				{
					System.IO.Directory.CreateDirectory(strDir);
				}
				catch (Exception e)
				{
					MessageBox.Show("操作失败-----------" + e.Message);
					code = "0002";
					desc = "解压文件失败" + e.ToString();
					return false;
				}
				// Entries with no file-name part are folder entries and produce no file; folders
				// are made by the CreateDirectory before each file.
				if (strFile != String.Empty)
				{
					string targetFile = unZipPath + theEntry.Name;
					// Example: with unZipPath C:\out\, the entry ..\x.txt resolves to C:\x.txt,
					// which is outside C:\out\, so extraction stops with false.
					if (!IsInsideFolder(strDir, targetFile))
					{
						s.Close();
						code = "0002";
						desc = "解压文件失败，文件路径超出解压目录：" + theEntry.Name;
						return false;
					}
					System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(targetFile));
					using System.IO.FileStream streamWriter = System.IO.File.Create(targetFile);

					int size = 2048;
					byte[] data = new byte[2048];
					while (true)
					{
						// Reads the current entry's decompressed data in 2048-byte chunks until
						// Read returns 0 at the entry's end.
						size = s.Read(data, 0, data.Length);
						if (size > 0)
						{
							try
							{
								streamWriter.Write(data, 0, size);
							}
							catch (Exception e)
							{
								MessageBox.Show("操作失败-----------" + e.Message);
								code = "0002";
								desc = "解压文件失败" + e.ToString();
								return false;
							}
						}
						else
						{

							break;
						}

					}
					streamWriter.Close();
				}
			}
			s.Close();
			return true;
		}

		/// <summary>
		/// Resolves both paths to full form and compares them as a case-insensitive prefix; the
		/// added separator keeps C:\out from matching C:\outer. An empty base means the current
		/// folder, and any resolution error counts as outside.
		/// </summary>
		private static bool IsInsideFolder(string baseFolder, string target)
		{
			try
			{
				string root = System.IO.Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
				if (!root.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
					root += System.IO.Path.DirectorySeparatorChar;
				string full = System.IO.Path.GetFullPath(target);
				return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Each byte is XORed with every key byte in turn, which equals one XOR with all key bytes
		/// combined; the input array itself is changed and returned.
		/// </summary>
		private byte[] encode(byte[] p)
		{
			string key = "YOUR_ENCODE_KEY";
			byte[] keys = System.Text.Encoding.ASCII.GetBytes(key);

			for (int i = 0; i < p.Length; i++)
			{
				for (int j = 0; j < keys.Length; j++)
				{
					p[i] = (byte)(p[i] ^ keys[j]);
				}
			}
			return p;
		}



		//释放zos占有的资源
		public void Dispose()
		{
			// Closes only the stream left from the last ZipPath call; nothing is opened here.
			if (zos != null)
			{
				zos.Close();
			}
		}
	}

	/// <summary>
	/// Per-file progress data: Filename is the entry name relative to the source root, and Process
	/// is the percentage of that file written so far, from 0 to 100.
	/// </summary>
	public class ZipFileEvent : EventArgs
	{
		private int process;

		private string filename;

		public string Filename
		{
			get
			{
				return filename;
			}
			set
			{
				filename = value;
			}
		}
		public int Process
		{
			get
			{
				return process;
			}
			set
			{
				process = value;
			}
		}
		public ZipFileEvent()
		{
		}

		/// <summary>
		/// Used for the file-complete event, which carries no percentage.
		/// </summary>
		public ZipFileEvent(string filename)
		{
			this.filename = filename;
		}

		public ZipFileEvent(string filename, int process)
		{
			this.filename = filename;
			this.process = process;
		}
	}
	/// <summary>
	/// 压缩文件前触发的事件。
	/// </summary>
	public class BeforeZipEvent : EventArgs
	{
		/// <summary>
		/// Holds the total from CountFiles for ZipBeforeProcess handlers.
		/// </summary>
		private int filecount;

		/// <summary>
		/// 获取或设置文件数量。
		/// </summary>
		public int Filecount
		{
			set
			{
				filecount = value;
			}
			get
			{
				return filecount;
			}
		}


	}

}
