/*
 * Every read loads JukeBox.xml from disk again, and every write saves the whole document at once,
 * so the file is the only shared state and there is no cache to refresh. The jukebox and film
 * share lists are elements that carry an ID attribute; the add methods make a new GUID for each
 * one and also write it back into the object they are given. Film XML files are read through
 * GetMovieElement, which repairs stray ampersands when parsing fails and picks the element that
 * matches the Thumbgen setting. ValidateXML and GetFilmDetailsFromXML both build on it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;

namespace QuanoLor
{
    /// <summary>
    /// Keeps the jukeboxes, film shares and options in JukeBox.xml beside the executable, and reads
    /// the film XML files. An option that was never stored reads as false, "" or 0.
    /// </summary>
    static class JukeBoxXMLRoutines
    {
        private static string SettingsFile
        {
            // Application.StartupPath is the folder of the executable, so the settings travel with
            // the program and need write access there.
            get { return Path.Combine(Application.StartupPath, "JukeBox.xml"); }
        }

        /// <summary>
        /// Loads the settings file, making it with empty lists when it is missing.
        /// </summary>
        private static XDocument LoadSettings()
        {
            // The Root.Element lookups below depend on these three children. A file that lacks one
            // of them makes those lookups null and throws.
            if (!File.Exists(SettingsFile))
            {
                new XDocument(new XElement("JukeBox",
                    new XElement("JukeBoxes"),
                    new XElement("Filmshares"),
                    new XElement("Settings"))).Save(SettingsFile);
            }

            return XDocument.Load(SettingsFile);
        }

        private static XElement GetSetting(string name)
        {
            // Returns null for a setting that was never written; the typed getters turn that into
            // their default.
            return LoadSettings().Root.Element("Settings").Element(name);
        }

        private static void SetSetting(string name, object value)
        {
            XDocument doc = LoadSettings();
            // SetElementValue adds the element when it is missing and replaces its value
            // otherwise. A bool is written as "true"/"false" and a DateTime in round-trip form,
            // which the explicit casts on read accept.
            doc.Root.Element("Settings").SetElementValue(name, value);
            doc.Save(SettingsFile);
        }

        private static bool GetFlag(string name)
        {
            // The bool? cast gives null for a missing element; stored text that is not a valid XML
            // boolean throws FormatException.
            return (bool?)GetSetting(name) ?? false;
        }

        private static string GetText(string name)
        {
            return (string)GetSetting(name) ?? "";
        }

        public static List<cJukeboxLocation> GetJukeBoxEntries()
        {
            List<cJukeboxLocation> jukeboxes = new List<cJukeboxLocation>();

            foreach (XElement entry in LoadSettings().Root.Element("JukeBoxes").Elements("JukeBox"))
            {
                cJukeboxLocation jukebox = new cJukeboxLocation();
                jukebox.JukeboxID = (string)entry.Attribute("ID");
                jukebox.JukeboxPath = (string)entry.Attribute("Path");
                jukebox.CriteriaDays = (string)entry.Attribute("CriteriaDays");
                // The explicit bool cast throws on a missing attribute; entries written by
                // AddJukeBoxEntry always carry both flags.
                jukebox.ManualJukebox = (bool)entry.Attribute("ManualJukebox");
                jukebox.JukeboxPlus = (bool)entry.Attribute("JukeboxPlus");
                jukeboxes.Add(jukebox);
            }

            return jukeboxes;
        }

        public static void AddJukeBoxEntry(cJukeboxLocation jukebox)
        {
            // A new id on every call, so the same path can appear under several ids.
            jukebox.JukeboxID = Guid.NewGuid().ToString();
            AddEntry("JukeBoxes", new XElement("JukeBox",
                new XAttribute("ID", jukebox.JukeboxID),
                new XAttribute("Path", jukebox.JukeboxPath),
                new XAttribute("CriteriaDays", jukebox.CriteriaDays),
                new XAttribute("ManualJukebox", jukebox.ManualJukebox),
                new XAttribute("JukeboxPlus", jukebox.JukeboxPlus)));
        }

        public static void DeleteJukeBoxEntry(string jukeboxID)
        {
            DeleteEntry("JukeBoxes", jukeboxID);
        }

        public static List<cFilmshare> GetFilmshares()
        {
            List<cFilmshare> filmshares = new List<cFilmshare>();

            foreach (XElement entry in LoadSettings().Root.Element("Filmshares").Elements("Filmshare"))
            {
                cFilmshare filmshare = new cFilmshare();
                filmshare.FileshareID = (string)entry.Attribute("ID");
                filmshare.FilesharePath = (string)entry.Attribute("Path");
                filmshare.FileshareMede8erPath = (string)entry.Attribute("Mede8erPath");
                filmshares.Add(filmshare);
            }

            return filmshares;
        }

        public static void AddFilmshare(cFilmshare filmshare)
        {
            filmshare.FileshareID = Guid.NewGuid().ToString();
            AddEntry("Filmshares", new XElement("Filmshare",
                new XAttribute("ID", filmshare.FileshareID),
                new XAttribute("Path", filmshare.FilesharePath),
                new XAttribute("Mede8erPath", filmshare.FileshareMede8erPath)));
        }

        public static void DeleteFilmshare(string fileshareID)
        {
            DeleteEntry("Filmshares", fileshareID);
        }

        private static void AddEntry(string listName, XElement entry)
        {
            XDocument doc = LoadSettings();
            // Add appends, so lists are read back in the order they were added.
            doc.Root.Element(listName).Add(entry);
            doc.Save(SettingsFile);
        }

        private static void DeleteEntry(string listName, string id)
        {
            XDocument doc = LoadSettings();
            // Every child whose ID matches is removed, whatever its element name. When none
            // matches, the file is saved unchanged.
            doc.Root.Element(listName).Elements().Where(entry => (string)entry.Attribute("ID") == id).Remove();
            doc.Save(SettingsFile);
        }

        public static bool GetAddUnWatchedGenre()
        {
            return GetFlag("UnwatchedFlag");
        }

        public static void SetUnwatchedFlag(bool value)
        {
            SetSetting("UnwatchedFlag", value);
        }

        public static string GetUnwatchedGenre()
        {
            return GetText("UnwatchedGenre");
        }

        public static void SetUnwatchedGenre(string value)
        {
            SetSetting("UnwatchedGenre", value);
        }

        public static bool GetAddNewMovieGenre()
        {
            return GetFlag("NewGenreFlag");
        }

        public static void SetNewGenreFlag(bool value)
        {
            SetSetting("NewGenreFlag", value);
        }

        public static string GetNewGenre()
        {
            return GetText("NewGenre");
        }

        public static void SetNewGenre(string value)
        {
            SetSetting("NewGenre", value);
        }

        public static int GetNewFilmDays()
        {
            // A missing setting gives 0; stored text that is not an integer throws
            // FormatException.
            return (int?)GetSetting("NewFilmDays") ?? 0;
        }

        public static void SetNewFilmDays(int value)
        {
            SetSetting("NewFilmDays", value);
        }

        public static bool GetNewJPG()
        {
            return GetFlag("NewJPG");
        }

        public static void SetNewJPG(bool value)
        {
            SetSetting("NewJPG", value);
        }

        public static bool GetThumbgen()
        {
            return GetFlag("Thumbgen");
        }

        public static void SetThumbgen(bool value)
        {
            SetSetting("Thumbgen", value);
        }

        public static bool GetCopyWatchedFlag()
        {
            return GetFlag("CopyWatchedFlag");
        }

        public static void SetCopyWatchedFlag(bool value)
        {
            SetSetting("CopyWatchedFlag", value);
        }

        public static bool GetValidatePlot()
        {
            return GetFlag("ValidatePlot");
        }

        public static void SetValidatePlot(bool value)
        {
            SetSetting("ValidatePlot", value);
        }

        public static bool GetValidateDirector()
        {
            return GetFlag("ValidateDirector");
        }

        public static void SetValidateDirector(bool value)
        {
            SetSetting("ValidateDirector", value);
        }

        /// <summary>
        /// Null until a scan has been recorded.
        /// </summary>
        public static DateTime? GetLastScannedDate()
        {
            // The nullable cast gives null when no scan has been saved yet and reads the
            // round-trip form that SetSetting writes.
            return (DateTime?)GetSetting("LastScannedDate");
        }

        public static void AddLastScannedDate(DateTime scanDate)
        {
            // Overwrites the earlier date; only the latest scan is kept.
            SetSetting("LastScannedDate", scanDate);
        }

        public static string GetMede8erConfig()
        {
            return GetText("Mede8erConfigPath");
        }

        public static void AddMede8erConfigPath(string configPath)
        {
            SetSetting("Mede8erConfigPath", configPath);
        }

        /// <summary>
        /// Returns the movie element of a film XML: the root "movie" when Thumbgen XMLs are
        /// processed, otherwise "movie" under the root "details"; null for any other XML.
        /// </summary>
        private static XElement GetMovieElement(string path)
        {
            // A missing or unreadable file throws here: ValidateXML turns that into false, but
            // GetFilmDetailsFromXML passes it on.
            string xmlContents = File.ReadAllText(path);
            XDocument doc;

            try
            {
                doc = XDocument.Parse(xmlContents);
            }
            catch (System.Xml.XmlException)
            {
                // A second parse after repairing ampersands; if the text is still not valid XML,
                // the XmlException goes to the caller.
                doc = XDocument.Parse(CleanInvalidXML(xmlContents));
            }

            if (GetThumbgen())
            {
                // The Thumbgen form is checked before the details form, and the two are never both
                // accepted; the name comparison is case-sensitive.
                return doc.Root.Name == "movie" ? doc.Root : null;
            }

            // A "details" root without a "movie" child also gives null.
            return doc.Root.Name == "details" ? doc.Root.Element("movie") : null;
        }

        /// <summary>
        /// True for a readable film XML of the form in use, holding a plot and a director when
        /// those checks are ticked.
        /// </summary>
        public static bool ValidateXML(string path)
        {
            XElement movie;

            try
            {
                movie = GetMovieElement(path);
            }
            catch (Exception)
            {
                // Any failure, whether reading the file or parsing it a second time, makes the
                // file count as invalid.
                return false;
            }

            if (movie == null)
            {
                return false;
            }

            // A missing element casts to null, so a missing, empty or all-space plot all fail
            // alike.
            if (GetValidatePlot() && String.IsNullOrWhiteSpace((string)movie.Element("plot")))
            {
                return false;
            }

            if (GetValidateDirector() && String.IsNullOrWhiteSpace((string)movie.Element("director")))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fills the fields that Mede8er.db keeps; the hash comes from the folder's name, so a
        /// film keeps one row however its row is written.
        /// </summary>
        public static void GetFilmDetailsFromXML(cFilmXML film, DateTime lastWriteTime)
        {
            // This gives null for an XML that is not of the form in use, and the next line would
            // then throw; it holds only for files that ValidateXML accepts.
            XElement movie = GetMovieElement(film.XMLPathAndName);

            film.YearMade = (string)movie.Element("year") ?? "";
            film.Rating = (string)movie.Element("rating") ?? "";
            // Genre elements are found at any depth; genres " Drama ", "" and "Comedy" become
            // "Drama/Comedy".
            film.Genres = String.Join("/", movie.Descendants("genre").Select(genre => genre.Value.Trim()).Where(genre => genre.Length > 0));
            // The fixed format and the invariant culture make the text the same on every machine;
            // HH is 24-hour, so 2:05:09 pm gives 14:05:09.
            film.Timestamp = lastWriteTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            film.Hashcode = cDatabaseRoutines.CreateMD5Hash(film.FilmDirectory);
        }

        /// <summary>
        /// Writes each '&amp;' that does not start an entity as "&amp;amp;".
        /// </summary>
        public static string CleanInvalidXML(string xml)
        {
            // The lookahead consumes nothing, so only the bare '&' is replaced: "Tom & Jerry &amp;
            // co" becomes "Tom &amp; Jerry &amp; co", and "&#38;" is left alone.
            return Regex.Replace(xml, "&(?!(amp|lt|gt|quot|apos|#[0-9]+|#x[0-9a-fA-F]+);)", "&amp;");
        }
    }
}
