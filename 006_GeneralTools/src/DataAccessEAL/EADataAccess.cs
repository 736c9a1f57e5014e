using System.Windows.Forms;
using DataAccess.BLL;

namespace DataAccess.EAL
{
    /// <summary>
    /// Database entry points that the general tools' home window calls: the backup reminder shown
    /// when the home window closes, which offers the program's own database backup.
    /// </summary>
    public static class EADataAccess
    {
        public static void ShowBackupReminder()
        {
            DialogResult dlgAnswer = MessageBox.Show("Please take a backup of the database.\nBackup now?", "Backup Reminder", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dlgAnswer == DialogResult.Yes)
                BLDataAccess.BackupDatabase();
        }
    }
}
