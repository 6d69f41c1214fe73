/*
 * Writes timestamped, typed text lines to one log file through a single shared instance held in a
 * static field. The constructor opens the file for appending with AutoFlush on, so each line
 * reaches disk as soon as it is written. If opening throws an IOException, the writer stays null
 * and every later write is silently dropped. WriteException takes a caller name from the current
 * call stack, then logs further frames through Write.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Manipulation
{
	internal class AppLogger : IDisposable
	{
		/// <summary>
		/// Created during type initialization, so the log file is opened the first time AppLogger
		/// is used.
		/// </summary>
		private static AppLogger _singleton = new AppLogger();
		private StreamWriter m_Writer;

		//對Log的訊息做分類
		public enum LogType
		{
			Info,
			Warning,
			Error,
			Excetption
		} 

		//Constructor
		private AppLogger()
		{
			//write Log file under %app data%\%app name%\
			string logFileName;
			string userPath, execuFile;
			execuFile = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
			logFileName = execuFile + ".log";
			// The path is the parent folder of UserAppDataPath plus the executable name with
			// ".log", so app.exe logs to app.log one folder above UserAppDataPath.
			userPath = Application.UserAppDataPath;
			userPath = Path.GetDirectoryName(userPath);
			logFileName = Path.Combine(userPath, logFileName);
			try
			{
				// Passing true appends to an existing log instead of overwriting it.
				this.m_Writer = new StreamWriter(logFileName, true, Encoding.UTF8);
				this.m_Writer.AutoFlush = true;
			}
			catch (IOException)
			{
				this.m_Writer = null;
			}
		}

		public static AppLogger GetInstance()
		{
			return _singleton;
		}

		public void Write(LogType type, string logContent)
		{
			string content = "";
			content = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "  " + type.ToString() + "  " + logContent;

			if (m_Writer != null)
				m_Writer.WriteLine(content);
		}

		public void WriteException(Exception ex)
		{
			string content = "";
			// This is the current thread's stack, not the exception's own trace. Frame 0 is this
			// method, 1 its caller and 2 the caller's caller, and Min keeps the index valid on
			// shallow stacks.
			StackTrace st = new StackTrace(true);
			string clsName, methodName;
			int reportFrame = Math.Min(2, st.FrameCount - 1);
			string moduleName = st.GetFrame(reportFrame).GetMethod().Module.Name;
			clsName = st.GetFrame(reportFrame).GetMethod().ReflectedType.ToString();
			methodName = st.GetFrame(reportFrame).GetMethod().Name;
			//write exception
			content = clsName + "." + methodName + telvoVia.Properties.Resources._2xLogException + ex.ToString() + " " + ex.Message + " )";
			this.Write(LogType.Excetption, content);
			//write stacktrace
			for (int i = 3; i < st.FrameCount; i++)
			{
				clsName = st.GetFrame(i).GetMethod().ReflectedType.ToString();
				methodName = st.GetFrame(i).GetMethod().Name;
				if(moduleName != st.GetFrame(i).GetMethod().Module.Name) break;
				content = clsName + "." + methodName;
				this.Write(LogType.Excetption, content);
			}
		}

		public void Dispose()
		{
			if (this.m_Writer != null)
			{
				this.m_Writer.Flush();
				this.m_Writer.Close();
			}
		}
	}
}
