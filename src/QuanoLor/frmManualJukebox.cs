/*
 * Lets the user pick one manual jukebox and any number of films from every film share, then copies
 * those films into that jukebox. The Load handler fills the combo with the manual jukebox entries
 * and the list with the films found under each share. Each row keeps its cFilmXML in Tag, so
 * cmdAdd_Click needs no second scan and reads the chosen films straight back from the rows. It
 * passes each film to cJukeboxUtilities.AddFilmToJukeBox with the selected jukebox and the film's
 * own Filmshare.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuanoLor
{
    public partial class frmManualJukebox : Form
    {
        public frmManualJukebox()
        {
            InitializeComponent();
        }

        private void frmManualJukebox_Load(object sender, EventArgs e)
        {
            // Only manual jukeboxes are offered: Create Jukebox skips them, so this is how they
            // get films.
            foreach (cJukeboxLocation jukebox in JukeBoxXMLRoutines.GetJukeBoxEntries())
            {
                if (jukebox.ManualJukebox == true)
                {
                    cboJukebox.Items.Add(jukebox);
                }
            }

            // With no manual jukebox the combo stays empty with nothing selected, and cmdAdd_Click
            // then stops at its null SelectedItem check.
            if (cboJukebox.Items.Count > 0)
            {
                cboJukebox.SelectedIndex = 0;
            }

            Stack<string> directories;
            foreach (cFilmshare movieShare in JukeBoxXMLRoutines.GetFilmshares())
            {
                directories = cJukeboxUtilities.GetDirectories(movieShare.FilesharePath, "about.jpg");
                // Passing false lists every film in the share rather than only those written since
                // the last recorded scan.
                foreach (cFilmXML film in cJukeboxUtilities.GetXMLFiles(directories, false, movieShare))
                {
                    // The film itself is kept in the row's Tag for cmdAdd_Click.
                    ListViewItem newItem = new ListViewItem(film.FilmDirectory);
                    newItem.SubItems.Add(movieShare.FilesharePath);
                    newItem.Tag = film;
                    lvFilms.Items.Add(newItem);
                }
            }
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            if (cboJukebox.SelectedItem == null)
            {
                MessageBox.Show("You need to define a manual jukebox to use this feature");
                return;
            }

            if (lvFilms.SelectedItems.Count == 0)
            {
                MessageBox.Show("You need to select a movie from the list to use this feature");
                return;
            }

            cJukeboxLocation jukebox = (cJukeboxLocation)cboJukebox.SelectedItem;

            this.Cursor = Cursors.WaitCursor;
            // Every selected row goes to the one jukebox chosen in the combo, one AddFilmToJukeBox
            // call per film.
            foreach (ListViewItem item in lvFilms.SelectedItems)
            {
                cFilmXML film = (cFilmXML)item.Tag;
                cJukeboxUtilities.AddFilmToJukeBox(film, jukebox, film.Filmshare);
            }
            this.Cursor = Cursors.Default;
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
