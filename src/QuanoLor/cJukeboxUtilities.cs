/*
 * Scans film shares for folders that hold a film's XML description, builds cFilmXML records from
 * them, and publishes each film into a jukebox folder and its Mede8er.db database. GetDirectories
 * walks the tree and returns folders with at least one matching file; GetXMLFiles then keeps the
 * first valid XML in each folder, optionally skipping files older than the last scan date.
 * AddFilmToJukeBox copies the film's files, rewrites its filelink, tags its genres as unwatched or
 * new, inserts it in the database and then puts the original genres back. RefreshNewMovieStatus
 * and RestoreFolderJPG later remove the new tag and the cover badge. A Jukebox+ jukebox keeps film
 * folders under a "data" subfolder of the jukebox path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.Data.SQLite;
using System.Xml;

namespace QuanoLor
{
    static class cJukeboxUtilities
    {
        /// <summary>
        /// Iterative depth-first walk with an explicit stack, so deep trees cost no recursion. It
        /// returns every folder, the root included, that has at least one top-level file matching
        /// filespec (for example "*.xml"). Folders that raise access or not-found errors are logged
        /// to the console and skipped. In the returned stack, the last matching folder found comes
        /// out first.
        /// </summary>
        public static Stack<string> GetDirectories(string root, string filespec)
        {
            Stack<string> dirs = new Stack<string>(20);
            Stack<string> allDirs = new Stack<string>();


            // A missing root throws an ArgumentException with no message; a root that exists but
            // cannot be read yields an empty stack.
            if (!Directory.Exists(root))
            {
                throw new ArgumentException();
            }
            dirs.Push(root);

            while (dirs.Count > 0)
            {
                string currentDir = dirs.Pop();
                string[] subDirs;
                try
                {
                    subDirs = System.IO.Directory.GetDirectories(currentDir);
                }

                catch (UnauthorizedAccessException e)
                {
                    Console.WriteLine(e.Message);
                    // Continuing here means subDirs is never pushed, so the whole subtree below an
                    // unreadable folder is skipped.
                    continue;
                }

                catch (System.IO.DirectoryNotFoundException e)
                {
                    Console.WriteLine(e.Message);
                    continue;
                }


                FileInfo[] files = null;
                try
                {
                    DirectoryInfo dirinfo;

                    dirinfo = new DirectoryInfo(currentDir);

                    files = dirinfo.GetFiles(filespec, System.IO.SearchOption.TopDirectoryOnly);

                    // Only the first match matters: the folder is pushed once and the loop stops,
                    // so a folder holding ten XML files still appears once.
                    foreach (FileInfo file in files)
                    {
                        allDirs.Push(file.DirectoryName);
                        break;
                    }


                }
                // Handle errors that were encountered while reading
                // the contents of this directory.

                catch (UnauthorizedAccessException e)
                {
                    Console.WriteLine(e.Message);
                    // Skipping here also drops this folder's subdirectories, even though they were
                    // already listed.
                    continue;
                }
                catch (System.IO.DirectoryNotFoundException e)
                {
                    Console.WriteLine(e.Message);
                    continue;
                }

                // Push the subdirectories onto the stack for traversal.
                foreach (string str in subDirs)
                    dirs.Push(str);
            }

            return allDirs;
        }

        /// <summary>
        /// For each folder, keeps at most one XML file: the first that passes ValidateXML. Before
        /// validation it skips mymovies.xml and movie.xml and, when ModifiedOnly is set and a last
        /// scan date exists, any file written before that date. Each kept file becomes a cFilmXML
        /// with its path, its folder's creation time and the details read by GetFilmDetailsFromXML.
        /// </summary>
        public static List<cFilmXML> GetXMLFiles(Stack<String> MovieDirs, bool ModifiedOnly)
        {
            //From the result of a previous GetDirectories call, we can now search the directories for XML files
            bool FileFound;
            // Depends only on ModifiedOnly and LastRunDate, neither of which changes inside the
            // loop, so it has the same value for every folder.
            bool onlyModified = false;

            List<cFilmXML> xmlFiles = new List<cFilmXML>();

            // Read once before the loop. A null result means no previous scan is recorded, which
            // turns the date filter off even when ModifiedOnly is true.
            DateTime? LastRunDate = JukeBoxXMLRoutines.GetLastScannedDate();


            foreach (string movieDir in MovieDirs)
            {
                FileFound = false;   //Reset the flag
                // GetFiles guarantees no order, so which valid XML wins in a folder with several
                // depends on the order the file system returns them in.
                FileInfo[] files = new DirectoryInfo(movieDir).GetFiles("*.xml");





                //If we are only adding / updating new movies, prepare a last run date to filter against
                if (ModifiedOnly)
                {
                    if (LastRunDate != null)
                    {

                        //We only have a date if we have run this before, otherwise, treat as valid and scan!
                        onlyModified = true;


                    }
                }

                foreach (FileInfo file in files)
                {
                    // FileFound is set once a valid file has been added, and the loop then exits
                    // at the next file.
                    if (FileFound == true)
                    {

                        break;

                    }
                    else
                    {

                        if (onlyModified)
                        {
                            // onlyModified is only true when LastRunDate has a value, so this is a
                            // real comparison. For example, with a last run at 10:00, a file
                            // written at 09:59 is skipped and one written at exactly 10:00 is
                            // kept.
                            if (file.LastWriteTime < LastRunDate)
                            {
                                //File has not bee written since last run, don't add it to antthing now.
                                continue;
                                

                            }
                        }




                        //ignore movie.xml (trailers) and mymovies.xml (xbmc NFO database)
                        if (file.Name == "mymovies.xml")
                        {
                            // The name comparisons are exact and case-sensitive.
                            continue;
                        }

                        if (file.Name == "movie.xml")
                        {
                            continue;
                        }


                        if (JukeBoxXMLRoutines.ValidateXML(file.FullName))
                        {
                            FileFound = true;
                            cFilmXML xmlFile = new cFilmXML();
                            xmlFile.XMLPathAndName = file.FullName;
                            // This folder creation time is what GetFilteredXMLFiles and
                            // FlagAsNewFilm later measure a film's age from.
                            xmlFile.ParentDirectoryCreationDate = Directory.GetCreationTime(file.Directory.FullName);


                            //Get only the movie XML details we need, to limit memory usage
                            JukeBoxXMLRoutines.GetFilmDetailsFromXML(xmlFile, file.LastWriteTime);


                            xmlFiles.Add(xmlFile);
                        }
                    }
                }




            }


            // The list is empty when no folder holds a valid XML file.
            return xmlFiles;
        }

       
        /// <summary>
        /// Makes the same selection as the two-argument overload, with three differences: movie.xml
        /// is not skipped, each record carries the Filmshare it came from, and Watched is set when
        /// the folder contains any *.t file.
        /// </summary>
        public static List<cFilmXML> GetXMLFiles(Stack<string> MovieDirs, bool ModifiedOnly, cFilmshare Filmshare)
        {
            //From the result of a previous GetDirectories call, we can now search the directories for XML files
            bool FileFound;
            bool onlyModified = false;

            List<cFilmXML> xmlFiles = new List<cFilmXML>();

            DateTime? LastRunDate = JukeBoxXMLRoutines.GetLastScannedDate();


            foreach (string movieDir in MovieDirs)
            {
                FileFound = false;   //Reset the flag
                FileInfo[] files = new DirectoryInfo(movieDir).GetFiles("*.xml");





                //If we are only adding / updating new movies, prepare a last run date to filter against
                if (ModifiedOnly)
                {
                    if (LastRunDate != null)
                    {

                        //We only have a date if we have run this before, otherwise, treat as valid and scan!
                        onlyModified = true;


                    }
                }

                foreach (FileInfo file in files)
                {
                    if (FileFound == true)
                    {

                        break;

                    }
                    else
                    {

                        if (onlyModified)
                        {
                            if (file.LastWriteTime < LastRunDate)
                            {
                                //File has not bee written since last run, don't add it to antthing now.
                                continue;


                            }
                        }




                        //ignore mymovies.xml (xbmc NFO database)
                        if (file.Name == "mymovies.xml")
                        {
                            continue;
                        }

                        if (JukeBoxXMLRoutines.ValidateXML(file.FullName))
                        {
                            cFilmXML xmlFile = new cFilmXML();
                            xmlFile.Filmshare = Filmshare;
                            xmlFile.XMLPathAndName = file.FullName;
                            xmlFile.ParentDirectoryCreationDate = Directory.GetCreationTime(file.Directory.FullName);


                            //Get only the movie XML details we need, to limit memory usage
                            JukeBoxXMLRoutines.GetFilmDetailsFromXML(xmlFile, file.LastWriteTime);

                            //For the purposes of cataloging the m8cat locally per FilmShare
                            xmlFile.Watched = false;
                            DirectoryInfo dirInfo = new DirectoryInfo(movieDir);
                            // A second listing of the same folder, looking only for *.t markers.
                            // Any one of them, whatever its name, marks the film as watched.
                            FileInfo[] watchedFiles = dirInfo.GetFiles("*.t");
                            foreach (FileInfo watchedFile in watchedFiles)
                            {
                                xmlFile.Watched = true;
                                break;
                            }




                            xmlFiles.Add(xmlFile);
                            // Set after the record is added; the next iteration breaks on it, just
                            // as in the other overload.
                            FileFound = true;
                        }
                    }
                }




            }


            return xmlFiles;
        }

        /// <summary>
        /// Keeps, in input order, the films whose folder was created fewer than Days whole days
        /// ago; only the creation date is checked. TimeSpan.Days truncates, so with Days = 7 a
        /// folder created 6 days 23 hours ago counts as 6 and is kept, while one created exactly 7
        /// days ago is dropped. For folders created in the past, a Days value of 0 or less returns
        /// nothing.
        /// </summary>
        public static List<cFilmXML> GetFilteredXMLFiles(List<cFilmXML> XMLFiles, int Days)
        {
            //Returns a subset of films based on a modified or created date
            List<cFilmXML> subsetOfFilms = new List<cFilmXML>();

            DateTime currentTime = DateTime.Now;

            foreach (cFilmXML film in XMLFiles)
            {
                if ((currentTime - film.ParentDirectoryCreationDate).Days < Days)
                {
                    subsetOfFilms.Add(film);

                }
            }


            return subsetOfFilms;
        }

        /// <summary>
        /// Removes one film from a jukebox. It deletes the database row first, then about.jpg,
        /// folder.jpg, folder.med, every *.xml file that passes ValidateXML and every *.t marker,
        /// and finally the folder itself.
        /// </summary>
        public static void DeleteMovie(string MovieDir, string JukeboxPath, bool JukeboxPlus)
        {

            // Only the last path segment is used as the key; for example "D:\Jukebox\data\Alien"
            // gives "Alien".
            cDatabaseRoutines.DeleteFileFromDb(new DirectoryInfo(MovieDir).Name, JukeboxPath, JukeboxPlus);

            if (File.Exists(Path.Combine(MovieDir, @"about.jpg")))
            {

                File.Delete(Path.Combine(MovieDir, @"about.jpg"));
            }

            if (File.Exists(Path.Combine(MovieDir, @"folder.jpg")))
            {
                File.Delete(Path.Combine(MovieDir, @"folder.jpg"));
            }

            if (File.Exists(Path.Combine(MovieDir, @"folder.med")))
            {
                File.Delete(Path.Combine(MovieDir, @"folder.med"));
            }


            FileInfo[] files;

            files = new DirectoryInfo(MovieDir).GetFiles("*.xml");
            foreach (FileInfo file in files)
            {
                //Extra Check for an R* name as we are deleting the movie with it.
                if (JukeBoxXMLRoutines.ValidateXML(file.FullName))
                {
                    // XML files that fail validation stay on disk, and while they remain the
                    // folder cannot be removed below.
                    file.Delete();
                }
            }

            // Watched markers are removed without any check.
            files = new DirectoryInfo(MovieDir).GetFiles("*.t");
            foreach (FileInfo file in files)
            {
                file.Delete();
            }


            try
            {
                // A non-recursive delete throws IOException if anything is left in the folder.
                // That exception is swallowed, so the method returns normally with the folder
                // still present; any other exception is rethrown.
                Directory.Delete(MovieDir);
            }
            catch (System.IO.IOException)
            {
                //Do nothing here :-(
            }

            catch
            {
                //Everything else...
                throw;
            }
            
        }

        /// <summary>
        /// Prefixes the configured new-genre label when the folder was created fewer than
        /// GetNewFilmDays() whole days ago. For example, with Genres "Action/Drama" and a label
        /// "New", the result is "New/Action/Drama" and NewFilm becomes true. When Genres is one
        /// character or shorter, the label replaces it and NewFilm is left as it was.
        /// </summary>
        public static void FlagAsNewFilm(cFilmXML film)
        {
            //We're assuming the film is new...
            DateTime currentTime = DateTime.Now;

            if ((currentTime - film.ParentDirectoryCreationDate).Days < JukeBoxXMLRoutines.GetNewFilmDays())
            {
                // A null Genres throws a NullReferenceException here.
                if (film.Genres.Length > 1)
                {
                    film.Genres = JukeBoxXMLRoutines.GetNewGenre() + "/" + film.Genres;
                    film.NewFilm = true;
                }
                else
                {

                    film.Genres = JukeBoxXMLRoutines.GetNewGenre();
                }

            }




        }

        /// <summary>
        /// Performs the same prefixing as the overload above, but with no age check; the caller
        /// decides that the film is new and supplies the label.
        /// </summary>
        public static void FlagAsNewFilm(cFilmXML film, string newGenre)
        {
            //We're assuming the film is new...
  
            if (film.Genres.Length > 1)
            {
                film.Genres = newGenre + "/" + film.Genres;
                film.NewFilm = true;
            }
            else
            {

                film.Genres = newGenre;
            }

            
             




        }

        /// <summary>
        /// Measures the film's age from the creation time of about.jpg inside the jukebox copy, not
        /// from the source folder, so it must run after the copy step has put that file in place.
        /// </summary>
        private static void FlagAsNewFilm_V2(cFilmXML film, cJukeboxLocation jukebox)
        {

            string folderName = new FileInfo(film.XMLPathAndName).Directory.Name;
            string targetDir = jukebox.JukeboxPath + "\\" + @"data";
            string destinationDir = "";
            // With Jukebox+ the path is <JukeboxPath>\data\<folder>; otherwise it is
            // <JukeboxPath>\<folder>. The same rule is repeated wherever a destination is built in
            // this class.
            if (jukebox.JukeboxPlus)
            {
                destinationDir = Path.Combine(targetDir, folderName);
            }
            else
            {
                destinationDir = Path.Combine(jukebox.JukeboxPath, folderName);
            }

            //We're assuming the film is new...
            DateTime currentTime = DateTime.Now;
            // File.GetCreationTime does not throw for a missing file; it returns a sentinel far in
            // the past, so the film is then not treated as new.
            DateTime imageCreationTime = File.GetCreationTime(Path.Combine(destinationDir, @"about.jpg"));

            // The label comes from GetNewGenre(), and the one-character rule applies as in
            // FlagAsNewFilm.
            if ((currentTime - imageCreationTime).Days < JukeBoxXMLRoutines.GetNewFilmDays())
            {
                if (film.Genres.Length > 1)
                {
                    film.Genres = JukeBoxXMLRoutines.GetNewGenre() + "/" + film.Genres;
                    film.NewFilm = true;
                }
                else
                {

                    film.Genres = JukeBoxXMLRoutines.GetNewGenre();
                }

            }




        }

        /// <summary>
        /// Prefixes the unwatched label with no check at all, following the same one-character rule
        /// as the new-film tagging.
        /// </summary>
        public static void FlagAsUnWatched(cFilmXML film, string unwatchedGenre)
        {
            if (film.Genres.Length > 1)
            {
                film.Genres = unwatchedGenre + "/" + film.Genres;
            }
            else
            {
                film.Genres = unwatchedGenre;
            }

        }

        /// <summary>
        /// Looks for any *.t marker in destinationDir. If one exists, Watched is set and the genres
        /// are left alone. Watched is never cleared here, so a film already marked watched is not
        /// tagged even when no marker exists. A missing destinationDir makes GetFiles throw
        /// DirectoryNotFoundException.
        /// </summary>
        public static void FlagAsUnwatched(cFilmXML film, string unwatchedGenre, string destinationDir)
        {
            DirectoryInfo dirinfo = new DirectoryInfo(destinationDir);
            FileInfo[] files = dirinfo.GetFiles("*.t");

            foreach (FileInfo file in files)
            {
                film.Watched = true;
                break;
            }

            // Only an unwatched film gets the label prefixed.
            if (!film.Watched)
            {

                if (film.Genres.Length > 1)
                {
                    film.Genres = unwatchedGenre + "/" + film.Genres;
                }
                else
                {
                    film.Genres = unwatchedGenre;
                }

            }
        }

        /// <summary>
        /// Behaves like FlagAsUnwatched but builds the jukebox folder itself and reads the label
        /// from GetUnwatchedGenre(). That folder only exists once CopyFilmToJukebox_V2 has run.
        /// </summary>
        private static void FlagAsUnwatched_V2(cFilmXML film, cJukeboxLocation jukebox)
        {
            string folderName = new FileInfo(film.XMLPathAndName).Directory.Name;
            string targetDir = jukebox.JukeboxPath + "\\" + @"data";
            string destinationDir = "";
            if (jukebox.JukeboxPlus)
            {
                destinationDir = Path.Combine(targetDir, folderName);
            }
            else
            {
                destinationDir = Path.Combine(jukebox.JukeboxPath, folderName);
            }


            //Check the destination jukebox so that it doesn't flag unwatched items each time it copies across.
            DirectoryInfo dirinfo = new DirectoryInfo(destinationDir);
            // With GetCopyWatchedFlag on, the copy step may already have placed the source's *.t
            // files here, which marks the film watched.
            FileInfo[] files = dirinfo.GetFiles("*.t");

            foreach (FileInfo file in files)
            {
                film.Watched = true;
                break;
            }

            if (!film.Watched)
            {

                if (film.Genres.Length > 1)
                {
                    film.Genres = JukeBoxXMLRoutines.GetUnwatchedGenre() + "/" + film.Genres;
                }
                else
                {
                    film.Genres = JukeBoxXMLRoutines.GetUnwatchedGenre();
                }

            }



        }

        /// <summary>
        /// Strips the new-genre label from films in &lt;jukeboxPath&gt;\Mede8er.db whose about.jpg
        /// was created more than `days` whole days ago, then puts the unbadged cover back. It does
        /// nothing when the database file is missing or the label is empty.
        /// </summary>
        public static void RefreshNewMovieStatus(string jukeboxPath, int days)
        {

            DateTime currentTime = DateTime.Now;
            string sqlCheckNew = "";

            string dbpath = System.IO.Path.Combine(jukeboxPath, "Mede8er.db");

            if (File.Exists(dbpath))
            {
                SQLiteConnection m_dbConnection;
                string newGenre = JukeBoxXMLRoutines.GetNewGenre();
                // An empty label would turn the pattern into "%%", which matches every row.
                if (newGenre != "")
                {
                    sqlCheckNew = "select * from MovieData where Genre like :NewGenre";
                    using (m_dbConnection = new SQLiteConnection("Data Source=" + dbpath + ";Version=3;"))
                    using (SQLiteCommand command = new SQLiteCommand())
                    {
                        m_dbConnection.Open();

                        command.CommandText = sqlCheckNew;
                        // Wrapping the label in % makes this a substring match anywhere in the
                        // Genre column.
                        command.Parameters.Add("NewGenre", System.Data.DbType.String).Value = "%" + newGenre + "%";
                        command.Connection = m_dbConnection;
                        using (SQLiteDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // The Folder column is joined under jukeboxPath and its forward
                                // slashes are turned into backslashes; for example "data/Alien"
                                // becomes "<jukeboxPath>\data\Alien".
                                string movieDirectoryName = jukeboxPath + "\\" + reader["Folder"].ToString();
                                movieDirectoryName = movieDirectoryName.Replace("/", "\\");
                                movieDirectoryName.Replace(@"\\", @"\");

                                DateTime imageCreationTime = File.GetCreationTime(Path.Combine(movieDirectoryName, @"about.jpg"));

                                // This test is strictly greater. With days = 7, an about.jpg aged
                                // 7 days 5 hours gives Days = 7 and stays new, while one aged 8
                                // days is cleared.
                                if ((currentTime - imageCreationTime).Days > days)
                                {
                                    string oldGenre = reader["Genre"].ToString();
                                    // Worked examples: "New/Action/Drama" loses "New" to become
                                    // "/Action/Drama", and its leading slash is stripped below to
                                    // give "Action/Drama". "Action/New/Drama" becomes
                                    // "Action//Drama", which the next line collapses to
                                    // "Action/Drama".
                                    oldGenre = oldGenre.Replace(newGenre, "");
                                    oldGenre = oldGenre.Replace("//", "/");
                                    oldGenre = oldGenre.Replace("  ", " ");
                                    // The length guard keeps Substring in range; a lone "/" is
                                    // left as it is.
                                    if (oldGenre.Length > 1)
                                    {
                                        if (oldGenre.Substring(0, 1) == "/")
                                        {
                                            oldGenre = oldGenre.Substring(1, oldGenre.Length - 1);
                                        }
                                    }

                                    using (SQLiteCommand updCommand = new SQLiteCommand())
                                    {
                                        // Each row is updated by its HashCode, read from the row
                                        // the reader is currently on.
                                        updCommand.CommandText = @"update MovieData set Genre = :Genre where HashCode = :Hash";
                                        updCommand.Parameters.Add("Genre", System.Data.DbType.String).Value = oldGenre;
                                        updCommand.Parameters.Add("Hash", System.Data.DbType.String).Value = reader["HashCode"].ToString();

                                        updCommand.Connection = m_dbConnection;
                                        updCommand.ExecuteNonQuery();
                                    }

                                    // Putting back the saved cover removes the badge together with
                                    // the genre label.
                                    RestoreFolderJPG(movieDirectoryName);
                                }

                            }
                        }
                    }

                }




            }





        }

        /// <summary>
        /// Badges the cover only when new.png sits beside the executable and the film has a
        /// folder.jpg. The original folder.jpg is kept as folder.med, and RestoreFolderJPG copies
        /// it back.
        /// </summary>
        public static void NewFolderJPG(string destinationDir)
        {
            // Nothing happens unless both files exist.
            if (System.IO.File.Exists(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "new.png"))
                && System.IO.File.Exists(Path.Combine(destinationDir, "folder.jpg")))
            {
                // The backup is made before any image is opened. The cover is then read from
                // folder.med, so folder.jpg is never held open and the save at the end can
                // overwrite it.
                System.IO.File.Copy(Path.Combine(destinationDir, "folder.jpg"), Path.Combine(destinationDir, "folder.med"), true);
                Double w = 0;
                Double h = 0;
                int nw = 0;
                int nh = 0;



                System.Drawing.Image srcNew;
                try
                {
                    // If the overlay cannot be loaded, the method returns with folder.jpg
                    // untouched and folder.med left as a copy of it.
                    srcNew = System.Drawing.Image.FromFile(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "new.png"));


                }
                catch (Exception)
                {
                    return;
                }





                System.Drawing.Image src;
                try
                {
                    src = System.Drawing.Image.FromFile(Path.Combine(destinationDir, "folder.med"));

                    Double srcWidth = src.Width;
                    // The cover is scaled to 160 pixels wide, keeping its aspect ratio. For
                    // example, a 400x600 cover gives a factor of 0.4 and a size of 160x240.
                    Double makeSmaller = 160 / srcWidth;

                    w = src.Width * makeSmaller;
                    h = src.Height * makeSmaller;

                    // Convert.ToInt16 rounds to the nearest integer. A value outside the Int16
                    // range throws, which ends up in the catch below.
                    nw = System.Convert.ToInt16(w);
                    nh = System.Convert.ToInt16(h);
                }
                catch (Exception)
                {
                    // The overlay must be disposed here because the using block below is never
                    // reached on this path.
                    srcNew.Dispose();
                    return;
                }


                // Both images are disposed when this block ends, which releases the lock
                // Image.FromFile holds on each file.
                using (srcNew)
                using (src)
                {
                    // make a bitmap first, this will be as per the size specified regardless of src or overlay
                    using (var b = new System.Drawing.Bitmap(nw, nh))
                    {
                        using (var g = System.Drawing.Graphics.FromImage(b))
                        {
                            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                            // The whole source cover is drawn scaled into the nw x nh bitmap.
                            g.DrawImage(src, new System.Drawing.Rectangle(0, 0, nw, nh), new System.Drawing.Rectangle(0, 0, src.Width, src.Height), System.Drawing.GraphicsUnit.Pixel);
                            // The overlay is drawn at its own pixel size, and any part wider or
                            // taller than the bitmap is cut off.
                            g.DrawImage(srcNew, 0, 0); // Will add the overlay, starting at 0, 0
                            g.Save();
                        }

                        try
                        {
                            // folder.med stays on disk as the backup that RestoreFolderJPG reads.
                            // A failed save is ignored, leaving the unbadged folder.jpg in place.
                            b.Save(Path.Combine(destinationDir, "folder.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);//Also removes the .med
                        }
                        catch (Exception)
                        {
                        }
                    }

                }





            }






        }

        /// <summary>
        /// Copies folder.med over folder.jpg and keeps the backup, so calling this twice has the
        /// same effect as once. Without a backup, nothing happens.
        /// </summary>
        public static void RestoreFolderJPG(string destinationDir)
        {

            if (System.IO.File.Exists(Path.Combine(destinationDir, "folder.med")))
            {
                System.IO.File.Copy(Path.Combine(destinationDir, "folder.med"), Path.Combine(destinationDir, "folder.jpg"), true);

            }



        }

        /// <summary>
        /// Copies a film's XML file, about.jpg, folder.jpg if present and, optionally, its *.t
        /// markers from the share folder into the jukebox folder. It then rewrites the copied XML
        /// so that its filelink holds the film's folder as the Mede8er sees it. The destination
        /// folder is created if it is missing.
        /// </summary>
        private static void CopyFilmToJukebox_V2(cFilmXML Film, cJukeboxLocation jukebox, cFilmshare movieShare)
        {

            // This is captured first so the rewritten XML can be given the source's write time
            // back at the end, since doc.Save would otherwise stamp it with the current time.
            DateTime lastUpdated = System.IO.File.GetLastWriteTime(Film.XMLPathAndName);


            string folderName = new FileInfo(Film.XMLPathAndName).Directory.Name;
            string fileName = new FileInfo(Film.XMLPathAndName).Name;
            string sourceDir = new FileInfo(Film.XMLPathAndName).Directory.FullName;

            string targetDir = jukebox.JukeboxPath + "\\" + @"data";
            string destinationDir = "";
            if (jukebox.JukeboxPlus)
            {
                destinationDir = Path.Combine(targetDir, folderName);
            }
            else
            {
                destinationDir = Path.Combine(jukebox.JukeboxPath, folderName);
            }

            //If the directory doesn't exist, create it.     
            if (!Directory.Exists(destinationDir))
            {
                Directory.CreateDirectory(destinationDir);
            }



            System.IO.File.Copy(Film.XMLPathAndName, Path.Combine(destinationDir, fileName), true);
            // There is no existence check, so about.jpg is required: a missing source file throws
            // before the XML is rewritten.
            System.IO.File.Copy(Path.Combine(sourceDir, @"about.jpg"), Path.Combine(destinationDir, @"about.jpg"), true);
            // The copy's last write time is set to the creation time of the source folder.
            System.IO.File.SetLastWriteTime(Path.Combine(destinationDir, @"about.jpg"), Directory.GetCreationTime(sourceDir));
            if (System.IO.File.Exists(Path.Combine(sourceDir, @"folder.jpg")))
            {
                System.IO.File.Copy(Path.Combine(sourceDir, @"folder.jpg"), Path.Combine(destinationDir, @"folder.jpg"), true);
            }


            if (JukeBoxXMLRoutines.GetCopyWatchedFlag())
            {
                //Copy watched files - causes watched to show by default when using jukebox +
                DirectoryInfo dirinfo = new DirectoryInfo(sourceDir);
                FileInfo[] files = dirinfo.GetFiles("*.t");

                foreach (FileInfo file in files)
                {
                    // Existing markers in the jukebox folder are overwritten.
                    file.CopyTo(destinationDir + @"\" + file.Name, true);
                }
            }


            XmlDocument doc = new XmlDocument();

            string xmlContents = System.IO.File.ReadAllText(Film.XMLPathAndName);

            try
            {
                // If loading fails, CleanInvalidXML is applied and the load is retried once; a
                // second failure propagates to the caller.
                doc.LoadXml(xmlContents);
            }
            catch
            {

                //Replace invalid entries (since .Net 4.0 seems to be more sensitive to things like '&')
                string cleanedXML = JukeBoxXMLRoutines.CleanInvalidXML(xmlContents);

                //Attempt again
                doc.LoadXml(cleanedXML);
            }






            //Depending on the theme being used ("mede8er2013-wide" for example), the XML for the filepath is required under a different node,
            //but if the old node (filelink directly under details) exists then the theme wont show anything on screen until the stale elements are removed


            //General purpose opertion can be used for v2/v3 - for theme rendering by older devices
            //Get the movie node to add the v2/v3 node to

            XmlNode nodeFilelink;

            // With Thumbgen on, filelink must be a direct child of the root movie element;
            // otherwise the first filelink found anywhere in the document is used.
            if (JukeBoxXMLRoutines.GetThumbgen())
            {
                nodeFilelink = doc.SelectSingleNode("movie/filelink");
            }
            else
            {
                nodeFilelink = doc.SelectSingleNode("//filelink");
            }

            // A missing filelink is created under /movie or /details/movie. If that parent does
            // not exist either, AppendChild is called on null and throws.
            if (nodeFilelink == null)
            {
                //If missing, create it
                if (JukeBoxXMLRoutines.GetThumbgen())
                {
                    XmlElement childFilelink = doc.CreateElement("filelink");
                    XmlNode moviesChildFilelink = doc.SelectSingleNode("movie");
                    moviesChildFilelink.AppendChild(childFilelink);
                    nodeFilelink = doc.SelectSingleNode("movie/filelink");
                }
                else
                {
                    XmlElement childFilelink = doc.CreateElement("filelink");
                    XmlNode moviesChildFilelink = doc.SelectSingleNode("details/movie");
                    moviesChildFilelink.AppendChild(childFilelink);
                    nodeFilelink = doc.SelectSingleNode("//filelink");
                }
                

            }





            // The share's root is cut off by length, so the XML folder must lie under
            // FilesharePath. For example, with FilesharePath "X:\films", the folder
            // "X:\films\Alien" leaves "\Alien", and with FileshareMede8erPath "NET/films" the
            // final value is "NET/films/Alien".
            string media_Path = new FileInfo(Film.XMLPathAndName).DirectoryName.Substring(movieShare.FilesharePath.Length);

            // The else branch adds the separator when the remainder does not start with a
            // backslash, as happens when FilesharePath ends in one.
            if (media_Path.StartsWith("\\"))
            {
                media_Path = movieShare.FileshareMede8erPath + media_Path;

            }
            else
            {
                media_Path = movieShare.FileshareMede8erPath + "\\" + media_Path;
            }

            //We need to replace the backslashes with forward shashes for the Navigator to work with the filepath.
            media_Path = media_Path.Replace("\\", "/");


            // InnerText replaces whatever path the copied XML already held.
            nodeFilelink.InnerText = media_Path;



            doc.Save(Path.Combine(destinationDir, fileName));

            // The saved copy is written under the source's file name, replacing the plain copy
            // made earlier.
            System.IO.File.SetLastWriteTime(Path.Combine(destinationDir, fileName), lastUpdated);



        }

        /// <summary>
        /// The order of the steps matters. The copy creates the folder that the unwatched check
        /// lists and the about.jpg whose age the new-film check reads. The genres are tagged before
        /// the database insert so that the row carries the tags.
        /// </summary>
        public static void AddFilmToJukeBox(cFilmXML film, cJukeboxLocation jukebox, cFilmshare movieShare)
        {
            //Copies film data to the jukebox folder - make sure no gui components reference in here so we canthread nicely!
            string originalGenres = film.Genres;
            CopyFilmToJukebox_V2(film, jukebox, movieShare); //Adds stuff automatically and for jukebox+ in the data folder
                      
            //Set the watched tag if necessary
            if (JukeBoxXMLRoutines.GetAddUnWatchedGenre())
            {
                // Each tag needs both its switch and a non-empty label; the new-film tag also
                // needs a positive day count.
                if (JukeBoxXMLRoutines.GetUnwatchedGenre().Length > 0)
                {
                    FlagAsUnwatched_V2(film, jukebox);            //Sets the flag based on whether a ".t" file exists and for jukebox + in the data folder
                }
            }

            //Set the New movie tag if necessary (based on foldername)
            if (JukeBoxXMLRoutines.GetAddNewMovieGenre())
            {
                if (JukeBoxXMLRoutines.GetNewFilmDays() > 0)
                {
                    if (JukeBoxXMLRoutines.GetNewGenre().Length > 0)
                    {
                        FlagAsNewFilm_V2(film,  jukebox);
                    }
                }
            }

            // The row is written to the database with the tagged genres.
            cDatabaseRoutines.InsertFileToDB(film, jukebox.JukeboxPath, jukebox.JukeboxPlus);
            // The same film goes on to the next jukebox, which tags its own genres afresh.
            film.Genres = originalGenres;

            // The cover is badged only when NewFilm is set, and into the same destination folder
            // that the copy step used.
            if (JukeBoxXMLRoutines.GetNewJPG())
            {
                if (film.NewFilm)
                {
                    string folderName = new FileInfo(film.XMLPathAndName).Directory.Name;
                    string targetDir = jukebox.JukeboxPath + "\\" + @"data";
                    string destinationDir = "";
                    if (jukebox.JukeboxPlus)
                    {
                        destinationDir = Path.Combine(targetDir, folderName);
                    }
                    else
                    {
                        destinationDir = Path.Combine(jukebox.JukeboxPath, folderName);
                    }

                    NewFolderJPG(destinationDir);
                }

            }




        }





    }
}
