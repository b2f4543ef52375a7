using System.IO;

namespace WELVOLIN.Utils
{
    /// <summary>
    /// 文件操作
    /// </summary>
    public static class FileHelper
    {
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
                Directory.Delete(path, true);
            }
        }
    }
}
