/*
 * Checks the rules behind the jukebox run one at a time. It covers which film XML files pass under
 * the plot, director and thumbgen settings, and how one film's details are read. It also checks
 * which films count as new since the last scan, how a day count drops aged films from a jukebox,
 * and how the new genre and cover badge are applied. Each test resets the settings first and
 * builds its films in fresh folders through the Films helpers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Xunit;

namespace QuanoLor.Tests
{
    /// <summary>
    /// The rules that Create Jukebox, Regenerate and Delete Movie rest on.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Each case gets its own file in its own new folder, and the returned path points at it.
        /// </summary>
        private static string WriteXml(string xml)
        {
            string path = Path.Combine(Films.NewFolder(), "film.xml");
            File.WriteAllText(path, xml);
            return path;
        }


        [Fact]
        public void ValidateXMLTellsAFilmXmlOfTheFormInUse()
        {
            Films.ResetSettings();
            string full = WriteXml(Films.MovieXml("Drama"));
            string noPlot = WriteXml("<details><movie><title>A</title><director>D</director><plot> </plot></movie></details>");
            string noDirector = WriteXml("<details><movie><title>A</title><plot>P</plot></movie></details>");
            string thumbgen = WriteXml("<movie><title>A</title></movie>");
            string other = WriteXml("<trailers><movie/></trailers>");
            string notXml = WriteXml("about a film");
            string bareAmpersand = WriteXml("<details><movie><title>Tom & Jerry &amp; friends</title></movie></details>");

            // With default settings a details/movie file passes even with a blank plot and no
            // director. A bare movie root, another root element, plain text and a missing file all
            // give false rather than throwing.
            Assert.True(JukeBoxXMLRoutines.ValidateXML(noPlot));
            Assert.False(JukeBoxXMLRoutines.ValidateXML(thumbgen));
            Assert.False(JukeBoxXMLRoutines.ValidateXML(other));
            Assert.False(JukeBoxXMLRoutines.ValidateXML(notXml));
            Assert.False(JukeBoxXMLRoutines.ValidateXML(Path.Combine(Films.NewFolder(), "missing.xml")));
            // A bare ampersand does not fail the file. CleanInvalidXML turns a bare & into &amp;
            // and leaves &amp; and &#38; as they are.
            Assert.True(JukeBoxXMLRoutines.ValidateXML(bareAmpersand));
            Assert.Equal("Tom &amp; Jerry &amp; friends &#38;", JukeBoxXMLRoutines.CleanInvalidXML("Tom & Jerry &amp; friends &#38;"));

            JukeBoxXMLRoutines.SetValidatePlot(true);
            JukeBoxXMLRoutines.SetValidateDirector(true);
            Assert.True(JukeBoxXMLRoutines.ValidateXML(full));
            // With the plot check on, the whitespace-only plot counts as missing; with the
            // director check on, the absent director does.
            Assert.False(JukeBoxXMLRoutines.ValidateXML(noPlot));
            Assert.False(JukeBoxXMLRoutines.ValidateXML(noDirector));

            JukeBoxXMLRoutines.SetValidatePlot(false);
            JukeBoxXMLRoutines.SetValidateDirector(false);
            JukeBoxXMLRoutines.SetThumbgen(true);
            // Thumbgen reverses which form is accepted: the bare movie root now passes and the
            // details form fails.
            Assert.True(JukeBoxXMLRoutines.ValidateXML(thumbgen));
            Assert.False(JukeBoxXMLRoutines.ValidateXML(full));
        }

        [Fact]
        public void FilmDetailsGiveOneRowPerFolder()
        {
            Films.ResetSettings();
            string folder = Films.MakeFilm(Films.NewFolder(), "Alien",
                xml: "<details><movie><year>1979</year><rating>8</rating><genres><genre>Horror</genre><genre>Science Fiction</genre></genres></movie></details>");
            cFilmXML film = new cFilmXML();
            film.XMLPathAndName = Path.Combine(folder, "Alien.xml");

            // The timestamp is the given moment as yyyy-MM-dd HH:mm:ss, the genres are joined with
            // "/", and the hash is CreateMD5Hash of the folder name, not of the file.
            JukeBoxXMLRoutines.GetFilmDetailsFromXML(film, new DateTime(2013, 3, 27, 21, 5, 9));

            Assert.Equal("1979", film.YearMade);
            Assert.Equal("8", film.Rating);
            Assert.Equal("Horror/Science Fiction", film.Genres);
            Assert.Equal("2013-03-27 21:05:09", film.Timestamp);
            Assert.Equal(cDatabaseRoutines.CreateMD5Hash("Alien"), film.Hashcode);
        }

        [Fact]
        public void NewAndModifiedSkipsFilmsWrittenBeforeTheLastScan()
        {
            Films.ResetSettings();
            string share = Films.NewFolder();
            string old = Films.MakeFilm(share, "Alien");
            Films.MakeFilm(share, "Brazil");
            // Alien's XML is dated two days back, and the scan recorded below one day back lies
            // between it and Brazil's fresh file.
            File.SetLastWriteTime(Path.Combine(old, "Alien.xml"), DateTime.Now.AddDays(-2));
            Stack<string> directories = cJukeboxUtilities.GetDirectories(share, "about.jpg");

            // Before any scan was recorded, every film counts.
            Assert.Equal(2, cJukeboxUtilities.GetXMLFiles(directories, true).Count);

            // With true only files written after the last scan count, so Alien drops out; with
            // false the scan date is ignored and both remain.
            JukeBoxXMLRoutines.AddLastScannedDate(DateTime.Now.AddDays(-1));
            Assert.Equal(new[] { "Brazil" }, cJukeboxUtilities.GetXMLFiles(directories, true).Select(film => film.FilmDirectory));
            Assert.Equal(2, cJukeboxUtilities.GetXMLFiles(directories, false).Count);
        }

        [Fact]
        public void JukeboxWithADayCountKeepsOnlyYoungerFilms()
        {
            Films.ResetSettings();
            string share = Films.NewFolder(), jukebox = Films.NewFolder();
            Films.MakeFilm(share, "Alien");
            string old = Films.MakeFilm(share, "Brazil");
            cFilmshare filmshare = Films.AddShare(share);
            cJukeboxLocation recent = Films.AddJukebox(jukebox, days: "7", plus: true);

            // Brazil was added to the jukebox while it was new, and has aged since.
            cJukeboxUtilities.AddFilmToJukeBox(cJukeboxUtilities.GetXMLFiles(cJukeboxUtilities.GetDirectories(old, "about.jpg"), false)[0], recent, filmshare);
            // The source folder and the jukebox's about.jpg are both aged 30 days, past the limit
            // of 7, so the run must drop Brazil's folder and row while adding the fresh Alien.
            Films.Age(old, 30);
            Films.Age(Path.Combine(jukebox, "data", "Brazil", "about.jpg"), 30);

            Films.RunUnattended();

            Assert.True(File.Exists(Path.Combine(jukebox, "data", "Alien", "about.jpg")));
            Assert.False(Directory.Exists(Path.Combine(jukebox, "data", "Brazil")));
            Assert.Equal(new[] { "//data/Alien" }, Films.Rows(jukebox).Keys);
        }

        [Fact]
        public void NewFilmsGetTheNewGenreAndABadgedCover()
        {
            Films.ResetSettings();
            string share = Films.NewFolder(), jukebox = Films.NewFolder();
            Films.MakeFilm(share, "Alien");
            // Brazil is aged 30 days, past the 14 day window, so only Alien and Clue get New put
            // in front of Horror.
            Films.Age(Films.MakeFilm(share, "Brazil"), 30);
            // A new film without the optional folder.jpg has no cover to badge.
            File.Delete(Path.Combine(Films.MakeFilm(share, "Clue"), "folder.jpg"));
            Films.AddShare(share);
            Films.AddJukebox(jukebox);
            JukeBoxXMLRoutines.SetNewGenreFlag(true);
            JukeBoxXMLRoutines.SetNewGenre("New");
            JukeBoxXMLRoutines.SetNewFilmDays(14);
            JukeBoxXMLRoutines.SetNewJPG(true);
            // The badge is drawn only when new.png sits beside the running executable: here, the test host.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "new.png"),
                Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "new.png"), true);

            Films.RunUnattended();

            Assert.Equal(new Dictionary<string, string> { { "Alien", "New/Horror" }, { "Brazil", "Horror" }, { "Clue", "New/Horror" } }, Films.Rows(jukebox));
            using (Image cover = Image.FromFile(Path.Combine(jukebox, "Alien", "folder.jpg")))
            {
                // The badged cover reads back 160 pixels wide.
                Assert.Equal(160, cover.Width);
            }
            // folder.med appears only for a new film with a cover; Brazil is not new, and Clue had
            // no folder.jpg to copy or badge.
            Assert.True(File.Exists(Path.Combine(jukebox, "Alien", "folder.med")));
            Assert.False(File.Exists(Path.Combine(jukebox, "Brazil", "folder.med")));
            Assert.False(File.Exists(Path.Combine(jukebox, "Clue", "folder.jpg")));
            // The run, the new film refresh among it, leaves Mede8er.db closed.
            Assert.False(Films.IsOpen(Path.Combine(jukebox, "Mede8er.db")));
        }
    }
}
