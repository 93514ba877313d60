/*
 * Stores film details in a SQLite file named Mede8er.db inside a jukebox folder, in a MovieData
 * table whose six columns are all text. Inserting creates the file and table when they are absent.
 * Otherwise it first deletes rows with the same hash code, so inserting the same film again
 * replaces its row. Renaming and deleting act only on an existing file and find rows by the Folder
 * column, so the folder string must be built the same way as at insert, including the "//data/"
 * prefix rule. Each method opens and closes its own connection, so no state is kept between calls.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace QuanoLor
{
    static class cDatabaseRoutines
    {
        /// <summary>
        /// Does nothing when the database file is missing. If no row's Folder equals oldFilmName,
        /// no rows change and no error is raised. Both names are compared and stored exactly as
        /// given, with no prefix added here.
        /// </summary>
        public static void UpdatePath(string jukeBoxPath, string oldFilmName, string newFilmName)
        {
            string targetFile = System.IO.Path.Combine(jukeBoxPath, "Mede8er.db");
            if (File.Exists(targetFile))
            {
                using (SQLiteConnection sqlite_conn = new SQLiteConnection("Data Source=" + targetFile + ";Version=3;"))
                using (SQLiteCommand sqlite_cmd = new SQLiteCommand())
                {
                    sqlite_conn.Open();

                    // Named parameters let folder names that contain quotes pass through without
                    // changing the SQL.
                    sqlite_cmd.CommandText = "update MovieData set Folder = :newFolder where Folder = :oldFolder";
                    sqlite_cmd.Parameters.Add("newFolder", DbType.String).Value = newFilmName;
                    sqlite_cmd.Parameters.Add("oldFolder", DbType.String).Value = oldFilmName;
                    sqlite_cmd.Connection = sqlite_conn;
                    sqlite_cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns the MD5 digest of the string as 32 lowercase hex characters. ASCII encoding
        /// replaces each non-ASCII character with '?', so strings that differ only in such
        /// characters give the same hash. A null input throws.
        /// </summary>
        public static string CreateMD5Hash(String input)
        {
            MD5 md5Hash = MD5.Create();
            // Convert the input string to a byte array and compute the hash.
            byte[] data = Encoding.ASCII.GetBytes(input);
            byte[] hash = md5Hash.ComputeHash(data);

            // Create a new Stringbuilder to collect the bytes
            // and create a string.
            StringBuilder sBuilder = new StringBuilder();

            // Loop through each byte of the hashed data 
            // and format each one as a hexadecimal string.
            for (int i = 0; i < hash.Length; i++)
            {
                // "x2" pads each byte to two lowercase digits, so byte 10 becomes "0a" and the
                // result length is always twice the 16-byte digest.
                sBuilder.Append(hash[i].ToString("x2"));
            }

            // Return the hexadecimal string.
            return sBuilder.ToString();
        }



        /// <summary>
        /// Makes the film's row current: it creates the database if needed, removes any row with
        /// the same hash, then inserts one row. Null fields are written as empty strings. A film
        /// with a null Hashcode therefore deletes and replaces other rows whose hash is empty.
        /// </summary>
        public static void InsertFileToDB(cFilmXML newFilmXML, string JukeboxLocation, bool JukeboxPlus)
        {
            string targetFile = System.IO.Path.Combine(JukeboxLocation, "Mede8er.db");
            SQLiteConnection sqlite_conn = null;

            try
            {
                if (!File.Exists(targetFile))
                {
                    // On a new file there are no old rows, so the delete step is skipped.
                    SQLiteConnection.CreateFile(targetFile);

                    sqlite_conn = new SQLiteConnection("Data Source=" + targetFile + ";Version=3;");
                    sqlite_conn.Open();

                    string createString = "CREATE TABLE MovieData (HashCode TEXT, " +
                                                                    "Genre TEXT, " +
                                                                    "Year TEXT, " +
                                                                    "Rating TEXT, " +
                                                                    "Folder TEXT, " +
                                                                    "Timestamp TEXT)";

                    using (SQLiteCommand sqlite_cmd = new SQLiteCommand(createString, sqlite_conn))
                    {
                        sqlite_cmd.ExecuteNonQuery();
                    }
                }
                else
                {
                    //database exists
                    sqlite_conn = new SQLiteConnection("Data Source=" + targetFile + ";Version=3;");
                    sqlite_conn.Open();

                    // Deleting by hash before inserting keeps at most one row per hash code when
                    // each insert goes through this method.
                    string deleteString = "delete from MovieData where HashCode = :hashCode";
                    using (SQLiteCommand sqlite_cmd3 = new SQLiteCommand(deleteString, sqlite_conn))
                    {
                        sqlite_cmd3.Parameters.Add("hashCode", DbType.String).Value = newFilmXML.Hashcode ?? "";
                        sqlite_cmd3.ExecuteNonQuery();
                    }
                }

                // This is the name of the folder holding the XML file, so "Films/Alien/movie.xml"
                // gives "Alien".
                string filmName = newFilmXML.FilmDirectory;

                if (JukeboxPlus)
                {
                    // DeleteFileFromDb adds the same prefix, so rows written here can be found
                    // again by folder.
                    filmName = "//data/" + filmName;
                }

                //write data
                string insertString = "insert into MovieData (HashCode, Genre, Year, Rating, Folder, Timestamp) values " +
                    "(:hashCode, :genre, :year, :rating, :folder, :timestamp)";
                using (SQLiteCommand sqlite_cmd2 = new SQLiteCommand(insertString, sqlite_conn))
                {
                    sqlite_cmd2.Parameters.Add("hashCode", DbType.String).Value = newFilmXML.Hashcode ?? "";
                    sqlite_cmd2.Parameters.Add("genre", DbType.String).Value = newFilmXML.Genres ?? "";
                    sqlite_cmd2.Parameters.Add("year", DbType.String).Value = newFilmXML.YearMade ?? "";
                    sqlite_cmd2.Parameters.Add("rating", DbType.String).Value = newFilmXML.Rating ?? "";
                    sqlite_cmd2.Parameters.Add("folder", DbType.String).Value = filmName ?? "";
                    sqlite_cmd2.Parameters.Add("timestamp", DbType.String).Value = newFilmXML.Timestamp ?? "";
                    sqlite_cmd2.ExecuteNonQuery();
                }
            }
            finally
            {
                // Closes the file, whether or not a command threw.
                if (sqlite_conn != null)
                {
                    sqlite_conn.Dispose();
                }
            }
        }

        /// <summary>
        /// Empties MovieData but keeps the file and table, so later inserts take the
        /// existing-database path. Does nothing if the file is missing.
        /// </summary>
        public static void DeleteAllMoviesFromDb(string JukeboxLocation)
        {
            string targetFile = System.IO.Path.Combine(JukeboxLocation, "Mede8er.db");

            if (File.Exists(targetFile))
            {
                //database exists
                using (SQLiteConnection sqlite_conn = new SQLiteConnection("Data Source=" + targetFile + ";Version=3;"))
                {
                    sqlite_conn.Open();

                    string deleteString = "delete from MovieData";
                    using (SQLiteCommand sqlite_cmd3 = new SQLiteCommand(deleteString, sqlite_conn))
                    {
                        sqlite_cmd3.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Skips a missing file, so deleting a film never creates the database.
        /// </summary>
        public static void DeleteFileFromDb(string FileName, string JukeboxLocation, bool JukeboxPlus)
        {
            string fileName = FileName;
            if (JukeboxPlus)
            {
                // The same prefix as InsertFileToDB, so "Alien" becomes "//data/Alien".
                fileName = "//data/" + fileName;
            }
            string targetFile = System.IO.Path.Combine(JukeboxLocation, "Mede8er.db");

            if (File.Exists(targetFile))
            {
                using (SQLiteConnection sqlite_conn = new SQLiteConnection("Data Source=" + targetFile + ";Version=3;"))
                {
                    sqlite_conn.Open();

                    string deleteString = "delete from MovieData where Folder = :folder";
                    using (SQLiteCommand sqlite_cmd3 = new SQLiteCommand(deleteString, sqlite_conn))
                    {
                        // A null name only reaches here when JukeboxPlus is false, and it then
                        // matches rows with an empty Folder.
                        sqlite_cmd3.Parameters.Add("folder", DbType.String).Value = fileName ?? "";
                        sqlite_cmd3.ExecuteNonQuery();
                    }
                }
            }
        }


    }
}
