using System;
using System.Data;
using System.Windows.Forms;

namespace GUIComponents
{
    /// <summary>
    /// Holds all user configuration data and methods to
    /// easily manage such data.
    /// </summary>
    /// 
    public static class ConfigurationManagement
    {

        #region User Configuration Variables

        /// <summary>
        /// There is a default profile value that
        /// should always be in there, but the user 
        /// may not always be using it.
        /// </summary>
        private static string DefaultProfileKey = "Default";

        /// <summary>
        /// The file that all configuration goes in
        /// </summary>
        private static string configFileName = "config.xml";

        /// <summary>
        /// Where the config file will go. In orion its a special
        /// folder, outside of orion, just the path to that file
        /// And may be modified later on
        /// </summary>
        private static string configFilePath = "";

        /// <summary>
        /// Stores the current Profile
        /// </summary>
        private static int CurrentProfile = -1;

        /// <summary>
        /// Keeps track if the app configuration has changed
        /// </summary>
        public static bool AppConfigurationChanged = false;

        /// <summary>
        /// Keeps track if the profile has changed
        /// </summary>
        public static bool ProfileChanged = false;

        /// <summary>
        /// Where all configuration data goes
        /// </summary>
        public static DataSetConfigurations DS;
        #endregion

        /// <summary>
        /// Initiates the configurations. And fixes any missing default components
        /// </summary>
        public static void Init()
        {
            //only run if not already loaded
            if (DS != null) return;

            //create the dataset
            DS = new DataSetConfigurations();
            // Personal is the user's documents folder. The settings folder under it is not
            // created here; Save creates it before it writes the file.
            configFilePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\Orion SteadyStar\\";
            if (!Load())
            {
                //Couldnt find a configuration, create the default one
                //then save it
                // TrackBoxSize holds the index into the main window's box-size list, not a size in
                // pixels: 0 is the 40x40 box.
                DS.Profile.AddProfileRow(DefaultProfileKey, "", "", "", 640, 480, 33300, 0, 5, 0, 0, 0, 10.0f, 0, 16, 2, 35, 10, 5, 15, 0, 185.0F, false, 12, 0, 0, 0, 0, 1, false, 1500, true, 0, 25.0F, 35.0F, true, 100);
                // The default profile ID is kept as text in the Value column. GetDefaultProfileID
                // converts it back to int.
                DS.AppConfigurations.AddAppConfigurationsRow(DefaultProfileKey, "0");
                ConfigurationManagement.Save();
            }

            // The current profile starts as the default profile. It is -1 if no default can be
            // found or parsed.
            CurrentProfile = GetDefaultProfileID();

            // The change handlers are hooked by Load on each new dataset. The flags that the
            // initial read or the default profile sets are cleared by Load or Save.
        }

        /// <summary>
        /// This will trigger if anything in the profile table changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void Profile_ProfileRowChanged(object sender, DataSetConfigurations.ProfileRowChangeEvent e)
        {
            ProfileChanged = true;
        }

        /// <summary>
        /// This will trigger if anything in the Appconfiguration changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void AppConfigurations_AppConfigurationsRowChanged(object sender, DataSetConfigurations.AppConfigurationsRowChangeEvent e)
        {
            AppConfigurationChanged = true;
        }

        /// <summary>
        /// Deletes the current profile table rows
        /// </summary>
        /// <returns></returns>
        public static bool ClearData()
        {
            //re-create the dataset (its easiest this way)
            DS.Dispose();
            // The new dataset is empty. CurrentProfile keeps its old value.
            DS = new DataSetConfigurations();
            //hook events (will always fire)
            DS.AppConfigurations.AppConfigurationsRowChanged += new DataSetConfigurations.AppConfigurationsRowChangeEventHandler(AppConfigurations_AppConfigurationsRowChanged);
            DS.Profile.ProfileRowChanged += new DataSetConfigurations.ProfileRowChangeEventHandler(Profile_ProfileRowChanged);
            return true;
        }

        /// <summary>
        /// Save the current profile
        /// Save the app configurations
        /// and Save(write) to the appropriate file
        /// </summary>
        /// <returns></returns>
        public static bool Save()
        {
            //mark the items not pending changes so writes
            //should only have to happen if changes are made
            //in the mean time.
            DS.AcceptChanges();

            //Write the files
            // WriteXml does not create the folder, so it is created first (a no-op once it exists).
            System.IO.Directory.CreateDirectory(configFilePath);
            DS.WriteXml(configFilePath + configFileName);

            //mark the current changes as saved
            ProfileChanged = false;
            AppConfigurationChanged = false;
            return true;
        }


        /// <summary>
        /// Save the current profile as a new profile
        /// And save the app configurations
        /// and Save(write) to the appropriate file
        /// </summary>
        /// <returns></returns>
        public static bool SaveAsNew(string name)
        {
            DataSetConfigurations.ProfileRow current = ConfigurationManagement.GetCurrentProfile();
            DS.Profile.AddProfileRow(name , current.CameraFriendlyName, current.SubType, current.SubTypeName, current.Width, current.Height, current.AverageTimeBetweenFrames, current.DitherSize, current.MotorSpeed, current.Delay, current.FramesToSkip, current.Feedback, current.MinimumSNR, current.TrackBoxSize, current.StarSize, current.RACalTime, current.ActvLvl, current.RASettleLvl, current.DECCalTime, current.DECSettleLvl, current.RotatorCurStep, current.RotatorMaxAngle, current.RotatorReverse, current.RotatorSpeed, current.RotatorZero, current.TimeZone, current.Longitude, current.Latitude, current.Sampling, current.InvertRA, current.DelayBetweenMountBumps, current.InvertDEC, current.MountGuideType, current.ParallelError, current.OrthogonalError, current.UseCalibrationBox, current.CalibrationBoxSize);
            // Undo any unsaved edits on the source row so they survive only in the new copy. This
            // must run before Save, because AcceptChanges in Save would make the edits permanent
            // and RejectChanges would then have nothing to undo.
            current.RejectChanges();
            ConfigurationManagement.Save();
           
            // Save has already cleared these flags. Clearing them again here keeps this method's
            // result independent of Save.
            ProfileChanged = false;
            AppConfigurationChanged = false;
            return true;
        }


