/*
 * File-system helpers: read a whole file as text, delete a path whether it is a file or a
 * directory, and give a program folder under the temp path.
 */
using System.IO;
using System.Text;

namespace WELVOLIN.Utils
{
    /// <summary>
    /// 文件操作
    /// </summary>
    public static class FileHelper
    {
        public static string ReadFromFile(string path, Encoding encoding)
        {
            return File.ReadAllText(path, encoding);
        }

        /// <summary>
        /// 删除文件，或删除目录及其内容；不存在时不做任何事
        /// </summary>
        public static void DeleteDirFile(string path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            else if (Directory.Exists(path))
            {
                // The recursive flag removes all contents; a read-only file inside makes it throw.
                Directory.Delete(path, true);
            }
        }
    }

    /// <summary>
    /// 目录
    /// </summary>
    public static class DirectoryHelper
    {
        /// <summary>程序的临时目录（不存在时创建）</summary>
        public static string TempDir
        {
            get
            {
                string dir = Path.Combine(Path.GetTempPath(), "WELVOLIN");
                // CreateDirectory does nothing if the folder exists, and it recreates the folder
                // if it was deleted.
                Directory.CreateDirectory(dir);
                return dir;
            }
        }
    }
}
