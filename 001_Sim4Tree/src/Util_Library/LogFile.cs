/*
 * Writes lines to a UTF-8 log file that stays open for the object's lifetime. The constructor
 * resolves the path: empty means the application name plus ".log" in the application directory,
 * and a bare name goes into that directory. Any other value is used as given, optionally with an
 * IP-address subfolder inserted before the file name. The file is opened in append mode and every
 * line is flushed at once. Any construction failure disables logging, so later Write calls do
 * nothing. Instance is not set by the constructor; a caller must assign it.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Util_Library
{
    public class LogFile
    {
        private bool mEnable_log;
        private FileStream mLogFile;
        private static LogFile instance;
        public static LogFile Instance
        {
            get
            {
                return instance;
            }
            set
            {
                instance = value;
            }
        }
        
        private string mIPaddress = "";
        private string mLogPath = "";
        public LogFile(bool enable_log = true, string logPathOrFileName = "", bool delete_previous_logfile_at_start = true, bool create_IPaddress_subfolder = false)
        {
            try
            {
                mEnable_log = enable_log;
                if (mEnable_log)
                {
                    // A null argument is treated like an empty one.
                    logPathOrFileName = (logPathOrFileName ?? "").Trim();

                    if (logPathOrFileName == null || logPathOrFileName == "")
                    {
                        mLogPath = Util.ApplicationDirectory() + Util.ApplicationFileNameWithoutExtension() + ".log";
                    }
                    else if (!logPathOrFileName.Contains(@"\") && !Util.CheckIsDirectory(logPathOrFileName))
                    {
                        // A name with no backslash that is not an existing directory is appended
                        // directly to ApplicationDirectory().
                        mLogPath = Util.ApplicationDirectory() + logPathOrFileName;
                    }
                    else
                    {
                        mLogPath = logPathOrFileName;
                    }

                    if (create_IPaddress_subfolder)
                    {
                        mIPaddress = Util.NetworkIPAddress();
                        // Inserts the IP address as a folder: C:\logs\app.log becomes
                        // C:\logs\<ip>\app.log.
                        mLogPath = Util.AppendBackSlash(Path.GetDirectoryName(mLogPath)) + mIPaddress + @"\" + Path.GetFileName(mLogPath);
                    }

                    Util.CreateDirectoryIfNotExists(Path.GetDirectoryName(mLogPath));
                    if (delete_previous_logfile_at_start)
                    {
                        try
                        {
                            // A failed delete is ignored, and the existing file is then appended
                            // to.
                            File.Delete(mLogPath);
                        }
                        catch 
                        {
                        }
                    }
                    // FileShare.ReadWrite lets other processes read or write the file while this
                    // handle holds it open.
                    mLogFile = File.Open(mLogPath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                }
            }
            catch (Exception ex)
            {
                mEnable_log = false;
                System.Windows.Forms.MessageBox.Show("Error: probleem bij creatie van logfile." + Util.NL(2) + "Procedure: LogFile constructor" + Util.NL(2) + "Path: '" + mLogPath + "'" + Util.NL(2) + "Boodschap: " + ex.Message, "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The finalizer closes the file if Close was never called.
        /// </summary>
        ~LogFile()
        {
            Close();
        }
        private void WriteLine(string line)
        {
            if (mEnable_log)
            {
                // UTF8Encoding(true) affects only the preamble; GetBytes writes no byte-order
                // mark.
                var enc = new UTF8Encoding(true);
                Byte[] blokArray = enc.GetBytes(line + Environment.NewLine);
                mLogFile.Write(blokArray, 0, blokArray.Length);
                // Flushing after every line keeps the file current at the cost of a write per
                // line.
                mLogFile.Flush();
            }
        }
        public string LogPath
        {
            get
            {
                return mLogPath;
            }
        }
        public void Write(string line, bool add_empty_line = true, bool add_date_time = true)
        {
            if (mEnable_log)
            {
                if (add_date_time)
                {
                    // "g" appends the short date and time of the current culture after a tab.
                    line = line + "\t at " + DateTime.Now.ToString("g");
                }
                WriteLine(line);
                if (add_empty_line)
                {
                    WriteLine("");
                }
                Application.DoEvents();
            }
        }
        public void Close()
        {
            if (mEnable_log)
            {
                try
                {
                    // An empty file is only disposed; errors here are swallowed so the finalizer
                    // never throws.
                    if (mLogFile.Length > 0)
                    {
                        mLogFile.Flush();
                        mLogFile.Close();
                    }
                    mLogFile.Dispose();
                }
                catch
                {
                }
            }
        }
    }
}
