using System.Windows.Forms;

namespace BackupUtility
{
    // Definitions for a single model release
    static class Definitions
    {
        // The two variables below were chosen is because it will
        // create a single model release with these definitions.
        internal static readonly bool IsMultiModel = false;
        /// <summary>
        /// Kept paired with IsMultiModel; both are readonly, so switching releases means editing
        /// and rebuilding.
        /// </summary>
        internal static readonly string SingleModelReleaseModelName = "Star mPOP";
        
        // Note:  To create a multi-model release, change the two 
        // settings above.

        // Don't put umlaut because it might not get saved properly as a folder name.
        internal static readonly string SaveFolderName = "mCollection";
    }
}
