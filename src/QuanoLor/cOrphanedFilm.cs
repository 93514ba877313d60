/*
 * Plain data holder for a film folder name, together with the jukebox path it belongs to and
 * whether that jukebox uses the Jukebox+ layout.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using System.Xml.Serialization;



namespace QuanoLor
{
    class cOrphanedFilm
    {
        private string filmDirectoryName;

        public string FilmDirectoryName
        {
            get { return filmDirectoryName; }
            set { filmDirectoryName = value; }
        }

        private string jukeboxPath;

        public string JukeboxPath
        {
            get { return jukeboxPath; }
            set { jukeboxPath = value; }
        }

        /// <summary>
        /// In this program's jukebox code, Jukebox+ means film folders sit under the jukebox's
        /// "data" subfolder.
        /// </summary>
        private bool jukeboxPlus;

        public bool JukeboxPlus
        {
            get { return jukeboxPlus; }
            set { jukeboxPlus = value; }
        }
    }
}
