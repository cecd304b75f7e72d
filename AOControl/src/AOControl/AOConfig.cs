/*
 * Holds application settings as static properties over one strongly typed profile row, plus the
 * shared Engine EG that LoadRotatorConfiguration configures. Reading a column that holds DBNull
 * throws in such a row. Each getter turns that, or any other failure, into a message and a
 * fallback for that property, and each setter checks IsXxxNull before it compares. The
 * CalibrationBoxSize and UseCalibrationBox getters also write their fallback back and save it, so
 * later reads succeed. LoadRotatorConfiguration fills unreadable rotator columns with defaults and
 * then hands the row's values to EG, so EG must be assigned first.
 */
using System;
using GUIComponents;
using CPP_DS_CapSample;

namespace AOControl
{
    /// <summary>
    /// Every setting reads and writes the current profile row PR. Setters save the whole
    /// configuration, and only when the value actually changes. Getters never throw: failures are
    /// reported through ShowError and a fallback value is returned.
    /// </summary>
    public static class AOConfig
    {
        /// <summary>
        /// Taken once, when the class is first used. Every property reads whatever row is held here
        /// at the time of the call, so assigning PR switches all of them to another row.
        /// </summary>
        public static DataSetConfigurations.ProfileRow PR = ConfigurationManagement.GetCurrentProfile();

        /// <summary>
        /// Not set here; LoadRotatorConfiguration calls it, so it needs a non-null engine by then.
        /// </summary>
        public static Engine EG;
        /// <summary>
        /// False only silences the message boxes; getters still return their fallbacks and failed
        /// setters still give up.
        /// </summary>
        public static bool ShowErrors = true;
        /// <summary>
        /// For example, ShowError("RotatorSpeed", true, "x") builds "Error reading property
        /// RotatorSpeed", then a new line and "Extend error message: x", and shows it in a modal
        /// box.
        /// </summary>
        public static void ShowError(string property,bool isGet, string ex)
        {
            if (ShowErrors)
            {
                string text = "Error ";
                if (isGet)
                    text += "reading property " + property;
                else
                    text += "setting property " + property;
                text+="\nExtend error message: "+ex;
                System.Windows.Forms.MessageBox.Show(text);

            }
        }
        public static int RotatorCurStep
        {
            get
            {
                try
                {
                    return PR.RotatorCurStep;
                }
                catch (Exception e1)
                {
                    ShowError("RotatorCurStep",true,e1.Message);
                    // Fallback when the column is null or the row cannot be read.
                    return 0;
                }
            }
            set
            {
                try
                {
                    // The null test must come first, because comparing a null column would throw
                    // and end in an error message instead of storing the value. If the column
                    // holds 5 and value is 5, nothing is written or saved; if the column is null,
                    // value is stored and the whole configuration is saved.
                    if (!PR.IsRotatorCurStepNull() && PR.RotatorCurStep == value) return;
                    PR.RotatorCurStep = value;
                    // A failing save lands in the catch, but the new value is already in the row.
                    ConfigurationManagement.Save();
                }
                catch (Exception e)
                {
                   
                    ShowError("RotatorCurStep", false, e.Message);
                    return;
                }
            }
        }
        public static float RotatorMaxAngle
        {
            get
            {
                try
                {
                    return PR.RotatorMaxAngle;
                }
                catch (Exception e)
                {
                    ShowError("RotatorMaxAngle", true, e.Message);
                    // This read fallback is 180, while LoadRotatorConfiguration writes 185 into an
                    // unreadable column.
                    return 180.0f;
                }
            }
            set
            {
                try
                {
                    // Floats are compared exactly, so any difference, however small, triggers a
                    // save.
                    if (!PR.IsRotatorMaxAngleNull() && PR.RotatorMaxAngle == value) return;
                    PR.RotatorMaxAngle = value;
                    ConfigurationManagement.Save();
                }
                catch (Exception e)
                {
                    ShowError("RotatorMaxAngle", false, e.Message);
                    return;
                }
            }

        }
        public static bool RotatorReverse
        {
            get
            {
                try
                {
                    return PR.RotatorReverse;
                }
                catch (Exception e)
                {
                    ShowError("RotatorReverse", true, e.Message);
                    return false;
                }
            }
            set
            {
                try
                {
                    if (!PR.IsRotatorReverseNull() && PR.RotatorReverse == value) return;
                    PR.RotatorReverse = value;
                    ConfigurationManagement.Save();
                }
                catch (Exception e)
                {
                    ShowError("RotatorReverse", false, e.Message);
                    return;
                }
            }
        }
        public static float RotatorZero
        {
            get
            {
                try
                {
                    return PR.RotatorZero;
                }
                catch (Exception e)
                {
                    ShowError("RotatorZero", true, e.Message);
                    return 0.0f;
                }
            }
            set
            {
                try
                {
                    if (!PR.IsRotatorZeroNull() && PR.RotatorZero == value) return;
                    PR.RotatorZero = value;
                    ConfigurationManagement.Save();
                }
                catch (Exception e)
                {
                    ShowError("RotatorZero", false, e.Message);
                    return;
                }
            }
        }
        public static int RotatorSpeed
        {
            get
            {
                try
                {
                    return PR.RotatorSpeed;
                }
                catch (Exception e)
                {
                    ShowError("RotatorSpeed", true, e.Message);
                    return 0;
                }
            }
            set
            {
                try
                {
                    if (!PR.IsRotatorSpeedNull() && PR.RotatorSpeed == value) return;
                    PR.RotatorSpeed = value;
                    ConfigurationManagement.Save();
                }
                catch (Exception e)
                {
                    ShowError("RotatorSpeed", false, e.Message);
                    return;
                }
            }
        }
        public static int TrackBoxSize
        {
            get
            {
                try
                {
                    return PR.TrackBoxSize;
                }
                catch (Exception e)
                {
                    ShowError("TrackBoxSize", true, e.Message);
                    return 0;
                }
            }
            set
            {
                try
                {
                    if (!PR.IsTrackBoxSizeNull() && PR.TrackBoxSize == value) return;
                    PR.TrackBoxSize = value;
                    ConfigurationManagement.Save();
                }
                catch (Exception e)
                {
                    ShowError("TrackBoxSize", false, e.Message);
                    return;
                }
            }
        }

