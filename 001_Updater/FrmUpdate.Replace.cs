using System;
using System.IO;

namespace Updater
{
    public partial class FrmUpdate
    {
        /// <summary>
        /// downEndAction: moves the files downloaded into UpdateJCongtemp to the same place in the program
        /// folder. A file already there is first renamed to "name.upd&lt;ticks&gt;.tmp" (this works even while the
        /// file is in use) and deleted when possible; the POS deletes the leftovers at its start.
        /// </summary>
        private void ReplaceFiles()
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            string tempDir = Path.Combine(baseDir, "UpdateJCongtemp");
            foreach (string file in Directory.GetFiles(tempDir, "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(baseDir, file.Substring(tempDir.Length).TrimStart('/', '\\'));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                if (File.Exists(target))
                {
                    string old = target + ".upd" + DateTime.Now.Ticks + ".tmp";
                    File.Move(target, old);
                    try
                    {
                        File.Delete(old);
                    }
                    catch { }
                }
                File.Move(file, target);
            }
            Directory.Delete(tempDir, true);
        }
    }
}
