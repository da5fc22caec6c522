// Stands in for the RemoteFileDialog library, which shows open/save dialogs for a program run on an
// application server. Here the program runs locally, so the plain WinForms dialogs are shown,
// starting in DefaultFilePath when it is set.
using System.Windows.Forms;

namespace RemoteFileDialog
{
    public static class FileDialogSettings
    {
        public static string DefaultFilePath { get; set; }
    }

    public class SaveOpenFileDialog
    {
        private bool forSave;

        /// <summary>A pattern such as "*.txt".</summary>
        public string Filter { get; set; }
        public string SelectedFile { get; set; }

        public void SetForSave() { forSave = true; }
        public void SetForOpen() { forSave = false; }

        public DialogResult ShowDialog()
        {
            using (FileDialog dialog = forSave ? new SaveFileDialog() : new OpenFileDialog())
            {
                dialog.InitialDirectory = FileDialogSettings.DefaultFilePath;
                dialog.FileName = SelectedFile;
                if (!string.IsNullOrEmpty(Filter))
                    dialog.Filter = Filter + "|" + Filter;
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                    SelectedFile = dialog.FileName;
                return result;
            }
        }
    }
}