        /// <summary>
        /// Read the appropriate config file into memory
        /// </summary>
        /// <returns></returns>
        public static bool Load()
        {
            DS.Dispose();
            DS = new DataSetConfigurations();
            //hook events (will always fire)
            DS.AppConfigurations.AppConfigurationsRowChanged += new DataSetConfigurations.AppConfigurationsRowChangeEventHandler(AppConfigurations_AppConfigurationsRowChanged);
            DS.Profile.ProfileRowChanged += new DataSetConfigurations.ProfileRowChangeEventHandler(Profile_ProfileRowChanged);

            try
            {
                // A missing or unreadable file lands in the catch and returns false. Init then
                // builds and saves a default profile.
                DS.ReadXml(configFilePath + configFileName);
            }
            catch
            {
                return false;
            }
            //mark the current changes as saved
            ProfileChanged = false;
            AppConfigurationChanged = false;
            return true;
        }

        /// <summary>
        /// Retrieves the ID of the current profile in
        /// app configuration table
        /// </summary>
        /// <returns></returns>
        public static int GetDefaultProfileID()
        {
            // DefaultProfileKey is a fixed key with no quotes, so building the filter by
            // concatenation stays a valid expression.
            DataRow[] rows = DS.AppConfigurations.Select("Key = '" + DefaultProfileKey + "'");
            if (rows.Length == 0)
            {
                // SetDefaultProfile adds the key row only when at least one profile exists. So
                // this recursion runs at most once. With an empty Profile table it returns false
                // and we give -1.
                if (SetDefaultProfile())
                {
                    return GetDefaultProfileID();
                }
                return -1;
            }
            int defaultID = 0;
            bool s = false;
            try
            {
                // Value is stored as a string, so a non-numeric entry fails conversion and is
                // reported as -1 instead of throwing.
                defaultID = Convert.ToInt32(rows[0]["Value"]);
                s = true;
            }
            catch { }
            if (s == false) return -1;

            return defaultID;
        }

        /// <summary>
        /// Gets the default profile
        /// </summary>
        /// <returns></returns>
        public static DataSetConfigurations.ProfileRow GetDefaultProfile()
        {
            int id = GetDefaultProfileID();
            return GetProfileByID(id);
        }

        /// <summary>
        /// Gets the current profile
        /// </summary>
        /// <returns></returns>
        public static DataSetConfigurations.ProfileRow GetCurrentProfile()
        {
            return GetProfileByID(CurrentProfile);
        }

        /// <summary>
        /// Gets a profile by passed id number
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static DataSetConfigurations.ProfileRow GetProfileByID(int id)
        {

            DataSetConfigurations.ProfileRow[] rows = (DataSetConfigurations.ProfileRow[])
            DS.Profile.Select("ID = '" + id + "'");
            if (rows.Length > 0)
            {
                // If there are several matches, the first one is used. No match returns null, so
                // callers must check for it.
                return rows[0];
            }
            return null;
        }

        /// <summary>
        /// Sets any profile to be the default. Useful if
        /// a profiles been deleted, and its needed to reset
        /// to a default.
        /// </summary>
        /// <returns></returns>
        public static bool SetDefaultProfile()
        {
            // An empty filter selects every profile, sorted by ID, so the lowest ID becomes the
            // default.
            DataSetConfigurations.ProfileRow[] rows = (DataSetConfigurations.ProfileRow[])
                DS.Profile.Select("", "ID asc");
            //Get first row
            if (rows.Length > 0)
            {
                SetDefaultProfile((int)rows[0][DS.Profile.IDColumn]);
                return (true);
            }
            return false;
        }

        /// <summary>
        /// sets the default of the overall program
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool SetDefaultProfile(int id)
        {

            //see if id exists exists
            if (GetProfileByID(id) == null)
            {
                return false;
            }
            //create entry if it doesnt already
            DataRow[] rows = DS.AppConfigurations.Select("Key = '" + DefaultProfileKey + "'");
            if (rows.Length == 0)
            {
                DS.AppConfigurations.AddAppConfigurationsRow(DefaultProfileKey, id.ToString());
            }
            else //just change it
            {
                // An int is assigned to the Value column, and the DataRow converts it to that
                // column's type. This raises AppConfigurationsRowChanged only if handlers are
                // attached.
                rows[0]["Value"] = id;
            }
            return true;
        }

        /// <summary>
        /// Sets the current profile
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool SetCurrentProfile(int id)
        {
            // The id is not checked, so GetCurrentProfile returns null for an unknown id. The
            // change flags are cleared because switching profiles starts a fresh edit session.
            CurrentProfile = id;
            ProfileChanged = false;
            AppConfigurationChanged = false;
            return true;
        }


        /// <summary>
        /// Checks if profile or app configuration has changed
        /// </summary>
        /// <returns></returns>
        public static bool HasChanges()
        {
            // Both flags are plain bools, so the non-short-circuit | gives the same result as ||.
            return (ProfileChanged | AppConfigurationChanged);
        }

    }

}
