/*
 * A dialog for the list of film shares that JukeBoxXMLRoutines stores. Every Add or Delete is
 * written straight to the settings file, and LoadFilmshares then rebuilds the whole list from that
 * file, so the rows always match what is stored and are never edited in place. The Mede8er Config
 * button only fills the Mede8er path box; nothing is stored until Add.
 */
using System;
using System.Windows.Forms;

namespace QuanoLor
{
    public partial class FilmShareEntry : Form
    {
        public FilmShareEntry()
        {
            InitializeComponent();
        }

        private void FilmShareEntry_Load(object sender, EventArgs e)
        {
            LoadFilmshares();
        }

        /// <summary>
        /// Clearing first matters because this runs again after every change; without it each
        /// reload would append a second copy of every row.
        /// </summary>
        private void LoadFilmshares()
        {
            lvFilmshares.Items.Clear();
            foreach (cFilmshare filmshare in JukeBoxXMLRoutines.GetFilmshares())
            {
                // The id is kept in the row's Tag, so Delete knows which share to remove.
                ListViewItem newItem = new ListViewItem(filmshare.FilesharePath);
                // The order of the sub-items must follow the column headers: the path first, then
                // the Mede8er path.
                newItem.SubItems.Add(filmshare.FileshareMede8erPath);
                newItem.Tag = filmshare.FileshareID;
                lvFilmshares.Items.Add(newItem);
            }
        }

        private void cmdMede8erConfig_Click(object sender, EventArgs e)
        {
            Mede8erConfig mede8erConfig = new Mede8erConfig();
            // ShowDialog blocks until the dialog is closed, so PressedUse is read only after the
            // user has finished with it.
            mede8erConfig.ShowDialog();

            // Cancel or closing the window leaves the typed path as it was.
            if (mede8erConfig.PressedUse)
            {
                txtMede8erPath.Text = mede8erConfig.Mede8erPath;
            }
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            // Trim makes input of only spaces count as empty; the same trimmed text is what gets
            // stored.
            if (txtFilesharePath.Text.Trim().Length < 1)
            {
                MessageBox.Show("You must enter a location for your movies");
                return;
            }

            if (txtMede8erPath.Text.Trim().Length < 1)
            {
                MessageBox.Show("You must enter the path the Mede8er uses for your movies");
                return;
            }

            cFilmshare filmshare = new cFilmshare();
            filmshare.FilesharePath = txtFilesharePath.Text.Trim();
            filmshare.FileshareMede8erPath = txtMede8erPath.Text.Trim();
            // AddFilmshare gives the object a new GUID id before saving. Nothing checks for
            // duplicates, so adding the same path twice gives two rows.
            JukeBoxXMLRoutines.AddFilmshare(filmshare);

            txtFilesharePath.Text = "";
            txtMede8erPath.Text = "";
            LoadFilmshares();
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            if (lvFilmshares.SelectedItems.Count > 0)
            {
                // MultiSelect is false, so index 0 is the only selection. If no stored entry has
                // that id, nothing is removed.
                JukeBoxXMLRoutines.DeleteFilmshare((string)lvFilmshares.SelectedItems[0].Tag);
                LoadFilmshares();
            }
            else
            {
                MessageBox.Show("You need to select a movie location from the list to use this feature");
            }
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
