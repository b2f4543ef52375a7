using System.Drawing;

namespace Updater.Properties
{
    /// <summary>
    /// The updater's resources. The XPaths describe the file list (see stubs/UpdateServer):
    /// &lt;root&gt;&lt;version/&gt;&lt;errinfo/&gt;&lt;baseurl/&gt;&lt;file&gt;&lt;path/&gt;&lt;size/&gt;&lt;ver/&gt;&lt;/file&gt;...&lt;/root&gt;.
    /// The images are blank placeholders.
    /// </summary>
    internal static class Resources
    {
        /// <summary>Default list URL; BaseDir/update/updateconfig.xml root/listpath overrides it.</summary>
        internal const string UpdateUrl = "https://updates.example/update/filelist.xml";
        /// <summary>File-list format version the server must announce in root/version.</summary>
        internal const string VersionUrl = "1.0";
        internal const string VersionPath = "version";
        internal const string ErrorInfoPath = "errinfo";
        internal const string ValuePath = "baseurl";
        internal const string DownPath = "file";
        internal const string LastPath = "path";
        internal const string FilePath = "size";
        internal const string SizePath = "ver";
        /// <summary>The local file list; the downloaded list is saved under the same name (UpDateXML).</summary>
        internal const string UpdateFileListPath = "update/filelist.xml";
        internal const string UpDateXML = UpdateFileListPath;
        /// <summary>Data files are never replaced by an update.</summary>
        internal const string DATMath = ".db";
        internal const string CheckUpdate = "Checking for updates...";
        internal const string Error = "Error: ";
        internal const string Down = "Downloading ";
        internal const string Replace = "Replacing files...";
        internal const string UPXEnd = "Update finished";
        internal const string FilesAlreadyExist = "The program is up to date";

        internal static Bitmap UpdateBackground => new Bitmap(1, 1);
        internal static Bitmap Loading => new Bitmap(1, 1);
    }
}
