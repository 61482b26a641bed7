using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Util_Library
{
  public class LogFile
  {
    /// <summary>
    /// Class to handle making a log file of a Windows program.
    /// </summary>
    /// <remarks>
    /// Use the methods to automatically timestamp your log entries. \n
    /// </remarks>
    public LogFile(bool enable_log=true, string logPathOrFileName = "", bool delete_previous_logfile_at_start=true, bool create_IPaddress_subfolder=false)
    {
      try
      {
        mEnable_log = enable_log;
        if (mEnable_log)
        {
          // eerst bepalen of logPathOrFileName enkel een filename is (zonder backslashes)
          // zoja, aan het pad van het huidige toepassingspad toevoegen
          logPathOrFileName = (logPathOrFileName ?? "").Trim();
          // After the null coalesce and Trim, only the empty check can match; an empty name falls
          // back to the application name with a .log extension.
          if ((logPathOrFileName == null) || (logPathOrFileName == ""))
          {
            // path en file voor logfile automatisch kiezen, toepassingspad met dezelfde naam als de toepassing, met extensie .log
            mLogPath = Util.ApplicationDirectory() + Util.ApplicationFileNameWithoutExtension() + ".log";
          }
          else if (!logPathOrFileName.Contains("\\") && !Util.CheckIsDirectory(logPathOrFileName))
          {
            // foldername pad gesplitst, het toepassingspad eraan toevoegen
            mLogPath = Util.ApplicationDirectory() + logPathOrFileName;
          }
          else
          {
            // absoluut pad (c:\blablalba) of relatief pad (\blablabla), filename meegegeven
            mLogPath = logPathOrFileName;
          }
          if (create_IPaddress_subfolder)
          {
            // eerst nog kijken of mLogPath een subfolder van het IP-address moet gemaakt worden
            mIPaddress = Util.NetworkIPAddress();
            mLogPath = Util.AppendBackSlash(System.IO.Path.GetDirectoryName(mLogPath)) + mIPaddress + @"\" + System.IO.Path.GetFileName(mLogPath);
          }
          // Logfile directory makan indien niet bestaat
          string LogDirectory = System.IO.Path.GetDirectoryName(mLogPath);
          Util.CreateDirectoryIfNotExists(LogDirectory);
          // Allerbelangrijkste check: mag oude logfile verwijderd worden, ja of neen?
          // typisch nodig bij omleiden logfile naar folder van IP-adres
          if (delete_previous_logfile_at_start)
          {
            // verwijderen vorige logfile indien aanwezig
            try { System.IO.File.Delete(mLogPath); } catch {}
          }
          // FileShare.ReadWrite noodzakelijk omdat we het log-bestand anders niet kunnen overschrijven via een 2de broker
          mLogFile = System.IO.File.Open(mLogPath,System.IO.FileMode.Append,System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite);
        }
      }
      catch (Exception e)
      {
        // Any failure disables logging, so later calls do not depend on mLogFile having been opened.
        mEnable_log = false;
        MessageBox.Show("Error: probleem bij creatie van logfile." + Util.NL(2) + "Procedure: LogFile constructor" + Util.NL(2) + "Path: '" + mLogPath + "'" + Util.NL(2) + "Boodschap: " + e.Message,
                               "Sim4Tree Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
    }

    /// <summary>
    /// Destructor, which closes the logfile.
    /// </summary>
    ~LogFile()
    {
      // The finalizer runs Close, which can therefore run twice; the catch in Close absorbs errors
      // from the second run.
      Close();
    }

    /// <summary>
    /// Writes information to the log file.
    /// </summary>
    /// <param name="line">Information to write.</param>
    private void WriteLine(string line)
    {
      if (mEnable_log)
      {
        // UTF8Encoding(true) only affects GetPreamble; GetBytes never emits a byte order mark, so
        // appended entries carry no BOM.
        byte[] buffer = (new System.Text.UTF8Encoding(true)).GetBytes(line + System.Environment.NewLine);
        mLogFile.Write(buffer, 0, buffer.Length);
        // Flushing after every line keeps the file current for a second process reading or writing
        // it through the shared handle.
        mLogFile.Flush(); // needed, write buffer
      }
    }

    /// <summary>
    /// Get the full logfile path/name.
    /// </summary>
    /// <remarks>
    /// Overloads, so possible to find back the logfilename at runtime when e.g. property grid option says automatically add log path.
    /// </remarks>
    public string LogPath
    {
      get
      {
        return mLogPath;
      }
    } // end LogFile::LogPath()

    /// <summary>
    /// Writes a formatted line string to the opened log file.
    /// </summary>
    /// <param name="line">The line to be written.</param>
    /// <param name="add_empty_line">To separate multiple log entries, an empty line must be inserted.</param>
    /// <param name="add_date_time">Appends the current date and time to the line.</param>
    /// <returns>No return value.</returns>
    public void Write(string line, bool add_empty_line = true, bool add_date_time = true)
    {
      if (mEnable_log)
      {
        if (add_date_time)
        {
          // The "g" format follows the current culture, so timestamps differ between machines with
          // different regional settings.
          line = line + "\t at " + System.DateTime.Now.ToString("g"); // regional dependent
        }
        WriteLine(line);
        if (add_empty_line)
        {
          WriteLine("");
        }
        // Pumps pending window messages so the UI keeps responding while logging; this can
        // re-enter event handlers in the middle of a Write call.
        Application.DoEvents(); // don't let slow writing process the flow of broker input
      }
    } // end WriteLine2LogFile()

    /// <summary>
    /// Closes the log file.
    /// </summary>
    public void Close()
    {
      if (mEnable_log)
      {
        try
        {
          // Length is checked after the Dispose-free path, so an empty file skips Flush and Close;
          // Dispose alone releases the handle in that case, and the catch absorbs a stream already
          // closed by an earlier Close or the finalizer.
          if (mLogFile.Length > 0)
          {
            mLogFile.Flush(); // needed, write buffer
            mLogFile.Close();
          }
          mLogFile.Dispose();
        }
        catch {}
      }
    } // end LogFile::Close()

    public static LogFile Instance { get; set; } = null;
    private bool mEnable_log; // global switch
    private System.IO.FileStream mLogFile = null;
    private string mIPaddress = "";
    private string mLogPath = "";
  } // end LogFile class
} // end namespace
