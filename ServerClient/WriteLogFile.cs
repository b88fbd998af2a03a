/*
 * Appends each message as one new line to a fixed log file, creating the file first when it is
 * absent and opening and closing its own streams on every call.
 */
using System.Linq;
using System.IO;
namespace ServerClient
{
    public class WriteLogFile
    {
        public static void WriteLog(string message)
        {
            string path = @"D:\log.txt";
            if (!File.Exists(path))
            {
                FileStream f1 = new FileStream(path, FileMode.Create, FileAccess.Write);
                f1.Close();
            }
            FileStream f = new FileStream(path, FileMode.Append, FileAccess.Write);//打开或创建一个LOG文件
            StreamWriter sw = new StreamWriter(f);
            sw.WriteLine(message);
            sw.Close();
            f.Close();
        }
    }
}
