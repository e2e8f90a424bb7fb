/*
 * Keeps a debug log file and turns exceptions into log text. InitializeLogger opens the shared
 * StreamWriter in ApplicationOptions.WorkingDirectory. PrintMessage appends timestamped lines to
 * it while ApplicationOptions.EnableLog is set, and TerminateLogger flushes and disposes it, so
 * the three must run in that order. HandleException frames an exception's details between start
 * and end banners, and GetException walks to the innermost exception; both pass their text to
 * LogMessage. BytesToString renders a byte array as spaced characters.
 */
using DravoVio.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DravoVio.Utilities
{
    public class MessageLogger
    {
        private static StreamWriter txtFileWriter;

        /// <summary>
       ///  Initialize Logger at PowerOn
       /// </summary>
        public static void InitializeLogger()
        {
            // The file name is built and txtFileWriter is opened on that file in the working
            // directory.
            if (ApplicationOptions.WorkingDirectory != null)
            {
                // If WorkingDirectory is null, no writer is opened, and later PrintMessage writes
                // fail inside its catch and are dropped.
                string LogFileName;
                DateTime currentDate;

                currentDate = DateTime.Now;
                
                // The name embeds the start time: a four-digit year, then two-digit month, day,
                // hour, minute and second, so the names sort by start time.
                LogFileName = String.Format("DataLINE_DEBUG_LOG_{0:0000}_{1:00}_{2:00}_{3:00}_{4:00}_{5:00}.log",
                                            currentDate.Year,
                                            currentDate.Month,
                                            currentDate.Day,
                                            currentDate.Hour,
                                            currentDate.Minute,
                                            currentDate.Second
                );
                txtFileWriter = new StreamWriter(Path.Combine(ApplicationOptions.WorkingDirectory, LogFileName));
            }
        }

        public static void HandleException(Exception excp, LoggingType logType = LoggingType.ALL)
        {
            ushort utype = (ushort)logType;

            bool print = false;
            print = (ApplicationOptions.SelectedLogging & utype) == utype;
            print = true;
            try
            {
                if (print)
                {
                    int Lev = 0;
                    // Each banner's {0} is replaced by Environment.NewLine, so the banners end in
                    // a line break. The top-level exception is logged at level 0.
                    string str = @"------------ Exception Start -----------------";
                    str += "{0}";
                    str = String.Format(str, Environment.NewLine);
                    LogMessage(str);

                    // The detail string is logged between the start and end banners.
                    LogMessage(GetExceptionDetails(excp, Lev));

                    str = @"------------ Exception End -----------------";
                    str += "{0}";
                    str = String.Format(str, Environment.NewLine);
                    LogMessage(str);
                }
            }
            catch (Exception ex)
            {
                // A failure while logging is sent to LogMessage instead of being thrown to the
                // caller.
                LogMessage("Exception occured in HandleException method" + ex.ToString());
            }
        }

        public static void GetException(Exception excp, ref int lev)
        {
            // Each frame recurses with its own local copy Lev and then adds one to its caller's
            // variable. So lev comes back one higher than it was passed in, whatever the chain's
            // depth, and the innermost exception is logged at the starting level.
            int Lev = lev;
            try
            {

                // An exception with an inner exception recurses on the inner exception until the
                // innermost one is reached.
                if (excp != null && excp.InnerException != null)
                {
                    GetException(excp.InnerException, ref Lev);
                    lev = lev + 1;
                }
                else
                {
                    StringBuilder messageBody = new StringBuilder(1000);

                    messageBody.Append("Exception in Method : ");
                    messageBody.Append(Environment.NewLine);
                    messageBody.Append("Params : ");

                    LogMessage(messageBody.ToString());
                    LogMessage(GetExceptionDetails(excp, lev));

                    lev = lev + 1;
                }
            }
            catch (Exception ex)
            {
                LogMessage("Exception occured in HandleException method " + ex.Message);
            }

        }

        private static string GetExceptionDetails(Exception ex, int level)
        {
            // Returns details of the exception; its text also includes any inner exceptions.
            return (string.Format("Exception ({4}) Level : {0} Msg :{1}{2} Stack Trace : {3}{2}",
                level,
                ex.ToString(),
                Environment.NewLine,
                ex.StackTrace,
                ex.GetType().FullName));

        }
        public static void LogMessage(string message)
        {
        }
        private static void PrintMessage(string message)
        {
            try
            {
                DateTime now = DateTime.Now;
                // The layout is day:month:year hour.minute.second.millisecond - message. Day,
                // month and time parts have two digits and milliseconds three.
                string timeStamp = string.Format("{0:D2}:{1:D2}:{2} {3:D2}.{4:D2}.{5:D2}.{6:D3} - {7}",
                    now.Day, now.Month, now.Year,
                    now.Hour, now.Minute, now.Second,
                    now.Millisecond, message
                    );

                if (ApplicationOptions.EnableLog)
                {
                    txtFileWriter.WriteLine(timeStamp);
                    // Flushing after each line keeps that line on disk even if TerminateLogger
                    // never runs.
                    txtFileWriter.Flush();
                }

            }
            catch (Exception)
            {
            }
        }

        public static void TerminateLogger()
        {
            if (txtFileWriter != null)
            {
                try
                {
                    // The field is not cleared, so later writes reach a disposed writer, and
                    // PrintMessage's catch drops them.
                    txtFileWriter.Flush();

                    txtFileWriter.Dispose();
                }
                catch (Exception)
                {
                }
            }
        }

        public static string BytesToString(byte[] rawBytes)
        {
            StringBuilder str = new StringBuilder();

            try
            {
                for (int i = 0; i < rawBytes.Length; i++)
                {
                    // Each byte becomes the char with the same code, 0 to 255, after a space, so
                    // 0x41, 0x42 give ' A B'.
                    str.Append((" " + Convert.ToChar(rawBytes[i]).ToString()));
                }
            }
            catch (Exception ex)
            {
                // A null array fails here: the failure is passed to HandleException and then
                // rethrown to the caller.
                HandleException(ex);
                throw;
            }

            return (str.ToString());
        }
    }
}