        public static Int16 CalibrationBoxSize
        {
            get
            {
                try
                {
                    return PR.CalibrationBoxSize;
                }
                catch (Exception e)
                {
                    // Writes the fallback of 100 into the row and saves it, so later reads find a
                    // value. A failure of this repair is swallowed, so the original error is still
                    // shown.
                    try
                    {
                        PR.CalibrationBoxSize = 100;
                        ConfigurationManagement.Save();
                    }
                    catch (Exception) { }
                    ShowError("CalibrationBoxSize", true, e.Message);
                    return 100;
                }
            }
            set
            {
                try
                {
                    if (!PR.IsCalibrationBoxSizeNull() && PR.CalibrationBoxSize == value) return;
                    PR.CalibrationBoxSize = value;
                    ConfigurationManagement.Save();
                }
                catch (Exception e)
                {
                    ShowError("CalibrationBoxSize", false, e.Message);
                    return;
                }
            }
        }



        public static bool UseCalibrationBox
        {
            get
            {
                try
                {
                    return PR.UseCalibrationBox;
                }
                catch (Exception e)
                {
                    // Same repair as in CalibrationBoxSize, storing false.
                    try
                    {
                        PR.UseCalibrationBox = false;
                        ConfigurationManagement.Save();
                    }
                    catch (Exception) { }
                    ShowError("UseCalibrationBox", true, e.Message);
                    return false;
                }
            }
            set
            {
                try
                {
                    if (!PR.IsUseCalibrationBoxNull() && PR.UseCalibrationBox == value) return;
                    PR.UseCalibrationBox = value;
                    ConfigurationManagement.Save();
                }
                catch (Exception e)
                {
                    ShowError("UseCalibrationBox", false, e.Message);
                    return;
                }
            }
        }

        public static int MountGuideType
        {
            get
            {
                try
                {
                    // Stored as an int. The fallback below is the Engine.GuideType value cast to
                    // int, so stored values use that enum's numbering.
                    return PR.MountGuideType;
                }
                catch (Exception e)
                {
                    ShowError("MountGuideType", true, e.Message);
                    // Falls back to ASCOM guiding when the stored value cannot be read.
                    return (int)Engine.GuideType.MOUNT_GUIDE_ASCOM;
                }
            }
            set
            {
                try
                {
                    if (!PR.IsMountGuideTypeNull() && PR.MountGuideType == value) return;
                    PR.MountGuideType = value;
                    ConfigurationManagement.Save();
                }
                catch (Exception e)
                {
                    ShowError("MountGuideType", false, e.Message);
                    return;
                }
            }
        }

        /// <summary>
        /// Probes each rotator column by reading it into a throwaway local. A read that throws is
        /// taken as a missing value and replaced: reverse false, max angle 185, zero 0, speed -1.
        /// The defaults go into the row but are not saved here. RotatorCurStep is not probed, so it
        /// must already hold a value before the final call.
        /// </summary>
        public static void LoadRotatorConfiguration()
        {
            try
            {
                bool tb = PR.RotatorReverse;
            }
            catch
            {
                PR.RotatorReverse = false;
            }
            try
            {
                float tf = PR.RotatorMaxAngle;
            }
            catch
            {
                PR.RotatorMaxAngle = 185;
            }
            try
            {
                float tf = PR.RotatorZero;
            }
            catch
            {
                PR.RotatorZero = 0;
            }
            try
            {
                // Read as a double only to trigger the exception; the value is discarded.
                double td = PR.RotatorSpeed;
            }
            catch
            {
                PR.RotatorSpeed = -1;
            }

            // Reads PR directly rather than through the properties, so an exception here is not
            // turned into a message and reaches the caller.
            EG.SetRotatorConfiguration(PR.RotatorCurStep, PR.RotatorReverse, PR.RotatorZero, PR.RotatorMaxAngle, PR.RotatorSpeed);
        }
    }
}
