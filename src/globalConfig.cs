/*
 * Holds program-wide settings as public static fields: screen and icon sizes, folder and file
 * names, default page settings and allowed character sets. None is readonly, so an assignment
 * anywhere changes the value for every later reader. Plate reads four of the Default values when
 * each instance is built, and IRFile combines IRFolderName into its path on each call.
 */
using System.Drawing;

namespace Plate3
{
    public class globalConfig
    {
        #region Globals
        public static int IconHeight = 60;
        public static int IconWidth = 60;
        /// <summary>
        /// The right-most layout column, at Left 165, plus IconWidth 60 reaches 225, inside
        /// ScreenWidth 240.
        /// </summary>
        public static int ScreenHeight = 320;
        public static int ScreenWidth = 240;

        public static string IconLibraryFolderName = "Icon Library";
        public static string IconFolderBase = "ICON";
        public static string ImagesFolderName = "IMAGES";
        public static string IRFolderName = "IRSAVE";
        public static string HomePageFolderName = "start";
        public static string SetupFolderName = "setup";
        public static string PIRFolderName = "PIR";
        public static string SplashFolderName = "SPLASH";
        public static string ScreenSaverButtonFolderName = "saver";
        public static string PollButtonFolderName = "poll";

        public static string ConfigFileName = "config.txt";
        public static string BacklightPowerFileName = "blpower.txt";
        public static string BacklightTimeFileName = "bltime.txt";
        public static string PIRTimeFileName = "pirtime.txt";
        public static string ScreensaverFileName = "saver.bmp";
        public static string PollTimeFileName = "polltime.txt";
        public static string BackgroundColourFileName = "back.txt";
        public static string TextColourFileName = "text.txt";

        public static int DefaultBacklightPower = 50;
        public static int DefaultbacklightTime = 10;
        public static int DefaultPIRTime = 10;
        public static int DefaultPollingTime = 1000;
        public static Color DefaultBackgroundColour = Color.Black;
        public static Color DefaultTextColour = Color.White;

        #endregion

        public static string TitleBase = "Brilatec A6500 Keypad Programmer";

        /// <summary>
        /// Each set lists every allowed character once, and the hex set holds both letter cases.
        /// </summary>
        public static string ValidIconNameCharacters = "0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ_-";
        public static string validHexDigits = "0123456789ABCDEFabcdef";
    }


}
