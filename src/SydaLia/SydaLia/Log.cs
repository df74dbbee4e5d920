/*
 * Appends timestamped lines to Action_Record.log under GlobalVar.AppLocalPath, but only while
 * Enable is set.
 */
using System;
using System.IO;


namespace SydaLia
{
  /// <summary>
  /// Writes action records to a log file
  /// </summary>
  public class Log
  {
    public bool Enable;
    // Methods

    public void SaveData(string LogStr)
    {
      // Enable starts false, so nothing is logged until a caller sets it.
      if (Enable == true)
      {
        StreamWriter streamWriter = null;
        // Any failure, such as an unwritable path, is swallowed and the line is lost, while
        // finally still closes the writer if it was opened.
        try
        {
          String strTime = DateTime.Now.ToLocalTime().ToString() + ",";
          LogStr = strTime + LogStr;

          streamWriter = new StreamWriter(GlobalVar.AppLocalPath + @"\Action_Record.log", true);
          streamWriter.WriteLine(LogStr);
        }
        catch
        {

        }
        finally
        {
          if (streamWriter != null)
            streamWriter.Close();
        }
      }
    }
  }
}
