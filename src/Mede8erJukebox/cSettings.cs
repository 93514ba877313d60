/*
 * Holds one process-wide on/off flag, AutoMode, which starts false.
 */
namespace Mede8erJukebox
{
    public static class cSettings
    {
        private static bool autoMode = false;

        public static bool AutoMode
        {
            get { return cSettings.autoMode; }
            set { cSettings.autoMode = value; }
        }
    }
}
