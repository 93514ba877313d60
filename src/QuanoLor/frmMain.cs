/*
 * Runs jukebox creation and upkeep from a Windows Forms window. Settings are read and written
 * through JukeBoxXMLRoutines, folder scans and file work go to cJukeboxUtilities, and database
 * rows go through cDatabaseRoutines. StartProcessing walks every movie share, collects movie XML
 * files from folders holding about.jpg, hands them to each non-manual jukebox, and then deletes
 * films older than the day limit from limited jukeboxes. RegenerateMede8erDb instead rebuilds each
 * jukebox database from the jukebox folders themselves. The orphan scan fills lvOutput, and the
 * delete button reads its target back from that list's zero-width columns. Launching with "-auto"
 * runs one pass once the form is shown, then closes it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Linq;
using System.IO;

namespace QuanoLor
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Set only by the constructor; frmMain_Shown reads it to decide whether to run unattended.
        /// </summary>
        bool _AutoMode = false;
        int SN = 0;

        /// <summary>
        /// Args are the command-line arguments. The match is exact and case-sensitive, so "-Auto"
        /// or "/auto" leaves the form interactive.
        /// </summary>
        public frmMain(string[] args)
        {
            InitializeComponent();

            foreach (string argument in args)
            {
                if (argument == "-auto")
                {
                    _AutoMode = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Modal, so the jukebox list is not reread here until the dialog closes; later actions
        /// pick up the edits through JukeBoxXMLRoutines.
        /// </summary>
        private void cmdJukeBox_Click(object sender, EventArgs e)
        {
            JukeBoxEntry jEntry = new JukeBoxEntry();
            jEntry.ShowDialog();
        }

        private void cmdFilmshares_Click(object sender, EventArgs e)
        {
            FilmShareEntry jEntry = new FilmShareEntry();
            jEntry.ShowDialog();
        }

        /// <summary>
        /// Hiding the delete button first matters: after a run, lvOutput holds only plain paths
        /// with no jukebox columns, which cmdDeleteMovie_Click would index into.
        /// </summary>
        private void cmdProcess_Click(object sender, EventArgs e)
        {
            //clear out error button
            cmdDeleteMovie.Visible = false;

            // The genre name is checked here from the stored setting, not the text box, so it
            // reflects what txtUnwatchedGenre_Leave last saved (already trimmed).
            if (JukeBoxXMLRoutines.GetAddUnWatchedGenre())
            {
                string unwatchedGenre = JukeBoxXMLRoutines.GetUnwatchedGenre();
                if (unwatchedGenre.Length < 1)
                {
                    MessageBox.Show("You must enter a name for the unwatched genre");
                    return;
                }
            }

            if (StartProcessing())
            {
                MessageBox.Show("Your jukbox has been created/updated. Make sure you add it to your favourites on the Mede8er");
            }
        }

        /// <summary>
        /// Returns false only when no jukebox or no share is configured, after telling the user;
        /// otherwise runs the full pass and returns true. The work happens in three phases in a
        /// fixed order: add films from every share to every automatic jukebox, record the scan
        /// time, then delete over-age films from every jukebox with a day limit.
        /// </summary>
        private bool StartProcessing()
        {
            //collect relevant xml data to process from xml.
            List<cJukeboxLocation> jukebox = JukeBoxXMLRoutines.GetJukeBoxEntries();

            if (jukebox.Count == 0)
            {
                MessageBox.Show("You need to define a location for your jukebox");
                return false;
            }

            List<cFilmshare> filmShares = JukeBoxXMLRoutines.GetFilmshares();

            if (filmShares.Count == 0)
            {
                MessageBox.Show("You need to setup at least 1 movie location");
                return false;
            }

            // The cursor is reset only at the end of this method, so any early exit added after
            // this point must restore it too.
            this.Cursor = Cursors.WaitCursor;
            lvOutput.Items.Clear();
            // Captured before any share is scanned and saved afterwards as the last scan date, so
            // a file changed while the pass is running still has a time after the saved date.
            DateTime dtScan = System.DateTime.Now;

            //process each filmshare, and scan it for movie xml files
            Stack<string> directories;
            List<cFilmXML> FilFilteredXMLFiles, FilXMLFiles;
            // setNewMovie needs all three: the new-genre option on, a stored day count above zero,
            // and a genre name of at least two characters. For example, a name of "N" (length 1)
            // leaves it false.
            bool setNewMovie = false;
            string newGenre = "";

            if (JukeBoxXMLRoutines.GetAddNewMovieGenre())
            {
                if (JukeBoxXMLRoutines.GetNewFilmDays() > 0)
                {
                    newGenre = JukeBoxXMLRoutines.GetNewGenre();
                    if (newGenre.Length > 1)
                    {
                        setNewMovie = true;
                    }
                }
            }
            
            foreach (cFilmshare movieShare in filmShares)
            {
                // Each directory returned is one film folder, found by the presence of about.jpg
                // under the share path.
                directories = cJukeboxUtilities.GetDirectories(movieShare.FilesharePath, "about.jpg");
                // The "New and Modified" radio state is passed straight through, so the choice
                // made in the UI decides which XML files come back.
                FilXMLFiles = cJukeboxUtilities.GetXMLFiles(directories, rbModifiedOnly.Checked);

                //process each jukebox
                foreach (cJukeboxLocation jukeboxLoc in jukebox)
                {
                    //if a manual jukebox, don't process it
                    if (jukeboxLoc.ManualJukebox == true)
                    {
                        // Manual jukeboxes are filled through frmManualJukebox, not here. They are
                        // still visited by the cleanup loop below.
                        continue;
                    }


                    //if we are just finding all movies, add them
                    if (jukeboxLoc.CriteriaDays.StartsWith("0"))
                    {
                        // A CriteriaDays value starting with "0" means no age limit, so every
                        // collected file goes in.
                        AddMoviesToJukeBox(FilXMLFiles, jukeboxLoc, movieShare);

                        //flag them as new if set else add in the jpg if required
                        if (setNewMovie == true)
                        {
                            // Uses the live numDays control value, not GetNewFilmDays, though
                            // setNewMovie was decided from the stored value. This runs once per
                            // share for the same jukebox path.
                            cJukeboxUtilities.RefreshNewMovieStatus(jukeboxLoc.JukeboxPath, Convert.ToInt16(numDays.Value));
                        }
                    }
                    else
                    {
                        //only add movies newer than movies in the filter date to this jukebox
                        FilFilteredXMLFiles = cJukeboxUtilities.GetFilteredXMLFiles(FilXMLFiles, Convert.ToInt16(jukeboxLoc.CriteriaDays));
                        // CriteriaDays is a string. Convert.ToInt16 throws FormatException on
                        // non-numeric text and OverflowException above 32767. For example, "30"
                        // gives 30 and keeps only files that GetFilteredXMLFiles accepts for 30
                        // days.
                        AddMoviesToJukeBox(FilFilteredXMLFiles, jukeboxLoc, movieShare);
                    }
                }//end for each jukebox
            } //end of for each movieshare

            //save the last scan date
            JukeBoxXMLRoutines.AddLastScannedDate(dtScan);

            //now look at each jukebox, if it's filtered, need to strip out any files that are over X days old
            int iDays;
            // Loops over every jukebox, manual ones included, so a manual jukebox with a day limit
            // is also pruned.
            foreach (cJukeboxLocation jukeboxLoc in jukebox)
            {
                // Parsed again from the string; "0" gives 0, which skips cleanup.
                iDays = Convert.ToInt16(jukeboxLoc.CriteriaDays);

                //no days selected, do nothing
                if (iDays > 0)
                {
                    CleanNewMoviesJukebox(jukeboxLoc.JukeboxPath, iDays, jukeboxLoc.JukeboxPlus);
                }
            }

            //finally reset the cursor to normal.
            this.Cursor = Cursors.Default;
            return true;
        }

        /// <summary>
        /// Deletes whole film folders from a jukebox whose about.jpg creation time is more than
        /// Days whole days old. JukeboxPlus is passed through so DeleteMovie can handle that
        /// layout.
        /// </summary>
        private void CleanNewMoviesJukebox(string JukeboxPath, int Days, bool JukeboxPlus)
        {
            Stack<string> directories;
            DateTime dtNow = System.DateTime.Now;
            directories = cJukeboxUtilities.GetDirectories(JukeboxPath, "about.jpg");
            DateTime dtFilmCreated;
            string path;

            foreach (string fileDirectory in directories)
            {
                //get the creation date of the film
                dtFilmCreated = System.IO.File.GetCreationTime(System.IO.Path.Combine(fileDirectory, "about.jpg"));

                // The test is a strict "greater than" on whole days. With Days = 30, a film aged
                // 30 days 20 hours gives 30 and is kept, while one aged 31 days is deleted.
                if ((dtNow - dtFilmCreated).Days > Days)
                {
                    //film is as old as the jukebox, delete it, and move on, no need to process this folder any further
                    path = new System.IO.FileInfo(System.IO.Path.Combine(fileDirectory, "about.jpg")).DirectoryName;
                    cJukeboxUtilities.DeleteMovie(path, JukeboxPath, JukeboxPlus);
                    continue;
                }
            }
        }


        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Setting Checked fires the CheckedChanged handlers when the value differs from the
        /// designer default (false). So loading a true flag also enables the paired text box and
        /// writes the same flag back to settings.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            chkSetUnwatchedGenre.Checked = JukeBoxXMLRoutines.GetAddUnWatchedGenre();
            txtUnwatchedGenre.Text = JukeBoxXMLRoutines.GetUnwatchedGenre();
            chkNewGenre.Checked = JukeBoxXMLRoutines.GetAddNewMovieGenre();
            txtNewGenre.Text = JukeBoxXMLRoutines.GetNewGenre();
            // NumericUpDown throws ArgumentOutOfRangeException for values outside 0 to 180, so a
            // stored day count above 180 fails the load.
            numDays.Value = JukeBoxXMLRoutines.GetNewFilmDays();
            chkNewFilmGraphic.Checked = JukeBoxXMLRoutines.GetNewJPG();
            // Explicit because when the stored flag is false, chkNewGenre_CheckedChanged never
            // fires. Without these lines numDays and chkNewFilmGraphic would stay enabled from the
            // designer.
            txtNewGenre.Enabled = chkNewGenre.Checked;
            numDays.Enabled = chkNewGenre.Checked;
            chkNewFilmGraphic.Enabled = chkNewGenre.Checked;
            chkThumbgen.Checked = JukeBoxXMLRoutines.GetThumbgen();
            chkCopyWatchedFile.Checked = JukeBoxXMLRoutines.GetCopyWatchedFlag();
            chkPlot.Checked = JukeBoxXMLRoutines.GetValidatePlot();
            chkDirector.Checked = JukeBoxXMLRoutines.GetValidateDirector();
        }

        /// <summary>
        /// Runs from Shown rather than Load so the window exists before the long, blocking pass.
        /// DoEvents lets it paint first. StartProcessing's result is ignored and the form closes
        /// either way, though its message boxes still wait for a click.
        /// </summary>
        private void frmMain_Shown(object sender, EventArgs e)
        {
            if (_AutoMode == true)
            {
                Application.DoEvents();
                StartProcessing();
                this.Close();
            }
        }
        
        private void button1_Click_4(object sender, EventArgs e)
        {
            
        }

        private void button1_Click_5(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Checks the same preconditions as cmdProcess_Click, plus the new-movie genre. Here a
        /// one-character genre name passes the check, but RegenerateMede8erDb then applies the new
        /// genre only when the name has at least two characters.
        /// </summary>
        private void cmdRegenDB_Click(object sender, EventArgs e)
        {
            //check the unwatched genre is satisfied
            List<cJukeboxLocation> jukebox = JukeBoxXMLRoutines.GetJukeBoxEntries();

            if (jukebox.Count == 0)
            {
                MessageBox.Show("You need to define a location for your jukebox");
                return;
            }

            if (JukeBoxXMLRoutines.GetAddUnWatchedGenre())
            {
                string unwatchedGenre = JukeBoxXMLRoutines.GetUnwatchedGenre();
                if (unwatchedGenre.Length < 1)
                {
                    MessageBox.Show("You must enter a name for the unwatched genre");
                    return;
                }
            }

            if (JukeBoxXMLRoutines.GetAddNewMovieGenre())
            {
                string newmovieGenre = JukeBoxXMLRoutines.GetNewGenre();
                if (newmovieGenre.Length < 1)
                {
                    MessageBox.Show("You must enter a name for the new movie genre");
                    return;
                }
                // Checks the on-screen day count, not the stored one, because RegenerateMede8erDb
                // also reads numDays directly.
                if (numDays.Value == 0)
                {
                    MessageBox.Show("You must enter a postive number in the days field to use the new movie genre");
                    return;
                }
            }

            this.Cursor = Cursors.WaitCursor;           
            RegenerateMede8erDb();     
            this.Cursor = Cursors.Default; 

            MessageBox.Show("The Mede8er.db file has been regenerated");
        }

        /// <summary>
        /// Rebuilds each jukebox's database from that jukebox's own folders, not from the shares.
        /// Every row is deleted first, then each film is regenerated with the current genre
        /// settings and inserted again.
        /// </summary>
        private void RegenerateMede8erDb()
        {           
            //collect relevant xml data to process from xml.
            List<cJukeboxLocation> jukebox = JukeBoxXMLRoutines.GetJukeBoxEntries();

            //reset unwatched genre
            Stack<string> directories;
            List<cFilmXML> FilXMLFiles;
            bool setUnwatchedGenre = false;
            bool setNewMovie = false;
            string unwatchedGenre = "";
            int newFilmDays = 0;
            string newMovieGenre = "";
            DateTime dtNow = System.DateTime.Now;

            if (JukeBoxXMLRoutines.GetAddNewMovieGenre())
            {
                if (numDays.Value > 0)
                {
                    // Convert.ToInt16 on the decimal control value; the 180 maximum keeps it well
                    // inside range.
                    newFilmDays = Convert.ToInt16(numDays.Value);
                    newMovieGenre = JukeBoxXMLRoutines.GetNewGenre();
                    if (newMovieGenre.Length > 1)
                    {
                        setNewMovie = true;
                    }
                }
            }

            if (JukeBoxXMLRoutines.GetAddUnWatchedGenre())
            {
                unwatchedGenre = JukeBoxXMLRoutines.GetUnwatchedGenre();
                // As with the new genre, a one-character unwatched name leaves setUnwatchedGenre
                // false.
                if (unwatchedGenre.Length > 1)
                {
                    setUnwatchedGenre = true;
                }
            }

            foreach (cJukeboxLocation jukeboxLoc in jukebox)
            {
                directories = cJukeboxUtilities.GetDirectories(jukeboxLoc.JukeboxPath, "about.jpg");
                // False here, where StartProcessing passes the radio button state, so the XML of
                // every film folder in the jukebox is considered.
                FilXMLFiles = cJukeboxUtilities.GetXMLFiles(directories, false);

                //Clear the db.
                cDatabaseRoutines.DeleteAllMoviesFromDb(jukeboxLoc.JukeboxPath); 

                //go through each movie and update it as required
                string path;
                DateTime dtFilmCreated ; 

                foreach (cFilmXML film in FilXMLFiles)
                {
                    if (setUnwatchedGenre == true)
                    {
                        if (film.Watched == false)
                        {
                            // Only films not yet watched get the genre. Watched films are inserted
                            // unchanged unless the new-film rule below applies.
                            cJukeboxUtilities.FlagAsUnwatched(film, unwatchedGenre, new System.IO.FileInfo(film.XMLPathAndName).DirectoryName);
                        }
                    }

                    if (setNewMovie == true)
                    {
                        //get the path to the folder
                        path = new System.IO.FileInfo(film.XMLPathAndName).Directory.FullName;
                        //get the creation date of the film
                        dtFilmCreated = System.IO.File.GetCreationTime(System.IO.Path.Combine(path, "about.jpg"));

                        // This uses a strict "less than" on whole days. With newFilmDays =
                        // 14, a film aged 13 days 23 hours gives 13 and is flagged new, while one
                        // aged exactly 14 days counts as old.
                        if ((dtNow - dtFilmCreated).Days < newFilmDays)
                        {
                            //film is new, add it to the genre and add jpg
                            cJukeboxUtilities.FlagAsNewFilm(film, newMovieGenre);
                        }
                        else
                        {
                            //film is old, remove nfj from it
                            if (JukeBoxXMLRoutines.GetNewJPG() == true)
                            {
                                // Only old films are restored, and only when the folder.jpg option
                                // is on. New films go through FlagAsNewFilm.
                                cJukeboxUtilities.RestoreFolderJPG(path);
                            }
                        }
                    }

                    //everything has been correctly setup, so put it in the database
                    cDatabaseRoutines.InsertFileToDB(film, jukeboxLoc.JukeboxPath, jukeboxLoc.JukeboxPlus);
                }
            }//end for each jukeboxLoc
        }

        /// <summary>
        /// Finds jukebox film folders whose folder name matches no film folder name in any share.
        /// Matching uses the last path segment only, with ordinal case-sensitive string equality,
        /// so a jukebox folder is kept if any share has a folder of the same name anywhere.
        /// </summary>
        private void cmdOrphanedFilms_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            //1. load up list of all .about.jpg in  Films
            List<cFilmshare> filmShares = JukeBoxXMLRoutines.GetFilmshares();
            List<cJukeboxLocation> jukeboxes = JukeBoxXMLRoutines.GetJukeBoxEntries();
            Stack<string> shareFiles = new Stack<string>();
            Stack<string> directories;

            foreach (cFilmshare movieShare in filmShares)
            {
                directories = cJukeboxUtilities.GetDirectories(movieShare.FilesharePath, "about.jpg");
                foreach (string fileDirectory in directories)
                {
                    string filmDirName = new System.IO.FileInfo(System.IO.Path.Combine(fileDirectory, "about.jpg")).Directory.Name;
                    // Stack.Contains below is a linear search, so the scan costs shares × jukebox
                    // folders comparisons.
                    shareFiles.Push(filmDirName);
                }
            }

            //2. load up list of all about.jpg files in Jukebox
            List<cOrphanedFilm> orphaned = new List<cOrphanedFilm>();

            foreach (cJukeboxLocation jukebox in jukeboxes)
            {
                Stack<string> jukeFiles = cJukeboxUtilities.GetDirectories(jukebox.JukeboxPath, "about.jpg");
                foreach (string fileDirectory in jukeFiles)
                {
                    string filmDirName = new System.IO.FileInfo(System.IO.Path.Combine(fileDirectory, "about.jpg")).Directory.Name;
                    //see if Jukebox File exists in Shares
                    if (!shareFiles.Contains(filmDirName))
                    {
                        cOrphanedFilm missingFilm = new cOrphanedFilm();
                        missingFilm.FilmDirectoryName = filmDirName;
                        missingFilm.JukeboxPath = jukebox.JukeboxPath;
                        missingFilm.JukeboxPlus = jukebox.JukeboxPlus;                        
                        orphaned.Add(missingFilm);
                                              
                    }
                }
            }

            lvOutput.Items.Clear();
            foreach (cOrphanedFilm orphan in orphaned)
            {
                // Column layout that cmdDeleteMovie_Click depends on: 0 is the folder name, 1 the
                // jukebox path, and 2 JukeboxPlus as "True" or "False".
                ListViewItem newItem = new ListViewItem(orphan.FilmDirectoryName);
                newItem.SubItems.Add(orphan.JukeboxPath);
                newItem.SubItems.Add(orphan.JukeboxPlus.ToString());
                lvOutput.Items.Add(newItem);
            }

            //turn the delete button on, if necessary
            if (lvOutput.Items.Count > 0)
            {
                // Becomes visible only after this scan, so the delete handler sees rows with all
                // three columns.
                cmdDeleteMovie.Visible = true;
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Rebuilds the film folder path from the selected row. For example, jukebox "D:\Juke" and
        /// folder "Alien" give "D:\Juke\data\Alien" for a JukeboxPlus jukebox and "D:\Juke\Alien"
        /// otherwise.
        /// </summary>
        private void cmdDeleteMovie_Click(object sender, EventArgs e)
        {
            if (lvOutput.SelectedItems.Count > 0)
            {
                string path = "";
                string jukeboxPath = lvOutput.SelectedItems[0].SubItems[1].Text;
                // Convert.ToBoolean accepts the "True"/"False" text that bool.ToString wrote in
                // the orphan scan.
                bool jukeboxPlus = Convert.ToBoolean(lvOutput.SelectedItems[0].SubItems[2].Text);

                if (jukeboxPlus == true)
                {
                    path = lvOutput.SelectedItems[0].SubItems[1].Text + "\\data\\" + lvOutput.SelectedItems[0].SubItems[0].Text;
                }
                else
                {
                    path = lvOutput.SelectedItems[0].SubItems[1].Text + "\\" + lvOutput.SelectedItems[0].SubItems[0].Text;
                }

                cJukeboxUtilities.DeleteMovie(path, jukeboxPath, jukeboxPlus);
                // The row is removed after DeleteMovie returns, so if the delete throws, the row
                // stays in the list.
                lvOutput.Items.Remove(lvOutput.SelectedItems[0]);
            }
            else
            {
                MessageBox.Show("You need to select a movie from the list to use this feature");
            }
        }

        private void cmdManual_Click(object sender, EventArgs e)
        {
            frmManualJukebox manualJukebox = new frmManualJukebox();
            manualJukebox.ShowDialog();

        }

        private void chkThumbgen_CheckedChanged(object sender, EventArgs e)
        {
            JukeBoxXMLRoutines.SetThumbgen(chkThumbgen.Checked);
        }

        private void lvOutput_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
    
        }

        /// <summary>
        /// Handler of a hidden test button that composes a 160×224 folder image from three files in
        /// a fixed folder and writes new_folder.jpg there. Each load failure disposes the images
        /// already loaded, shows the error and returns.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            bool bluray = false;
            int iFolderWidth = 0;
            int iFolderHeight = 0;
    
            //load up the graphics

            //nfj
            Image nfj;
            try
            {
                nfj = Image.FromFile(@"C:\graphic\new.png");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            Image bluray_background;
            //bluray folder bg
            try
            {
                bluray_background = Image.FromFile(@"C:\graphic\BluRayBackground.png");
            }
            catch (Exception ex)
            {
                nfj.Dispose();
                MessageBox.Show(ex.Message);
                return;
            }


            //dvd folder
            Image folderJPG;
            try
            {
                folderJPG = Image.FromFile(@"c:\graphic\folder.jpg");
                // A folder image exactly 181 pixels high selects the first layout below; any other
                // height takes the second.
                if (folderJPG.Height == 181) { bluray = true; }
                iFolderWidth = 160;
                iFolderHeight = 224;
            }
            catch (Exception ex)
            {
                nfj.Dispose();
                bluray_background.Dispose();
                MessageBox.Show(ex.Message);
                return;
            }


            if (bluray == true)
            {
                // The using blocks dispose the loaded images when drawing ends.
                using (nfj)
                using (folderJPG)
                using (Image image = bluray_background)
                using (Bitmap bitmap = new Bitmap(iFolderWidth, iFolderHeight))
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    // First layout: the background is stretched to the full 160×224. The folder
                    // image is drawn at its own size 22 pixels down, then the overlay at the
                    // top-left.
                    graphics.DrawImage(bluray_background, new Rectangle(0, 0, iFolderWidth, iFolderHeight),
                                        new Rectangle(0, 0, bluray_background.Width, bluray_background.Height),
                                        GraphicsUnit.Pixel);
                    graphics.DrawImage(folderJPG, 0, 22);
                    graphics.DrawImage(nfj, 0, 0);
                    graphics.Save();
                    try
                    {
                        bitmap.Save(@"c:\graphic\new_folder.jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
                        MessageBox.Show("finished bluray");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }

                }
            }
            else
            {
                using (nfj)
                using (bluray_background)
                using (Image image = folderJPG)
                using (Bitmap bitmap = new Bitmap(iFolderWidth, iFolderHeight))
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    // Second layout: the folder image itself is stretched to 160×224, and the
                    // overlay is drawn at the top-left.
                    graphics.DrawImage(folderJPG, new Rectangle(0, 0, iFolderWidth, iFolderHeight),
                                        new Rectangle(0, 0, folderJPG.Width, folderJPG.Height),
                                        GraphicsUnit.Pixel);
                    graphics.DrawImage(nfj, 0, 0);
                    graphics.Save();
                    try
                    {
                        bitmap.Save(@"c:\graphic\new_folder.jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
                        MessageBox.Show("finished");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Enables the name box along with the flag and saves the flag at once. The name itself is
        /// saved only when the box loses focus.
        /// </summary>
        private void chkSetUnwatchedGenre_CheckedChanged(object sender, EventArgs e)
        {
            txtUnwatchedGenre.Enabled = chkSetUnwatchedGenre.Checked;
            JukeBoxXMLRoutines.SetUnwatchedFlag(chkSetUnwatchedGenre.Checked);
        }

        private void txtUnwatchedGenre_Leave(object sender, EventArgs e)
        {
            // Trimmed before saving, so a name of only spaces is stored as empty and fails the
            // checks in cmdProcess_Click and cmdRegenDB_Click.
            JukeBoxXMLRoutines.SetUnwatchedGenre(txtUnwatchedGenre.Text.Trim());
        }

        private void button3_Click(object sender, EventArgs e)
        {

        }

        private void chkCopyWatchedFile_CheckedChanged(object sender, EventArgs e)
        {
            JukeBoxXMLRoutines.SetCopyWatchedFlag(chkCopyWatchedFile.Checked);
        }

        private void lvOutput_SelectedIndexChanged_1(object sender, EventArgs e)
        {

        }

        private void chkPlot_CheckedChanged(object sender, EventArgs e)
        {
            JukeBoxXMLRoutines.SetValidatePlot(chkPlot.Checked);
        }

        private void chkDirector_CheckedChanged(object sender, EventArgs e)
        {
            JukeBoxXMLRoutines.SetValidateDirector(chkDirector.Checked);
        }

        private void button4_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Unchecking resets the genre text, the folder.jpg option and the day count both on screen
        /// and in settings. Clearing chkNewFilmGraphic also fires its own handler, which saves
        /// false again.
        /// </summary>
        private void chkNewGenre_CheckedChanged(object sender, EventArgs e)
        {
            txtNewGenre.Enabled = chkNewGenre.Checked;
            numDays.Enabled = chkNewGenre.Checked;
            chkNewFilmGraphic.Enabled = chkNewGenre.Checked;
            if (!chkNewGenre.Checked)
            {
                txtNewGenre.Text = "";
                chkNewFilmGraphic.Checked = false;
                numDays.Value = 0;
                JukeBoxXMLRoutines.SetNewFilmDays(0);
                JukeBoxXMLRoutines.SetNewJPG(false);
                JukeBoxXMLRoutines.SetNewGenre("");
            }

            JukeBoxXMLRoutines.SetNewGenreFlag(chkNewGenre.Checked);
        }

        private void txtUnwatchedGenre_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtNewGenre_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Like the unwatched name, the new genre is saved trimmed and only on Leave.
        /// </summary>
        private void txtNewGenre_Leave(object sender, EventArgs e)
        {
            JukeBoxXMLRoutines.SetNewGenre(txtNewGenre.Text.Trim());
        }

        private void numDays_Leave(object sender, EventArgs e)
        {
            // Saved on Leave rather than ValueChanged, so a value changed with the arrows counts
            // only once focus moves away. StartProcessing reads this stored value to decide
            // setNewMovie.
            JukeBoxXMLRoutines.SetNewFilmDays(Convert.ToInt16(numDays.Value));
        }

        private void numDays_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Public helper used by StartProcessing for one share and one jukebox. Each path is
        /// inserted at index 0, so the most recent film appears at the top of lvOutput.
        /// </summary>
        public void AddMoviesToJukeBox(List<cFilmXML> XMLFiles, cJukeboxLocation jukebox, cFilmshare movieShare)
        {
            foreach (cFilmXML xmlFile in XMLFiles)
            {
                lvOutput.Items.Insert(0, xmlFile.XMLPathAndName);
                // Keeps the window repainting during a long run. It also lets queued messages,
                // including button clicks, be handled between films.
                Application.DoEvents();

                cJukeboxUtilities.AddFilmToJukeBox(xmlFile, jukebox, movieShare);
            }
        }

        private void chkNewFilmGraphic_CheckedChanged(object sender, EventArgs e)
        {
            JukeBoxXMLRoutines.SetNewJPG(chkNewFilmGraphic.Checked);
        }
    }
}
