/*
 * Appends a timestamped exception record to a fixed text file, and any failure while writing is
 * swallowed so logging never throws into the caller.
 */
using System;
using System.IO;

namespace LorveLio.C.Other
{
    #region WriteLog
    public class WriteLog
    {
        /// <summary>
        /// A null exception writes only the time, the title and the separator; otherwise one level
        /// of inner exception is added. The hh format is 12-hour with no AM/PM, so 14:05 and 02:05
        /// print alike.
        /// </summary>
        public static void writeText(string Title, Exception tException)
        {
            try
            {
                // The true argument appends, creating the file if absent.
                StreamWriter file = new StreamWriter(@"D:\ExceptionLog.txt", true);
                file.WriteLine(DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss"));
                file.WriteLine(Title);
                if (tException != null)
                {
                    file.WriteLine("Message:" + tException.Message);
                    file.WriteLine("Source:" + tException.Source);
                    file.WriteLine("StackTrace:" + tException.StackTrace);
                }
                if (tException != null && tException.InnerException != null)
                {
                    file.WriteLine("==InnerException==");
                    Exception innerException = tException.InnerException;
                    file.WriteLine("Message:" + innerException.Message);
                    file.WriteLine("Source:" + innerException.Source);
                    file.WriteLine("StackTrace:" + innerException.StackTrace);
                }
                file.WriteLine("==****************************==");
                file.Close();
            }
            catch (Exception)
            { }
        }
    }
    #endregion
}
