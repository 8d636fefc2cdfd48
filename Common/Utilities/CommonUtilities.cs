using System;
using System.Data;
using System.IO;
using System.Media;
using System.Windows.Forms;

namespace EvmeNia.Common.Utilities
{
    /// <summary>
    /// Shared helpers for every screen: the modes and save results passed between the screens and
    /// the host, the images and sounds of the program, the error log and the report definitions.
    /// One instance per process, made by the main window with the program's folder.
    /// </summary>
    public class CommonUtilities : IDisposable
    {
        #region PUBLIC ENUMS

        /// <summary>
        /// What a screen is opened for.
        /// </summary>
        public enum Mode
        {
            None,
            New,
            Edit,
            Read,
            Delete,
            Print
        }

        /// <summary>
        /// The outcome of a save, amend or delete, as the screens report it to BaseControl.
        /// </summary>
        public enum ModeActionStatus
        {
            None,
            SavedSuccessfully,
            ModifiedSuccessfully,
            SaveFailed,
            ModificationFailed,
            ValidationFailed,
            DeletedSuccessfully,
            DeleteFailed,
            WarningOccurred
        }

        /// <summary>
        /// The sounds the program plays.
        /// </summary>
        public enum Audibles
        {
            OpenMenu,
            CloseMenu,
            WinNotifyStop,
            WinNotifyDone
        }

        #endregion

        /// <summary>
        /// Carries a row and tables from one screen to another through the host.
        /// </summary>
        public class InformationContainer
        {
            private bool m_SendDataToNextControl;
            private DataRow m_Data;
            private DataTable[] m_DataList;
            private object[] m_Items;

            public InformationContainer(bool sendDataToNextControl, DataRow row, DataTable[] dataList)
                : this(sendDataToNextControl, row, dataList, null)
            {
            }

            public InformationContainer(bool sendDataToNextControl, DataRow row, DataTable[] dataList, object[] items)
            {
                m_SendDataToNextControl = sendDataToNextControl;
                m_Data = row;
                m_DataList = dataList;
                m_Items = items;
            }

            public bool SendDataToNextControl
            {
                get { return m_SendDataToNextControl; }
            }

            public DataRow Data
            {
                get { return m_Data; }
            }

            public DataTable[] DataList
            {
                get { return m_DataList; }
            }

            public object[] Items
            {
                get { return m_Items; }
            }
        }

        private static CommonUtilities m_CommonUtilities = null;
        private static string m_StartUpPath = Application.StartupPath;
        private SoundPlayer m_SoundPlayer = null;

        private CommonUtilities(string startUpPath)
        {
            m_StartUpPath = startUpPath;
        }

        /// <summary>
        /// Returns the instance made by the main window, or null before it is made.
        /// </summary>
        public static CommonUtilities GetCommonUtilities()
        {
            return m_CommonUtilities;
        }

        /// <summary>
        /// Makes the instance once; the folder is used only the first time.
        /// </summary>
        public static CommonUtilities GetCommonUtilities(string startUpPath)
        {
            if (m_CommonUtilities == null)
            {
                m_CommonUtilities = new CommonUtilities(startUpPath);
            }
            return m_CommonUtilities;
        }

        /// <summary>
        /// Appends the error, with the time, to error.log in the program's folder.
        /// </summary>
        public static void WriteLog(Exception exception)
        {
            try
            {
                File.AppendAllText(Path.Combine(m_StartUpPath, "error.log"), string.Format("{0}: {1}{2}", DateTime.Now, exception, Environment.NewLine));
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// An image or sound of the program by its name; null when there is none.
        /// </summary>
        public object GetResource(string resourceName)
        {
            return ObleRia.Properties.Resources.ResourceManager.GetObject(resourceName);
        }

        /// <summary>
        /// Plays one of the program's sounds; wait tells whether to wait until it ends.
        /// </summary>
        public void PlayAudio(Audibles audible, bool wait)
        {
            string[] names = { "EVMENIA_ON_MENU_OPEN", "EVMENIA_ON_MENU_CLOSE", "EVMENIA_PICK_UP", "EVMENIA_ON_EXIT" };
            Stream sound = GetResource(names[(int)audible]) as Stream;
            if (sound == null)
            {
                return;
            }
            try
            {
                m_SoundPlayer = new SoundPlayer(sound);
                if (wait)
                {
                    m_SoundPlayer.PlaySync();
                }
                else
                {
                    m_SoundPlayer.Play();
                }
            }
            catch (Exception exception)
            {
                WriteLog(exception);
            }
        }

        /// <summary>
        /// The report definition a report screen shows, in the Reports folder of the program.
        /// </summary>
        public string GetReportFilePath(UIControlFactory.ControlType controlType)
        {
            return Path.Combine(Path.Combine(m_StartUpPath, "Reports"), controlType.ToString() + ".rdlc");
        }

        public void Dispose()
        {
            if (m_SoundPlayer != null)
            {
                m_SoundPlayer.Dispose();
                m_SoundPlayer = null;
            }
            m_CommonUtilities = null;
        }
    }
}
