/*
 * Writes plain-text logs. Instance methods append messages to a file path the caller supplies.
 * Static methods write a timestamped error log and a delimited record log in a per-user documents
 * subfolder, which DocumentsFolder creates on demand. Each record-log line holds a date, a type, a
 * base key or file, and an optional subkey and value, joined by DelimitRecLog.
 * RecreateCleanRecords reads these lines back and keeps only recent ones.
 */
using System;
using System.IO;
using System.Text;
using Setup;

namespace Logging
{
	public class Logger
	{
		#region ic

		/// <summary>
		/// Only stores the path; no file is touched until a write method runs.
		/// </summary>
		public Logger(string path)
		{
			this.FilePath = path;
		}

		public string FilePath { get; set; }

		#endregion

		#region log
		
		public void WriteLine(string message)
		{
			WriteLine(null, message);
		}

		/// <summary>
		/// File.AppendText creates the file if it is absent. With a null source the line is
		/// prefixed "  :"; otherwise it reads ":source  :message". Every exception is swallowed, so
		/// a locked or invalid path silently drops the message.
		/// </summary>
		public void WriteLine(string source, string message)
		{
			try
			{
				StreamWriter sw = File.AppendText(FilePath);
				if (source == null)
				{
					sw.WriteLine("  :{0}", message);
				}
				else
				{
					sw.WriteLine(":{0}  :{1}", source, message);
				}

				sw.Flush();
				sw.Close();
			}
			catch
			{
			}
		}

		private static string LogErrorPath
        {
            get
            {
                return DocumentsFolder + "\\logerror.txt";
            }
        }

		public static string RecordCleaningPath
		{
			get
			{
				return DocumentsFolder + "\\inter";
			}
		}
		/// <summary>
		/// Recomputed on each access under the user's Personal folder, so LogErrorPath and
		/// RecordCleaningPath follow it. It creates the folder when missing and throws if the
		/// folder still does not exist afterwards.
		/// </summary>
		public static string DocumentsFolder
        {
            get
            {
				string p = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + LabelSetup.LabelNameNoSpace;
				if (Directory.Exists(p)) return p;

				Directory.CreateDirectory(p);
				if (Directory.Exists(p)) return p;

				throw new Exception("No documents folder");
            }
        }

		/// <summary>
		/// A placement of -1 writes a START banner and 1 writes a STOP banner, ignoring msg. Any
		/// other value writes "time - msg". Unlike the instance writers, I/O exceptions propagate
		/// to the caller.
		/// </summary>
		public static void WriteErrorLog(string msg, int placement)
        {
            using (StreamWriter logPlacement = new StreamWriter(LogErrorPath, true))
            {
                if (placement == -1)
                {
                    logPlacement.WriteLine("___________________________________________________________________________________");
                    logPlacement.WriteLine("START: {0} {1}", DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString());
                    logPlacement.WriteLine("▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼");
                }
                else if (placement == 1)
                {
                    logPlacement.WriteLine("▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲");
                    logPlacement.WriteLine("STOP: {0} {1}", DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString());
                    logPlacement.WriteLine("___________________________________________________________________________________");
                }
                else
                {
                    logPlacement.WriteLine(String.Format("{0} - {1}", DateTime.Now.ToShortTimeString(), msg));
                }
            }
        }

        public static void WriteErrorLog(string msg)
        {
            WriteErrorLog(msg, 0);
        }

