/*
 * Plain settings for one jukebox: an ID, a folder path, day criteria stored as text, and two
 * flags.
 */
namespace QuanoLor
{
    public class cJukeboxLocation
    {
        public string JukeboxID { get; set; }
        public string JukeboxPath { get; set; }
        public string CriteriaDays { get; set; }
        public bool ManualJukebox { get; set; }
        public bool JukeboxPlus { get; set; }

        public cJukeboxLocation()
        {
        }
    }
}
