using System;
using System.IO;
using System.Text;

namespace CalleDor.Engine
{
  /// <summary>
  /// Process-wide logger. One file per session is created on the first write that passes the
  /// verbosity filter.
  /// </summary>
  public static class Logger
  {
    private static bool bCanLog;
    private static LogVerbosity logVerbosity;
    private static string? LogFilePath;

    /// <summary>
    /// Passing false for resetFilePath keeps appending to the current file while the verbosity
    /// changes.
    /// </summary>
    public static void Initialize(bool canLog, LogVerbosity verbosity, bool resetFilePath = true)
    {
      if (resetFilePath) LogFilePath = null;
      logVerbosity = verbosity;
      bCanLog = canLog;
      // Runs on every Initialize. The test is <=, so a file created exactly one month ago is
      // deleted too.
      DeleteOldLogs(DateTime.Now.AddMonths(-1)); // Dépasse un mois => supprimée
    }

    /// <summary>
    /// Delete log files that are older than the given date.
    /// </summary>
    /// <param name="date">Date for which the log files should match their creation date if exist.</param>
    public static void DeleteOldLogs(DateTime date)
    {
      try
      {
        string strFolder = Path.Combine(Settings.Folder, "Logs");
        // Every file in the folder is deleted if old enough, whatever its extension. If the folder
        // is missing, or one deletion fails, the catch ends the whole pass.
        string[] strFiles = Directory.GetFiles(strFolder);
        foreach (var item in strFiles)
          if (File.GetCreationTime(item) <= date) File.Delete(item);
      }
      catch { } // Ignoring errors
    }

    /// <summary>
    /// Writing a message to the log file.
    /// </summary>
    /// <param name="type">Type of the message</param>
    /// <param name="component">Name of that emmited the message (Window, Class, etc)</param>
    /// <param name="message">Text that will be written in the log file</param>
    public static void Write(LogType type, string component, string message)
    {
      if (!bCanLog) return;
      // Full, the default, and Messages let every entry through. Errors keeps just Error and
      // Init.
      if ((type == LogType.Message || type == LogType.Warning) && logVerbosity == LogVerbosity.Errors) return;
      if (LogFilePath == null && !CreateLogFile(DateTime.Now)) return; // File creation failed - logging stopped
      try
      {
        // The file is opened and closed on each write, so every entry reaches disk at once.
        using (var sw = new StreamWriter(LogFilePath!, true, Encoding.UTF8))
          sw.WriteLine($"[{DateTime.Now:yyyy.MM.dd-HH-mm-ss}]{GetLogTypeName(type)}: {message} [{component}]");
      }
      catch { } // Ignoring errors
    }
    /// <summary>
    /// Returns null when no file exists yet or the read fails.
    /// </summary>
    public static string? OpenLogFile()
    {
      try
      { return File.ReadAllText(LogFilePath!); }
      catch
      { return null; }
    }
    private static bool CreateLogFile(DateTime creationDate)
    {
      try
      {
        // Create log file
        string strFolder = Path.Combine(Settings.Folder, "Logs");
        Directory.CreateDirectory(strFolder);
        LogFilePath = Path.Combine(strFolder, $"PelneLin-{creationDate:yyyy.MM.dd-HH-mm-ss}.log");
        // CreateText empties any file with the same name. It is closed before the header is
        // appended.
        File.CreateText(LogFilePath).Close();

        // Write first message
        using (var sw = new StreamWriter(LogFilePath, true, Encoding.UTF8))
          sw.WriteLine($"[{creationDate:yyyy.MM.dd-HH-mm-ss}]{GetLogTypeName(LogType.Init)}: Log file open [Logger]");
      }
      catch
      { return false; }
      return true;
    }
    private static string? GetLogTypeName(LogType type)
    {
      switch (type)
      {
        case LogType.Error:
          return "LogError";
        case LogType.Init:
          return "LogInit";
        case LogType.Message:
          return "LogMessage";
        case LogType.Warning:
          return "LogWarning";
        // A null name prints as nothing in the line.
        default:
          return null;
      }
    }
  }
}
