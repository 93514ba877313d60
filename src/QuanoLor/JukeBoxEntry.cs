/*
 * A dialog for the stored jukebox locations, built the same way as the film share list. Add builds
 * an entry from the path box, the day count and the two check boxes. Delete removes the entry
 * whose id is in the selected row's Tag. After every change the list is reloaded from the settings
 * file.
 */
using System;
using System.Windows.Forms;

namespace QuanoLor
{
    public partial class JukeBoxEntry : Form
    {
        public JukeBoxEntry()
        {
            InitializeComponent();
        }

        private void JukeBoxEntry_Load(object sender, EventArgs e)
        {
            LoadJukeBoxEntries();
        }

        private void LoadJukeBoxEntries()
        {
            lvJukebox.Items.Clear();
            foreach (cJukeboxLocation jukebox in JukeBoxXMLRoutines.GetJukeBoxEntries())
            {
                // The id is kept in the row's Tag, so Delete knows which entry to remove.
                ListViewItem newItem = new ListViewItem(jukebox.JukeboxPath);
                // CriteriaDays is kept as a string, so it is shown as stored.
                newItem.SubItems.Add(jukebox.CriteriaDays);
                // bool.ToString shows "True" or "False" in the Manual and Jukebox+ columns.
                newItem.SubItems.Add(jukebox.ManualJukebox.ToString());
                newItem.SubItems.Add(jukebox.JukeboxPlus.ToString());
                newItem.Tag = jukebox.JukeboxID;
                lvJukebox.Items.Add(newItem);
            }
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            if (txtJukeboxPath.Text.Trim().Length < 1)
            {
                MessageBox.Show("You must enter a location for your jukebox");
                return;
            }

            cJukeboxLocation jukebox = new cJukeboxLocation();
            jukebox.JukeboxPath = txtJukeboxPath.Text.Trim();
            // "0" takes every film; a larger number only films younger than that many days.
            jukebox.CriteriaDays = Convert.ToInt16(numDays.Value).ToString();
            jukebox.ManualJukebox = chkManual.Checked;
            jukebox.JukeboxPlus = chkJukeboxPlus.Checked;
            JukeBoxXMLRoutines.AddJukeBoxEntry(jukebox);

            // Only the path box is cleared; the days and the check boxes keep their values for the
            // next entry.
            txtJukeboxPath.Text = "";
            LoadJukeBoxEntries();
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            // Only the entry goes; the jukebox folder and its films stay on disk.
            if (lvJukebox.SelectedItems.Count > 0)
            {
                // MultiSelect is false, so index 0 is the only selection; the Tag holds the id
                // string set in LoadJukeBoxEntries.
                JukeBoxXMLRoutines.DeleteJukeBoxEntry((string)lvJukebox.SelectedItems[0].Tag);
                LoadJukeBoxEntries();
            }
            else
            {
                MessageBox.Show("You need to select a jukebox from the list to use this feature");
            }
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
