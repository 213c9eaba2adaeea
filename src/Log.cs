/*
 * Appends text lines to one file, opening and closing it on every call so nothing stays held
 * between writes. The lock object is static, so writes from all Log instances in the process run
 * one at a time, and the writer and stream fields are replaced on each call. Any error while
 * writing is swallowed.
 */
using System.IO;

namespace FENLEVIA.UserClient
{
    public class Log 
    {
        private string logFile;
        private static object lockObj = new object();
        private StreamWriter writer;
        private FileStream fileStream = null;
        /// <summary>
        /// The parent folder is created up front; the path needs a parent, since for a root path
        /// Directory.GetParent returns null and CreateDirectory throws.
        /// </summary>
        public Log(string fileName)
        {
            logFile = fileName;
            CreateDirectory(logFile);
        }

        public void log(string info)
        {
            try
            {
                lock (lockObj)
                {
                    FileInfo fileInfo = new FileInfo(logFile);
                    // A missing file is created; an existing one is opened for append, so earlier
                    // lines are kept.
                    if (!fileInfo.Exists)
                    {
                        fileStream = fileInfo.Create();
                        writer = new StreamWriter(fileStream);
                    }
                    else
                    {
                        fileStream = fileInfo.Open(FileMode.Append, FileAccess.Write);
                        writer = new StreamWriter(fileStream);
                    }
                    writer.WriteLine(info);
                    if (writer != null)
                    {
                        // Closing the writer flushes the line to disk before the stream is
                        // released.
                        writer.Close();
                        writer.Dispose();
                        fileStream.Close();
                        fileStream.Dispose();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 创建目录
        /// </summary>
        /// <param name="infoPath"></param>
        public void CreateDirectory(string infoPath)
        {
            DirectoryInfo parent = Directory.GetParent(infoPath);
            if (!parent.Exists)
            {
                parent.Create();
            }
        }

    }
}
