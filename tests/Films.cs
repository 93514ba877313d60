using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace QuanoLor.Tests
{
    /// <summary>
    /// Makes film folders, jukeboxes and a clean settings file, and reaches the forms' own
    /// controls and handlers.
    /// </summary>
    static class Films
    {
        public const string Mede8erPath = "smb://server/films";

        /// <summary>
        /// Removes the settings file, so every option and list starts at its default.
        /// </summary>
        public static void ResetSettings()
        {
            File.Delete(Path.Combine(Application.StartupPath, "JukeBox.xml"));
        }

        /// <summary>
        /// What "mono QuanoLor.exe -auto" runs.
        /// </summary>
        public static void RunUnattended()
        {
            typeof(frmMain).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "-auto" } });
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "quanolor-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static string MovieXml(string genre)
        {
            return "<details><movie><title>A film</title><year>1979</year><rating>8</rating>" +
                   "<genre>" + genre + "</genre><plot>A plot.</plot><director>A director</director>" +
                   "<filelink>old</filelink></movie></details>";
        }

        /// <summary>
        /// A film folder as the program reads it: about.jpg, folder.jpg, the film XML, and a ".t"
        /// file when the film was watched.
        /// </summary>
        public static string MakeFilm(string share, string name, bool watched = false, string xml = null)
        {
            string folder = Path.Combine(share, name);
            Directory.CreateDirectory(folder);
            using (Bitmap cover = new Bitmap(320, 480))
            {
                cover.Save(Path.Combine(folder, "about.jpg"), ImageFormat.Jpeg);
                cover.Save(Path.Combine(folder, "folder.jpg"), ImageFormat.Jpeg);
            }
            File.WriteAllText(Path.Combine(folder, name + ".xml"), xml ?? MovieXml("Horror"));
            if (watched)
            {
                File.WriteAllText(Path.Combine(folder, name + ".t"), "");
            }
            return folder;
        }

        /// <summary>
        /// Dates a file or folder back: Mono reads its creation time as the older of its change and
        /// write times.
        /// </summary>
        public static void Age(string path, int days)
        {
            Directory.SetLastWriteTime(path, DateTime.Now.AddDays(-days));
        }

        public static cFilmshare AddShare(string share)
        {
            cFilmshare filmshare = new cFilmshare();
            filmshare.FilesharePath = share;
            filmshare.FileshareMede8erPath = Mede8erPath;
            JukeBoxXMLRoutines.AddFilmshare(filmshare);
            return filmshare;
        }

        public static cJukeboxLocation AddJukebox(string path, string days = "0", bool manual = false, bool plus = false)
        {
            cJukeboxLocation jukebox = new cJukeboxLocation();
            jukebox.JukeboxPath = path;
            jukebox.CriteriaDays = days;
            jukebox.ManualJukebox = manual;
            jukebox.JukeboxPlus = plus;
            JukeBoxXMLRoutines.AddJukeBoxEntry(jukebox);
            return jukebox;
        }

        /// <summary>
        /// Mede8er.db's rows, Folder mapped to Genre.
        /// </summary>
        public static Dictionary<string, string> Rows(string jukebox)
        {
            Dictionary<string, string> rows = new Dictionary<string, string>();
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + Path.Combine(jukebox, "Mede8er.db")))
            {
                connection.Open();
                using (SQLiteCommand command = new SQLiteCommand("select Folder, Genre from MovieData", connection))
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        rows.Add(reader.GetString(0), reader.GetString(1));
                    }
                }
            }
            return rows;
        }

        [DllImport("libc")]
        private static extern IntPtr readlink(string path, byte[] buffer, IntPtr size);

        /// <summary>
        /// Whether this process still holds the file open, read from /proc/self/fd.
        /// </summary>
        public static bool IsOpen(string file)
        {
            byte[] buffer = new byte[4096];
            foreach (string handle in Directory.GetFiles("/proc/self/fd"))
            {
                int length = (int)readlink(handle, buffer, (IntPtr)buffer.Length);
                if (length > 0 && Encoding.UTF8.GetString(buffer, 0, length) == file)
                {
                    return true;
                }
            }
            return false;
        }

        public static T Control<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static void Call(object form, string handler)
        {
            MethodInfo method = form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
            method.Invoke(form, method.GetParameters().Length == 0 ? null : new object[] { null, EventArgs.Empty });
        }
    }
}
