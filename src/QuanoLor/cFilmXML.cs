/*
 * Holds one film's details. The database routines write its year, rating, timestamp, hash and
 * genres as text, and FilmDirectory gives the folder name taken from XMLPathAndName.
 */
using System;
using System.IO;

namespace QuanoLor
{
    public class cFilmXML
    {
        public string XMLPathAndName { get; set; }

        public DateTime ParentDirectoryCreationDate { get; set; }
        public string YearMade { get; set; }
        public string Rating { get; set; }
        public string Timestamp { get; set; }
        public string Hashcode { get; set; }
        public string Genres { get; set; }
        public cFilmshare Filmshare { get; set; }
        public bool Watched { get; set; }
        public bool NewFilm { get; set; }

        public string FilmDirectory
        {
            get
            {
                // Needs XMLPathAndName to be set, since a null path throws. For example,
                // "D:/Films/Alien/Alien.xml" gives "Alien".
                return new FileInfo(this.XMLPathAndName).Directory.Name;
            }
        }

        public cFilmXML()
        {
        }
    }
}
