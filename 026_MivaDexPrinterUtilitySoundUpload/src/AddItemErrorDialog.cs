/*
 * Shows a list of files that could not be added, each with its error message, and closes on OK.
 * The list-taking constructor fills a two-column details view with each file's name and message,
 * then sizes the columns. The columns are resized again on every form size change, so they keep
 * their proportions as the window is resized.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace MivaDex.PrinterUtility.SoundUploadFn {
    public partial class AddItemErrorDialog : Form {
        public AddItemErrorDialog() {
            InitializeComponent();
        }

        /// <summary>
        /// Requires a non-null, non-empty list and throws otherwise. Rows appear in list order, and
        /// only the file-name part of each path is shown.
        /// </summary>
        public AddItemErrorDialog(List<ErrorInfo> list) {
            InitializeComponent();
            if (list == null) {
                throw new Exception("Error list is null.");
            }
            if (list.Count == 0) {
                throw new Exception("Error list is empty.");
            }
            for (int i = 0; i < list.Count; i++) {
                ListViewItem item = new ListViewItem(
                    new string[]{ 
                        Path.GetFileName(list[i].path)
                        ,list[i].ErrorMessage
                    }
                );
                this.listViewErrors.Items.Add(item);
            }

            AdjustColumnSize();
        }

        private void buttonOK_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void AddItemErrorDialog_SizeChanged(object sender, EventArgs e) {
            AdjustColumnSize();
        }
        /// <summary>
        /// Gives the file column 30% and the message column 65% of the list width. For example, a
        /// width of 400 gives columns of 120 and 260, leaving 20 pixels unassigned.
        /// </summary>
        private void AdjustColumnSize() {
            this.listViewErrors.Columns[0].Width = (int)((double)this.listViewErrors.Width * 0.30);
            this.listViewErrors.Columns[1].Width = (int)((double)this.listViewErrors.Width * 0.65);
        }
    }
}
