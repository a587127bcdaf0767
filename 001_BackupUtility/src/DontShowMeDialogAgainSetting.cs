/*
 * Two flags marked for data contract serialization, so the setting can be saved and restored.
 */
using System.Windows.Forms;
using System.Runtime.Serialization;


namespace BackupUtility
{
    [DataContractAttribute()]
    public class DontShowMeDialogAgainSetting
    {
        [DataMemberAttribute()]
        public bool DontShoeMeBackupDialogAgain;
        [DataMemberAttribute()]
        public bool ForceBackup;
    }
}
