/*
 * Holds the game's fixed tuning constants and exposes a few user options as static properties that
 * read and write the application settings, plus the startup folder used to find data files.
 */
using System.Windows.Forms;

namespace Entrepreneur.World
{
	public class Config
	{
        public const float
            COMPETITION_OVERHEAD = 0.5f,
            EMPLOYEE_TURNOVER = 3f;

        public const int
            CAREER_CHANGE_UNEMPLOYMENT_MONTHS = 6,
            APPLICATION_PHASE_LENGTH = 3,
            AVERAGE_RELATIONSHIP = 5,
            NO_STATUS_MEETING_PENALTY = 10;

        /// <summary>
        /// START_HOUR and WORK_HOUR_PER_DAY set the calendar grid: with 9 and 11 it has rows from
        /// 9:00 to 19:00.
        /// </summary>
        public const byte
            START_HOUR = 9,
            WORK_HOUR_PER_DAY = 11,
            STATUS_MEETING_EXPIRES = 10;

        public const float
            ILLNESS_CHANCE = 0.0038314175f;

        public const int
            ILLNESS_MAX_LENGTH = 7,
            CHILD_CHANCE = 30;

        public const string
            HOMEPAGE = "http://www.game-homepage.example/index.html";

        /// <summary>
        /// Each setter only writes Properties.Settings.Default, and each getter reads the current
        /// settings value.
        /// </summary>
        public static bool CHEAT_ENABLED
        {
            get { return Properties.Settings.Default.CheatsEnabled; }
            set { Properties.Settings.Default.CheatsEnabled = value; }
        }

        public static int WORLD_PREPROCESSING_MONTHS
        {
            get { return Properties.Settings.Default.PreprocessingMonths; }
            set { Properties.Settings.Default.PreprocessingMonths = value; }
        }

        public static int AUTO_SAVE_PERIOD
        {
            get { return Properties.Settings.Default.AutoSavePeriod; }
            set { Properties.Settings.Default.AutoSavePeriod = value; }
        }

        public static bool FULL_SCREEN
        {
            get { return Properties.Settings.Default.FullScreen; }
            set { Properties.Settings.Default.FullScreen = value; }
        }

        public static float PROGRESS_DAY_TIME
        {
            get { return Properties.Settings.Default.ProgressDayTime; }
            set { Properties.Settings.Default.ProgressDayTime = value; }
        }

        /// <summary>
        /// The executable's startup folder; Role builds the path to Data\\Roles.xml from it.
        /// </summary>
        public static string PATH
        {
            get 
            {
                return Application.StartupPath;
            }
        }
	}
}