        /// <summary>
        /// RecreateCleanRecords splits on this value, so it must not change between writing and
        /// cleaning.
        /// </summary>
        public static string DelimitRecLog = "___de___";
        /// <summary>
        /// Nothing is written when baseKeyOrFile is null or empty. An empty subKey or value is left
        /// out together with its delimiter, so lines have three to five fields. The date parts are
        /// not zero-padded: day 7 of month 3 gives "7_3_" followed by the year.
        /// </summary>
        public static void RecordCleaningLog(int type, string baseKeyOrFile, string subKey, string value)
        {
            if (String.IsNullOrEmpty(baseKeyOrFile))
                return;
            using (StreamWriter swLog = new StreamWriter(RecordCleaningPath, true))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(String.Format("{0}_{1}_{2}", DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year));
                sb.Append(DelimitRecLog);
                sb.Append(type);
                sb.Append(DelimitRecLog);
                sb.Append(baseKeyOrFile);
                if (!String.IsNullOrEmpty(subKey))
                {
                    sb.Append(DelimitRecLog);
                    sb.Append(subKey);
                }
                if (!String.IsNullOrEmpty(value))
                {
                    sb.Append(DelimitRecLog);
                    sb.Append(value);
                }
                swLog.WriteLine(sb);
            }
        }

		public void WriteLog(string message)
		{			
			if (FilePath.Length == 0 ) return;
			try
			{
				StreamWriter sw = File.AppendText(FilePath);
				sw.Write("\r\nLog Entry : ");
				sw.WriteLine("{0} {1}", DateTime.Now.ToLongTimeString(), DateTime.Now.ToLongDateString());
				sw.WriteLine("  :");
				sw.WriteLine("  :{0}", message);
				sw.WriteLine("-------------------------------");
				sw.Flush();
				sw.Close();
			}
			catch
			{ }
		}

        /// <summary>
        /// Joins all lines with no separator between them. An empty path yields an empty string,
        /// and a read failure returns whatever text was gathered before it.
        /// </summary>
        public string FetchLog()
		{
			string lines = String.Empty;
			string message = String.Empty;
			if (FilePath.Length == 0) return lines;
			try
			{
				TextReader tr = File.OpenText(FilePath);				

				while ((lines = tr.ReadLine()) != null)
				{
					message += lines;
				}

				tr.Close();
			}
			catch
			{}

			return message;
		}

		public static void DeleteLog(string path)
		{
			try
			{
				// File.Delete does not throw for a missing file; other errors are swallowed.
				File.Delete(path);
			}
			catch
			{}
		}

		/// <summary>
		/// Copies lines dated after the cutoff into a ".tmp" sibling, then replaces the original
		/// with it. The cutoff is midnight five days ago, and the comparison is &lt;=, so an entry
		/// from exactly five days ago is dropped while one from four days ago is kept. A malformed
		/// line aborts the rewrite, which is logged to the error log.
		/// </summary>
		public static void RecreateCleanRecords()
		{
			if (!File.Exists(RecordCleaningPath)) return;
			try
			{
				string tmp = String.Format("{0}.{1}", RecordCleaningPath, "tmp");
				// Clears a leftover temp file from an earlier aborted run, since each kept line is
				// appended to it.
				if(File.Exists(tmp))
					File.Delete(tmp);
				var lastMinusFive = DateTime.Today.AddDays(-5);
				using (TextReader tr = new StreamReader(RecordCleaningPath))
				{
					string line;
					while ((line = tr.ReadLine()) != null)
					{
						string[] chunks = line.Split(new[] { DelimitRecLog }, StringSplitOptions.RemoveEmptyEntries);
						if (chunks.Length == 0) continue;
						// The first field is day_month_year, so index 2 is the year and index 0 is
						// the day.
						string[] dates = chunks[0].Split('_');
						var when = new DateTime(Convert.ToInt32(dates[2]), Convert.ToInt32(dates[1]), Convert.ToInt32(dates[0]));
						if (when <= lastMinusFive) continue;
						using (var sw = new StreamWriter(tmp, true))
						{
							sw.WriteLine(line);
						}
					}
				}
				File.Delete(RecordCleaningPath);
				File.Move(tmp, RecordCleaningPath);
			}
			catch(Exception ex)
			{
				WriteErrorLog("Cant recreate records log: " + ex.Message);
			}
		}
		#endregion
	}
}
