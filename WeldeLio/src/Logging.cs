/*
 * Writes leveled log lines to one text file through a shared static StreamWriter, and also
 * forwards error reports to a web service. StartLog opens the writer and sets the threshold on a
 * separate thread. Each write method compares its level against that threshold and skips silently
 * while the writer is not open. Write failures are swallowed, so logging does not throw to the
 * caller.
 */
using System;

using System.IO;
using System.Threading;

namespace WeldeLio
{

	public static class Logging
	{
		
        public  enum LogType
        {
            Info=0,
            Debug=1,
            Error =2,
            Fatal =3
        };
        public static void StartLog( string filename )
        {
            FileName = filename;
            // At the Fatal threshold, only Fatal calls reach the file.
            StartLog(filename, LogType.Fatal);

        }
		public static void StartLog(string filename, LogType what2log)
		{
         FileName = filename;
         
            // The writer and threshold are both set on the new thread, so log calls made right
            // after StartLog returns may find _sw still null and be dropped.
            thread = new Thread(new ThreadStart(
               delegate {

                   if (!Directory.Exists("log"))
                   {
                       Directory.CreateDirectory("log");                    
                   }
                   _sw = File.CreateText(filename);
                   _sw.AutoFlush = true;
                   WhatToLog = what2log;
               }));
            thread.Start();
			
		}

		public static void EndLog()
		{
         if (_sw != null)
            _sw.Close();
         if (thread != null)
            thread.Abort();
		}
      public static void Fatal( string comment, Exception ex )
      {
         string logstring = "ERROR  - Comment: " + comment + ", Exception: "+AppUtils.GetExceptionString( ex );
         Fatal(logstring);
         AppUtils.LogErrorToWebservice(logstring);
      }
      public static void Fatal(string line)
      {
         // Levels compare by enum value: with a Debug (1) threshold, Debug, Error and Fatal lines
         // pass and Info (0) is filtered out, while Fatal (3) passes every threshold.
         if (LogType.Fatal >= WhatToLog && _sw != null)
            try
            {
               // Prefix is indexed by the enum value, so its four entries must stay in the order
               // Info, Debug, Error, Fatal.
               _sw.WriteLine(Prefix[(int)LogType.Fatal] + line);
               _sw.Flush();
            }
            catch { }
      }
      public static void Error(string comment, Exception ex)
		{
         LogType type = LogType.Error;
         string logstring = "ERROR  - Comment: " + comment + ", Exception: "+AppUtils.GetExceptionString( ex );
			if (type >= WhatToLog )
				if( _sw!=null )
               try
               {


                  _sw.WriteLine(Prefix[(int)type] + logstring);
                  _sw.Flush();
               }
               catch { }
         // The web-service report is sent whatever the threshold is and whether or not the file
         // write worked.
         AppUtils.LogErrorToWebservice(logstring);
                     
		}

		public static void Debug(string line)
      {
		  LogType type = LogType.Debug;
         if (type >= WhatToLog)
         {
            if (_sw != null)
				try
            { 
               _sw.WriteLine(Prefix[(int)type] + line);
            _sw.Flush();
            }
            catch { }
            if (AppUtils.DebugMode)
            {
                if (type == LogType.Error || type == LogType.Fatal)
                {
                    ErrorDebugShow ss = new ErrorDebugShow(line.ToString());
                    ss.ShowDialog();
                }
            }
			}
		}

      private static StreamWriter _sw;
      private static Thread thread;
        public static string FileName = "";
        public static string[] Prefix = new string[] { "", ":", "[error]", "[FATAL!]"};
        private static LogType WhatToLog = LogType.Fatal;

        

	}
	
	
}
