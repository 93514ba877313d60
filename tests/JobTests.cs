/*
 * Drives the main window and its entry forms the way a user would. Each test sets controls looked
 * up by name and calls their handlers by name through the Films helpers. It then checks the stored
 * settings, the files written into jukebox folders, and the rows read back from each jukebox's
 * database. Every test first calls Films.ResetSettings and then sets only what it needs.
 * TwoFilmsTwoJukeboxes builds the shared scene used by the unattended run, regenerate and orphaned
 * film tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace QuanoLor.Tests
{
    /// <summary>
    /// One test a job of the main window, reached as a user reaches it.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Names of the frmMain check boxes that must show ticked once each matching setting has
        /// been stored as on; a name with no matching control makes the lookup in Films.Control
        /// fail.
        /// </summary>
        private static readonly string[] OptionBoxes = { "chkSetUnwatchedGenre", "chkNewGenre", "chkNewFilmGraphic",
            "chkThumbgen", "chkCopyWatchedFile", "chkPlot", "chkDirector" };


        /// <summary>
        /// A share holding Alien (unwatched) and Brazil (watched), a plain and a Jukebox+ jukebox,
        /// and the unwatched genre on.
        /// </summary>
        private static string[] TwoFilmsTwoJukeboxes()
        {
            // The reset comes first, so the share and the two jukeboxes added below are the only
            // ones the run sees.
            Films.ResetSettings();
            // The share ends in a separator, as the filelink takes the path below it as it stands.
            string share = Films.NewFolder() + "/", plain = Films.NewFolder(), plus = Films.NewFolder();
            Films.MakeFilm(share, "Alien");
            Films.MakeFilm(share, "Brazil", watched: true);
            Films.AddShare(share);
            Films.AddJukebox(plain);
            Films.AddJukebox(plus, plus: true);
            JukeBoxXMLRoutines.SetUnwatchedFlag(true);
            JukeBoxXMLRoutines.SetUnwatchedGenre("Unwatched");
            JukeBoxXMLRoutines.SetCopyWatchedFlag(true);
            // Callers index the result by position: 0 is the share, 1 the plain jukebox, 2 the
            // Jukebox+ jukebox.
            return new[] { share, plain, plus };
        }

        [Fact]
        public void StartShowsTheStoredOptions()
        {
            Films.ResetSettings();
            JukeBoxXMLRoutines.SetUnwatchedFlag(true);
            JukeBoxXMLRoutines.SetUnwatchedGenre("Unwatched");
            JukeBoxXMLRoutines.SetNewGenreFlag(true);
            JukeBoxXMLRoutines.SetNewGenre("New");
            JukeBoxXMLRoutines.SetNewFilmDays(14);
            JukeBoxXMLRoutines.SetNewJPG(true);
            JukeBoxXMLRoutines.SetThumbgen(true);
            JukeBoxXMLRoutines.SetCopyWatchedFlag(true);
            JukeBoxXMLRoutines.SetValidatePlot(true);
            JukeBoxXMLRoutines.SetValidateDirector(true);

            // The form gets an empty argument array and is shown, which raises its Load event
            // before any control is read.
            using (frmMain form = new frmMain(new string[0]))
            {
                form.Show();
                foreach (string box in OptionBoxes)
                {
                    Assert.True(Films.Control<CheckBox>(form, box).Checked, box);
                }
                Assert.Equal("Unwatched", Films.Control<TextBox>(form, "txtUnwatchedGenre").Text);
                Assert.Equal("New", Films.Control<TextBox>(form, "txtNewGenre").Text);
                // Value is a decimal, so the expected 14 is compared as 14m.
                Assert.Equal(14, Films.Control<NumericUpDown>(form, "numDays").Value);
            }
        }

        [Fact]
        public void OptionsAreKeptInTheSettingsFile()
        {
            Films.ResetSettings();
            using (frmMain form = new frmMain(new string[0]))
            {
                form.Show();
                // Ticking a box alone is enough to store its setting, while the text and number
                // fields are stored only when their Leave handler runs, so each edit below is
                // followed by that call.
                Films.Control<CheckBox>(form, "chkPlot").Checked = true;
                Films.Control<CheckBox>(form, "chkNewGenre").Checked = true;
                Films.Control<TextBox>(form, "txtUnwatchedGenre").Text = " Unseen ";
                Films.Call(form, "txtUnwatchedGenre_Leave");
                Films.Control<TextBox>(form, "txtNewGenre").Text = "New";
                Films.Call(form, "txtNewGenre_Leave");
                Films.Control<NumericUpDown>(form, "numDays").Value = 20;
                Films.Call(form, "numDays_Leave");

                Assert.True(JukeBoxXMLRoutines.GetValidatePlot());
                Assert.True(JukeBoxXMLRoutines.GetAddNewMovieGenre());
                // The padded " Unseen " comes back as "Unseen", so the stored genre is trimmed.
                Assert.Equal("Unseen", JukeBoxXMLRoutines.GetUnwatchedGenre());
                Assert.Equal("New", JukeBoxXMLRoutines.GetNewGenre());
                Assert.Equal(20, JukeBoxXMLRoutines.GetNewFilmDays());

                // Unticking the new film genre clears what goes with it.
                Films.Control<CheckBox>(form, "chkNewGenre").Checked = false;
                // Clearing the box turns the stored "New" and 20 days into an empty genre and zero
                // days.
                Assert.False(JukeBoxXMLRoutines.GetAddNewMovieGenre());
                Assert.Equal("", JukeBoxXMLRoutines.GetNewGenre());
                Assert.Equal(0, JukeBoxXMLRoutines.GetNewFilmDays());
            }
        }

        [Fact]
        public void ExitClosesTheWindow()
        {
            Films.ResetSettings();
            // The form is deliberately not in a using block: the check is that cmdExit_Click
            // itself leaves it disposed, as closing a shown modeless form does.
            frmMain form = new frmMain(new string[0]);
            form.Show();
            Films.Call(form, "cmdExit_Click");
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void JukeBoxEntryAddsAndDeletesAJukebox()
        {
            Films.ResetSettings();
            using (JukeBoxEntry form = new JukeBoxEntry())
            {
                form.Show();
                Films.Control<TextBox>(form, "txtJukeboxPath").Text = "/media/jukebox";
                Films.Control<NumericUpDown>(form, "numDays").Value = 30;
                Films.Control<CheckBox>(form, "chkManual").Checked = true;
                Films.Control<CheckBox>(form, "chkJukeboxPlus").Checked = true;
                // The day count is entered as the number 30 and read back below as the string
                // "30".
                Films.Call(form, "cmdAdd_Click");

                // Single also proves the add wrote exactly one entry.
                cJukeboxLocation jukebox = JukeBoxXMLRoutines.GetJukeBoxEntries().Single();
                Assert.Equal("/media/jukebox", jukebox.JukeboxPath);
                Assert.Equal("30", jukebox.CriteriaDays);
                Assert.True(jukebox.ManualJukebox);
                Assert.True(jukebox.JukeboxPlus);

                // Delete works on the selected row, so row 0 is selected before the handler is
                // called.
                Films.Control<ListView>(form, "lvJukebox").Items[0].Selected = true;
                Films.Call(form, "cmdDelete_Click");
                Assert.Empty(JukeBoxXMLRoutines.GetJukeBoxEntries());
            }
        }

        [Fact]
        public void FilmShareEntryAddsAndDeletesAShare()
        {
            Films.ResetSettings();
            using (FilmShareEntry form = new FilmShareEntry())
            {
                form.Show();
                Films.Control<TextBox>(form, "txtFilesharePath").Text = "/media/films";
                Films.Control<TextBox>(form, "txtMede8erPath").Text = Films.Mede8erPath;
                Films.Call(form, "cmdAdd_Click");

                // Both paths typed into the form must come back unchanged from the one stored
                // share.
                cFilmshare filmshare = JukeBoxXMLRoutines.GetFilmshares().Single();
                Assert.Equal("/media/films", filmshare.FilesharePath);
                Assert.Equal(Films.Mede8erPath, filmshare.FileshareMede8erPath);

                Films.Control<ListView>(form, "lvFilmshares").Items[0].Selected = true;
                Films.Call(form, "cmdDelete_Click");
                Assert.Empty(JukeBoxXMLRoutines.GetFilmshares());
            }
        }

        [Fact]
        public void UnattendedRunCreatesBothJukeboxes()
        {
            string[] folders = TwoFilmsTwoJukeboxes();
            string plain = folders[1], plus = folders[2];

            // The plain jukebox holds film folders directly under its own folder, while the
            // Jukebox+ one holds them under data, as the paths and row keys below show.
            Films.RunUnattended();

            Assert.True(File.Exists(Path.Combine(plain, "Alien", "about.jpg")));
            Assert.True(File.Exists(Path.Combine(plus, "data", "Brazil", "folder.jpg")));
            XElement movie = XDocument.Load(Path.Combine(plus, "data", "Alien", "Alien.xml")).Root.Element("movie");
            Assert.Equal(Films.Mede8erPath + "/Alien", (string)movie.Element("filelink"));
            // Alien is unwatched, so the Unwatched genre is put in front of its Horror; Brazil is
            // watched and keeps plain Horror.
            Assert.Equal(new Dictionary<string, string> { { "Alien", "Unwatched/Horror" }, { "Brazil", "Horror" } }, Films.Rows(plain));
            Assert.Equal(new Dictionary<string, string> { { "//data/Alien", "Unwatched/Horror" }, { "//data/Brazil", "Horror" } }, Films.Rows(plus));
        }

        [Fact]
        public void RegenerateWritesTheRowsBack()
        {
            string[] folders = TwoFilmsTwoJukeboxes();
            string plus = folders[2];
            Films.RunUnattended();
            // Only the Jukebox+ database rows are deleted and its film folders stay, so the rows
            // checked afterwards can only have been written by RegenerateMede8erDb.
            cDatabaseRoutines.DeleteAllMoviesFromDb(plus);

            using (frmMain form = new frmMain(new string[0]))
            {
                // The form is never shown; the private method is called by name on a freshly built
                // form.
                Films.Call(form, "RegenerateMede8erDb");
            }

            Assert.Equal(new Dictionary<string, string> { { "//data/Alien", "Unwatched/Horror" }, { "//data/Brazil", "Horror" } }, Films.Rows(plus));
        }

        [Fact]
        public void ManualJukeboxAddsOnlyTheChosenFilm()
        {
            Films.ResetSettings();
            string share = Films.NewFolder(), manual = Films.NewFolder();
            Films.MakeFilm(share, "Alien");
            Films.MakeFilm(share, "Brazil");
            Films.AddShare(share);
            Films.AddJukebox(manual, manual: true);

            using (frmManualJukebox form = new frmManualJukebox())
            {
                form.Show();
                ListView lvFilms = Films.Control<ListView>(form, "lvFilms");
                // Only the Alien row is selected, so Brazil must not reach the jukebox.
                lvFilms.Items.Cast<ListViewItem>().Single(item => item.Text == "Alien").Selected = true;
                Films.Call(form, "cmdAdd_Click");
            }

            // A manual jukebox gets the plain layout: the film folder sits directly under the
            // jukebox folder, not under data.
            Assert.True(File.Exists(Path.Combine(manual, "Alien", "Alien.xml")));
            Assert.False(Directory.Exists(Path.Combine(manual, "Brazil")));
            Assert.Equal(new[] { "Alien" }, Films.Rows(manual).Keys);
        }

        [Fact]
        public void OrphanedMovieIsListedAndDeletedWithItsRow()
        {
            string[] folders = TwoFilmsTwoJukeboxes();
            string share = folders[0], plain = folders[1], plus = folders[2];
            Films.RunUnattended();
            // Removing Alien's source folder after the run leaves its copies in both jukeboxes
            // with no film behind them.
            Directory.Delete(Path.Combine(share, "Alien"), true);
            // A jukebox of films put there by hand, with no Mede8er.db yet.
            string manual = Films.NewFolder();
            Films.MakeFilm(manual, "Clue");
            Films.AddJukebox(manual, manual: true);

            using (frmMain form = new frmMain(new string[0]))
            {
                form.Show();
                Films.Call(form, "cmdOrphanedFilms_Click");
                ListView lvOutput = Films.Control<ListView>(form, "lvOutput");
                // Alien is listed once for each of the two jukeboxes that hold it, and Clue once,
                // as it has no source in any share.
                Assert.Equal(new[] { "Alien", "Alien", "Clue" }, lvOutput.Items.Cast<ListViewItem>().Select(item => item.Text));
                Assert.True(Films.Control<Button>(form, "cmdDeleteMovie").Visible);

                // The loop ends only because each cmdDeleteMovie_Click removes the selected row
                // from lvOutput; selecting row 0 every time deletes them all.
                while (lvOutput.Items.Count > 0)
                {
                    lvOutput.Items[0].Selected = true;
                    Films.Call(form, "cmdDeleteMovie_Click");
                }
            }

            Assert.False(Directory.Exists(Path.Combine(plain, "Alien")));
            Assert.False(Directory.Exists(Path.Combine(plus, "data", "Alien")));
            Assert.Equal(new[] { "Brazil" }, Films.Rows(plain).Keys);
            Assert.Equal(new[] { "//data/Brazil" }, Films.Rows(plus).Keys);
            // Deleting Clue from a jukebox that had no database removes its folder and does not
            // create a Mede8er.db there.
            Assert.False(Directory.Exists(Path.Combine(manual, "Clue")));
            Assert.False(File.Exists(Path.Combine(manual, "Mede8er.db")));
        }
    }
}
