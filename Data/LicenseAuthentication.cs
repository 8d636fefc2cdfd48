/*
 * Decides whether the application may run, using an Access database in the application folder, the
 * machine's MAC address, license files beside the database and a trial countdown kept in HKLM. The
 * constructor opens the database and moves any pending settings from the registry into it.
 * AuthenticateLicense must then be called: it fetches the MAC key, reads a 'Trail Version' flag
 * from the database and runs either the full-license check or the trial check. Results come back
 * through IsValid, IsTrailVersionExpired and TrialDuration. Each trial value is kept as three
 * binary registry values, the ciphertext plus its own key and IV, written by EncryptValue and read
 * by DecryptValue.
 */
using System;
using System.IO;
using System.Data;
using System.Globalization;
using System.Text;
using System.Security.Cryptography;
using System.Diagnostics;

using Microsoft.Win32;

using SetupConfiguration;

using EvmeNia.Common.Utilities;

namespace EvmeNia.Data
{
    public sealed class LicenseAuthentication : IDisposable
    {
        #region Constants

        /// <summary>
        /// Day count written on the first trial run; DecryptValue also uses it as a character code
        /// (30) at which decrypted text is cut.
        /// </summary>
        private const int TRAILER_PERIOD = 30;
        /// <summary>
        /// HKLM subkey holding the trial values; each value name below has a matching _KEY and _IV
        /// name holding the key and IV used to encrypt it.
        /// </summary>
        private const string REGISTRY_TRAIL_FOLDER = @"Software\C6577 9A752";
        private const string REGISTRY_TRAIL_DATE = "74GL6";
        private const string REGISTRY_TRAIL_DATE_KEY = "84TY9";
        private const string REGISTRY_TRAIL_DATE_IV = "702XH";
        private const string REGISTRY_REMAINING_TRAIL_DAYS = "74JL6";
        private const string REGISTRY_REMAINING_TRAIL_DAYS_KEY = "84VY9";
        private const string REGISTRY_REMAINING_TRAIL_DAYS_IV = "702ZH";
        private const string REGISTRY_TRAIL_HOURS = "R4736";
        private const string REGISTRY_TRAIL_HOURS_KEY = "ORM95";
        private const string REGISTRY_TRAIL_HOURS_IV = "MB462";

        /// <summary>
        /// Registry folder whose values are copied into the database at construction and then
        /// removed.
        /// </summary>
        private const string REGISTRY_SETTINGS_FOLDER = @"Software\EvmeNia\Settings";

        #endregion

        #region Properties

        /// <summary>
        /// Backed by m_IsGoodSoFar. Each authentication path first sets it false, so it ends true
        /// only when that path succeeds.
        /// </summary>
        public bool IsValid
        {
            get { return m_IsGoodSoFar; }
            private set { m_IsGoodSoFar = value; }
        }

        public bool IsTrailVersionExpired
        {
            get { return m_IsTrailVersionExpired; }
            private set { m_IsTrailVersionExpired = value; }
        }

        public TimeSpan? TrialDuration
        {
            get { return m_TrialDuration; }
            // Stores a fresh TimeSpan built from the value's components down to whole
            // milliseconds; assigning null clears it.
            private set
            {
                m_TrialDuration = null;
                if (value != null)
                    m_TrialDuration = new TimeSpan(value.Value.Days, value.Value.Hours, value.Value.Minutes, value.Value.Seconds, value.Value.Milliseconds);
            }
        }

        /// <summary>
        /// Looks up the ID of the COMMON_ITEM_HEADER row whose ITEM_ID is 'BUSINESS'. It is null
        /// only when no data handler is open, and an empty result makes Rows[0] throw.
        /// </summary>
        private long? BusinessDetailsID
        {
            get
            {
                long? businessID = null;
                if (m_DataHandler != null)
                {
                    DataRequest request = new DataRequest(new string[] { "BUSINESS_ID" }
                                                            , new string[] { "COMMON_ITEM_HEADER" }
                                                            , new string[][] { new string[] { "ID" } }
                                                            , null
                                                            , new string[][] { new string[] { "ITEM_ID = 'BUSINESS'" } }
                                                            , null, false);
                    try
                    {
                        DataTable[] resultSet = m_DataHandler.GetDetails(request);
                        // Rows are read from index 1 of the returned array, as in every query in
                        // this class.
                        businessID = Convert.ToInt64(resultSet[1].Rows[0]["ID"]);
                    }
                    finally
                    {
                        // Disposed in finally so the request's arrays are dropped even when the
                        // query or the conversion throws.
                        request.Dispose();
                    }
                }
                return businessID;
            }
        }

        /// <summary>
        /// Reads the ITEM_VALUE of the 'Trail Version' item under the business header, found
        /// through a second query via BusinessDetailsID, and converts it to bool. It is null only
        /// when no data handler is open, which AuthenticateLicense treats as failure.
        /// </summary>
        private bool? IsTrailVersion
        {
            get
            {
                bool? trailVersion = null;
                if (m_DataHandler != null)
                {
                    DataRequest request = new DataRequest(new string[] { "TRAIL_VERSION" }
                                                            , new string[] { "COMMON_ITEMS" }
                                                            , new string[][] { new string[] { "ITEM_VALUE" } }
                                                            , null
                                                            , new string[][] { new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Trail Version'", BusinessDetailsID) } }
                                                            , null, false);
                    try
                    {
                        DataTable[] resultSet = m_DataHandler.GetDetails(request);
                        trailVersion = Convert.ToBoolean(resultSet[1].Rows[0]["ITEM_VALUE"]);
                    }
                    finally
                    {
                        request.Dispose();
                    }
                }
                return trailVersion;
            }
        }

        #endregion

        #region Data Members

        private bool m_IsGoodSoFar;
        private bool m_IsTrailVersionExpired;
        private DataHandler m_DataHandler;
        /// <summary>
        /// MAC address text set by OnBeforeAuthentication and compared with the decrypted license
        /// text.
        /// </summary>
        private string m_MACKey;

        private string m_ApplicationPath = String.Empty;
        private TimeSpan? m_TrialDuration = null;

        #endregion

        #region Constructors

        /// <summary>
        /// IsValid stays false, with no data handler, unless the path is a non-empty existing
        /// directory. Any failure while opening the database or copying settings is traced and
        /// leaves IsValid false; the exception is not rethrown.
        /// </summary>
        public LicenseAuthentication(string strApplicationPath)
        {
            if (strApplicationPath != null && strApplicationPath.Length > 0 && Directory.Exists(strApplicationPath))
            {
                m_ApplicationPath = strApplicationPath;
                IsValid = true;
                try
                {
                    m_DataHandler = DataHandler.GetDataHandler(DataHandler.DataBaseTechnology.Access, string.Format("{0}\\evmenia.mdb", m_ApplicationPath), null, "<database-password>");
                    InitializeApplicationSettings();
                    IsValid = (m_DataHandler != null);
                }
                catch (Exception)
                {
                    Trace.TraceInformation("{0}{1}", "License Authentication Process", "Unknown decoding mechanism encountered");
                    IsValid = false;
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Resets the outputs first, so every failure path reports an expired trial with no
        /// duration. OnBeforeAuthentication can clear IsValid or throw, so IsValid is checked again
        /// before the database is queried.
        /// </summary>
        public void AuthenticateLicense()
        {
            try
            {
                IsTrailVersionExpired = true;
                TrialDuration = null;
                if (IsValid)
                {
                    OnBeforeAuthentication();
                    if (IsValid)
                    {
                        bool? isTrail = IsTrailVersion;

                        // Cleared before dispatch so that only a successful check turns it back
                        // on; a null flag, which means no data handler, leaves the license
                        // invalid.
                        IsValid = false;
                        if (isTrail != null)
                        {
                            // True only for a stored flag of true; false goes to the full-license
                            // check.
                            if (isTrail.GetValueOrDefault() && isTrail.HasValue)
                                AuthenticateTrailVersion();
                            else
                                AuthenticateFullVersion();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Requires a MAC key and both evmenia.lock and evmenia.lic in the application folder. The
        /// lock file's text is loaded as RSA key XML and used to decrypt the license bytes with
        /// PKCS#1 v1.5 padding (fOAEP false). The result, decoded as UTF-16, must equal the MAC
        /// key, ignoring case. A match sets IsValid and deletes the whole trial folder from HKLM.
        /// Read errors are logged and leave IsValid false; errors from decryption are not caught
        /// here and reach AuthenticateLicense.
        /// </summary>
        private void AuthenticateFullVersion()
        {
            if (m_MACKey != null && m_MACKey.Length > 0)
            {
                IsValid = false;

                string strPKLockFilePath = string.Format("{0}\\evmenia.lock", m_ApplicationPath);
                string strPKLicFilePath = string.Format("{0}\\evmenia.lic", m_ApplicationPath);
                if (File.Exists(strPKLockFilePath) && File.Exists(strPKLicFilePath))
                {
                    FileStream fileStream = null;
                    StreamReader streamReader = null;
                    BinaryReader binaryReader = null;

                    byte[] btaFileContents = null;
                    try
                    {
                        fileStream = File.Open(strPKLockFilePath, FileMode.Open, FileAccess.Read);
                        streamReader = new StreamReader(fileStream);
                        // The path variable is reused to hold the lock file's XML text.
                        strPKLockFilePath = streamReader.ReadToEnd();
                        streamReader.Close();
                        streamReader = null;

                        fileStream.Close();
                        fileStream = null;

                        fileStream = File.Open(strPKLicFilePath, FileMode.Open, FileAccess.Read);
                        binaryReader = new BinaryReader(fileStream);
                        // The buffer is sized to the whole file and filled with a single Read
                        // call.
                        btaFileContents = new byte[fileStream.Length];
                        binaryReader.Read(btaFileContents, 0, btaFileContents.Length);
                    }
                    catch (IOException ioe)
                    {
                        btaFileContents = null;
                        CommonUtilities.WriteLog(ioe);
                    }
                    catch (Exception exc)
                    {
                        btaFileContents = null;
                        CommonUtilities.WriteLog(exc);
                    }
                    finally
                    {
                        if (binaryReader != null)
                            binaryReader.Close();
                        if (streamReader != null)
                            streamReader.Close();
                        if (fileStream != null)
                            fileStream.Close();
                    }

                    if (btaFileContents != null && btaFileContents.Length > 0)
                    {
                        // UnicodeEncoding decodes UTF-16 little-endian, so the license plaintext
                        // must be stored in that encoding to match.
                        UnicodeEncoding utf8Encoding = new UnicodeEncoding();
                        RSACryptoServiceProvider publicKey = new RSACryptoServiceProvider();
                        publicKey.FromXmlString(strPKLockFilePath);
                        btaFileContents = publicKey.Decrypt(btaFileContents, false);

                        // The license path variable is reused for the decrypted text.
                        strPKLicFilePath = utf8Encoding.GetString(btaFileContents);
                        utf8Encoding = null;
                        publicKey.Clear();
                        publicKey = null;

                        if (strPKLicFilePath != null && strPKLicFilePath.Length > 0
                            && strPKLicFilePath.Equals(m_MACKey, StringComparison.InvariantCultureIgnoreCase))
                        {
                            IsValid = true;
                            // Opened only to test that the trial folder exists, and closed before
                            // the tree is deleted.
                            RegistryKey rgkSubKey = Registry.LocalMachine.OpenSubKey(REGISTRY_TRAIL_FOLDER, RegistryKeyPermissionCheck.ReadSubTree);
                            if (rgkSubKey != null)
                            {
                                rgkSubKey.Close();
                                Registry.LocalMachine.DeleteSubKeyTree(REGISTRY_TRAIL_FOLDER);
                            }
                            rgkSubKey = null;
                        }
                    }
                    btaFileContents = null;
                    binaryReader = null;
                    streamReader = null;
                    fileStream = null;
                }
                strPKLockFilePath = null;
                strPKLicFilePath = null;
            }
        }

        /// <summary>
        /// Counts the trial down by the whole days elapsed since the stored trail date. Each of the
        /// three getters creates the trial folder with 30 days on first use, so they must run
        /// before the setters, which open the folder for writing without creating it. Example: 12
        /// days left and a stored date 3 days and 2 hours ago give dayDifference 3, so 9 days
        /// remain, the stored date moves to today's midnight and TrialDuration becomes 9 days. Zero
        /// days left, or a missing date or hours value, marks the trial expired.
        /// </summary>
        private void AuthenticateTrailVersion()
        {
            IsValid = false;
            int remainingDays = GetRemainingTrailDays();

            DateTime? trailDate = GetTrailDate();
            int? trailHoursInTrailDate = GetTrailHoursInTheTrailDate();

            if (trailDate != null && trailHoursInTrailDate != null)
            {
                DateTime savedTrailDateTime = Convert.ToDateTime(trailDate);
                int usedTrailHoursInTrailDate = Convert.ToInt32(trailHoursInTrailDate);

                bool sameTrailDateTime = false;
                bool reverseTrailDateTime = false;

                // Days truncates toward zero, so less than a full 24 hours in either direction
                // gives 0. Only a clock at least one day behind the stored date gives a negative
                // value.
                int dayDifference = DateTime.Now.Subtract(savedTrailDateTime).Days;
                if (dayDifference > 0)
                {
                    remainingDays -= dayDifference;
                    if (remainingDays < 0)
                        remainingDays = 0;
                }
                else if (dayDifference < 0)
                {
                    // A clock set back costs one day, and the stored date is kept rather than
                    // moved backwards.
                    remainingDays--;
                    sameTrailDateTime = false;
                    reverseTrailDateTime = true;
                }
                else
                    sameTrailDateTime = true;

                // Zero or fewer days means expired, and TrialDuration stays null from the reset in
                // AuthenticateLicense.
                if (remainingDays <= 0)
                {
                    IsValid = false;
                    IsTrailVersionExpired = true;
                }
                else
                {
                    IsValid = true;
                    IsTrailVersionExpired = false;
                    TrialDuration = TrialDuration = new TimeSpan(remainingDays, 0, 0, 0);
                    if (dayDifference > 0)
                        savedTrailDateTime = DateTime.Now.Date;
                }

                // Nothing is written when the date is unchanged. The hours value is written back
                // as it was read, with SetTrailHoursInTheTrailDate capping it at 24.
                if (!sameTrailDateTime)
                {
                    SetRemainingTrailDays(remainingDays);
                    if (!reverseTrailDateTime)
                        SetTrailDate(savedTrailDateTime);
                    SetTrailHoursInTheTrailDate(usedTrailHoursInTrailDate);
                }
            }
            else
            {
                IsValid = false;
                IsTrailVersionExpired = true;
            }

            // TrialDuration is non-null here only after the valid branch above, where
            // remainingDays is above zero.
            if (TrialDuration != null)
            {
                if (remainingDays < 0)
                    remainingDays = 0;

                TrialDuration = new TimeSpan(remainingDays, 0, 0, 0);
            }
        }

        /// <summary>
        /// Runs only when the settings folder exists. It finds the business header ID, loads all
        /// COMMON_ITEMS rows for it, and for each registry value name copies a non-empty value into
        /// the ITEM_VALUE of the row whose NAME matches. The table is then saved with ID as the
        /// key. On success the settings folder and its Software\EvmeNia parent are deleted, so the
        /// copy happens once. A value name with no matching row leaves fetchedRows empty, and
        /// indexing it throws; the constructor turns that into IsValid false.
        /// </summary>
        private void InitializeApplicationSettings()
        {
            RegistryKey rgkAppSettingsKey = Registry.LocalMachine.OpenSubKey(REGISTRY_SETTINGS_FOLDER, RegistryKeyPermissionCheck.ReadSubTree);
            if (rgkAppSettingsKey != null)
            {
                DataRequest request = new DataRequest(new string[] { "COMMON_ITEM_HEADER" }
                                                            , new string[] { "COMMON_ITEM_HEADER" }
                                                            , new string[][] { new string[] { "ID" } }
                                                            , null
                                                            , new string[][] { new string[] { "ITEM_ID = 'BUSINESS'" } }
                                                            , null, false);

                DataTable[] resultSet = m_DataHandler.GetDetails(request);
                // Column 0 is ID, the only column requested.
                long businessID = Convert.ToInt64(resultSet[1].Rows[0][0]);

                request = new DataRequest(new string[] { "COMMON_ITEMS" }
                                                           , new string[] { "COMMON_ITEMS" }
                                                           , new string[][] { new string[] { "*" } }
                                                           , null
                                                           , new string[][] { new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0}", businessID) } }
                                                           , null, false);
                resultSet = m_DataHandler.GetDetails(request);

                string[] appSettings = rgkAppSettingsKey.GetValueNames();

                DataRow[] fetchedRows = null;
                foreach (string strAppValueName in appSettings)
                {
                    // Single quotes are doubled because DataTable.Select filter literals are
                    // quoted with them; for example, the name it's becomes NAME = 'it''s'.
                    fetchedRows = resultSet[1].Select(string.Format("NAME = '{0}'", strAppValueName.Replace("'", "''")));
                    // Convert.ToString of a missing value gives an empty string, so both missing
                    // and empty registry values leave the row unchanged.
                    if (rgkAppSettingsKey.GetValue(strAppValueName) != DBNull.Value && Convert.ToString(rgkAppSettingsKey.GetValue(strAppValueName)).Length > 0)
                        fetchedRows[0]["ITEM_VALUE"] = rgkAppSettingsKey.GetValue(strAppValueName);
                    fetchedRows = null;
                }
                rgkAppSettingsKey.Close();

                // A failed save is logged and keeps the registry folder, so the copy runs again on
                // the next construction.
                CommonUtilities.ModeActionStatus iActionStatus = 0;
                try
                {
                    m_DataHandler.Save(resultSet, null, new string[] { "ID" });
                    iActionStatus = CommonUtilities.ModeActionStatus.SavedSuccessfully;
                }
                catch (Exception exc)
                {
                    CommonUtilities.WriteLog(exc);
                    iActionStatus = CommonUtilities.ModeActionStatus.SaveFailed;
                }

                if (iActionStatus == CommonUtilities.ModeActionStatus.SavedSuccessfully || iActionStatus == CommonUtilities.ModeActionStatus.WarningOccurred)
                {
                    Registry.LocalMachine.DeleteSubKey(REGISTRY_SETTINGS_FOLDER);
                    Registry.LocalMachine.DeleteSubKey(@"Software\EvmeNia");
                }
                fetchedRows = null;
            }
            rgkAppSettingsKey = null;
        }

        /// <summary>
        /// Fetches the MAC address through LicenseRegistration, which is disposed whether or not
        /// the call throws. A thrown error clears IsValid and is rethrown to AuthenticateLicense. A
        /// null or blank address is traced and clears IsValid, which stops authentication before
        /// the database is queried.
        /// </summary>
        private void OnBeforeAuthentication()
        {
            if (IsValid)
            {
                LicenseRegistration regLicense = new LicenseRegistration(m_ApplicationPath);

                try
                {
                    m_MACKey = regLicense.GetMACAddress();
                }
                catch (LicenseRegistration.ExtendedCOMException lre)
                {
                    IsValid = false;
                    throw lre;
                }
                catch (Exception graenaeResidualException)
                {
                    IsValid = false;
                    throw graenaeResidualException;
                }
                finally
                {
                    regLicense.Dispose();
                    regLicense = null;
                }

                if (m_MACKey == null || m_MACKey.Trim().Length == 0)
                {
                    Trace.TraceInformation("{0}{1}", "License Authentication Process", "Unknown error encountered before license authentication.");
                    IsValid = false;
                }
            }
        }

        /// <summary>
        /// Creates the trial folder only when it is absent, writing 30 remaining days, the current
        /// time as the trail date and 0 used hours, each encrypted with its own key and IV. When
        /// the folder already exists nothing changes, so repeated calls never reset the countdown.
        /// </summary>
        private void RegisterTrailDetails()
        {
            RegistryKey rgkSubKeyTrail = Registry.LocalMachine.OpenSubKey(REGISTRY_TRAIL_FOLDER);
            if (rgkSubKeyTrail == null)
            {
                rgkSubKeyTrail = Registry.LocalMachine.CreateSubKey(REGISTRY_TRAIL_FOLDER);

                string strSavedDateTime = DateTime.Now.ToString("yyyyMMdd HH:mm:ss");
                string strTrialHours = "0";

                byte[] bytts = null;
                byte[] btaKey = null;
                byte[] btaIV = null;

                // The salt text mixes the current time with its milliseconds, so each value gets
                // different derived key and IV bytes. These bytes are stored beside the ciphertext
                // because DecryptValue uses the stored bytes, not the texts.
                bytts = EncryptValue(Convert.ToString(TRAILER_PERIOD), "HH:MM:SS", Convert.ToString(DateTime.Now) + DateTime.Now.Millisecond.ToString(), ref btaKey, ref btaIV);
                rgkSubKeyTrail.SetValue(REGISTRY_REMAINING_TRAIL_DAYS, bytts, RegistryValueKind.Binary);
                rgkSubKeyTrail.SetValue(REGISTRY_REMAINING_TRAIL_DAYS_KEY, btaKey, RegistryValueKind.Binary);
                rgkSubKeyTrail.SetValue(REGISTRY_REMAINING_TRAIL_DAYS_IV, btaIV, RegistryValueKind.Binary);

                btaIV = null;
                btaKey = null;

                bytts = EncryptValue(strSavedDateTime, "HH:MM:SS", Convert.ToString(DateTime.Now) + DateTime.Now.Millisecond.ToString(), ref btaKey, ref btaIV);
                rgkSubKeyTrail.SetValue(REGISTRY_TRAIL_DATE, bytts, RegistryValueKind.Binary);
                rgkSubKeyTrail.SetValue(REGISTRY_TRAIL_DATE_KEY, btaKey, RegistryValueKind.Binary);
                rgkSubKeyTrail.SetValue(REGISTRY_TRAIL_DATE_IV, btaIV, RegistryValueKind.Binary);

                btaIV = null;
                btaKey = null;
                bytts = EncryptValue(strTrialHours, "yyyyMMdd HH:mm:ss", Convert.ToString(DateTime.Now) + DateTime.Now.Millisecond.ToString(), ref btaKey, ref btaIV);
                rgkSubKeyTrail.SetValue(REGISTRY_TRAIL_HOURS, bytts, RegistryValueKind.Binary);
                rgkSubKeyTrail.SetValue(REGISTRY_TRAIL_HOURS_KEY, btaKey, RegistryValueKind.Binary);
                rgkSubKeyTrail.SetValue(REGISTRY_TRAIL_HOURS_IV, btaIV, RegistryValueKind.Binary);
            }
            rgkSubKeyTrail.Close();
            rgkSubKeyTrail = null;
        }

        /// <summary>
        /// Rewrites the remaining-days value with a new key and IV. The folder must already exist,
        /// as the getters ensure earlier in AuthenticateTrailVersion; passing true opens it for
        /// writing.
        /// </summary>
        private void SetRemainingTrailDays(int remainingDays)
        {
            RegistryKey rgkSubKeyTrail = Registry.LocalMachine.OpenSubKey(REGISTRY_TRAIL_FOLDER, true);

            byte[] byttsRemDays = null;
            byte[] btaKey = null;
            byte[] btaIV = null;

            string strRemainingDays = Convert.ToString(remainingDays);

            byttsRemDays = EncryptValue(strRemainingDays, "HH:MM:SS", Convert.ToString(DateTime.Now) + DateTime.Now.Millisecond.ToString(), ref btaKey, ref btaIV);
            rgkSubKeyTrail.SetValue(REGISTRY_REMAINING_TRAIL_DAYS, byttsRemDays, RegistryValueKind.Binary);
            rgkSubKeyTrail.SetValue(REGISTRY_REMAINING_TRAIL_DAYS_KEY, btaKey, RegistryValueKind.Binary);
            rgkSubKeyTrail.SetValue(REGISTRY_REMAINING_TRAIL_DAYS_IV, btaIV, RegistryValueKind.Binary);

            if (rgkSubKeyTrail != null)
                rgkSubKeyTrail.Close();

            strRemainingDays = null;
            btaIV = null;
            btaKey = null;
            byttsRemDays = null;
            rgkSubKeyTrail = null;
        }

        private void SetTrailDate(DateTime dateTime)
        {
            RegistryKey rgkSubKeyTrail = Registry.LocalMachine.OpenSubKey(REGISTRY_TRAIL_FOLDER, true);

            byte[] bytDate = null;
            byte[] btaKey = null;
            byte[] btaIV = null;

            // Stored in the 'yyyyMMdd HH:mm:ss' format, which GetTrailDate tries first.
            string strSavedDateTime = dateTime.ToString("yyyyMMdd HH:mm:ss");

            bytDate = EncryptValue(strSavedDateTime, "HH:MM:SS", Convert.ToString(DateTime.Now) + DateTime.Now.Millisecond.ToString(), ref btaKey, ref btaIV);
            rgkSubKeyTrail.SetValue(REGISTRY_TRAIL_DATE, bytDate, RegistryValueKind.Binary);
            rgkSubKeyTrail.SetValue(REGISTRY_TRAIL_DATE_KEY, btaKey, RegistryValueKind.Binary);
            rgkSubKeyTrail.SetValue(REGISTRY_TRAIL_DATE_IV, btaIV, RegistryValueKind.Binary);

            if (rgkSubKeyTrail != null)
                rgkSubKeyTrail.Close();

            strSavedDateTime = null;
            btaIV = null;
            btaKey = null;
            bytDate = null;
            rgkSubKeyTrail = null;
        }

        private void SetTrailHoursInTheTrailDate(int intHours)
        {
            RegistryKey rgkSubKeyTrail = Registry.LocalMachine.OpenSubKey(REGISTRY_TRAIL_FOLDER, true);

            // Values above 24 are stored as 24; negative values are left unchanged.
            if (intHours > 24)
                intHours = 24;

            byte[] byttsTrail = null;
            byte[] btaKey = null;
            byte[] btaIV = null;

            string strSavedHours = Convert.ToString(intHours);

            // Unlike the other writers, this one uses the current time formatted to the second,
            // without milliseconds, as the salt text.
            byttsTrail = EncryptValue(strSavedHours, "yyyyMMdd HH:mm:ss", Convert.ToString(DateTime.Now.ToString("yyyyMMdd HH:mm:ss")), ref btaKey, ref btaIV);
            rgkSubKeyTrail.SetValue(REGISTRY_TRAIL_HOURS, byttsTrail, RegistryValueKind.Binary);
            rgkSubKeyTrail.SetValue(REGISTRY_TRAIL_HOURS_KEY, btaKey, RegistryValueKind.Binary);
            rgkSubKeyTrail.SetValue(REGISTRY_TRAIL_HOURS_IV, btaIV, RegistryValueKind.Binary);

            if (rgkSubKeyTrail != null)
                rgkSubKeyTrail.Close();

            strSavedHours = null;
            btaIV = null;
            btaKey = null;
            byttsTrail = null;
            rgkSubKeyTrail = null;
        }

        /// <summary>
        /// Ensures the trial folder exists, then decrypts the remaining-days value. Missing values
        /// make DecryptValue return null, which Convert.ToInt32 turns into 0, so the trial reads as
        /// expired; non-numeric text throws.
        /// </summary>
        private int GetRemainingTrailDays()
        {
            RegisterTrailDetails();
            int remainingDays = 0;

            RegistryKey rgkSubKeyTrail = Registry.LocalMachine.OpenSubKey(REGISTRY_TRAIL_FOLDER);

            byte[] byttsValue = null;
            byte[] btaKey = null;
            byte[] btaIV = null;

            byttsValue = (rgkSubKeyTrail.GetValue(REGISTRY_REMAINING_TRAIL_DAYS)) as byte[];
            btaKey = (rgkSubKeyTrail.GetValue(REGISTRY_REMAINING_TRAIL_DAYS_KEY)) as byte[];
            btaIV = (rgkSubKeyTrail.GetValue(REGISTRY_REMAINING_TRAIL_DAYS_IV)) as byte[];
            remainingDays = Convert.ToInt32(DecryptValue(byttsValue, btaKey, btaIV));

            if (rgkSubKeyTrail != null)
                rgkSubKeyTrail.Close();
            rgkSubKeyTrail = null;

            return remainingDays;
        }

        /// <summary>
        /// Parses the decrypted date with the invariant 'yyyyMMdd HH:mm:ss' format and falls back
        /// to 'dd/MMM/yyyy HH:mm:ss' with the current culture's month names. If both parses fail,
        /// including when the values are missing and the text is null, the exception propagates.
        /// </summary>
        private DateTime? GetTrailDate()
        {
            RegisterTrailDetails();
            DateTime? savedDateTime;

            savedDateTime = null;

            RegistryKey rgkSubKeyTrail = Registry.LocalMachine.OpenSubKey(REGISTRY_TRAIL_FOLDER);

            byte[] byttsValue = null;
            byte[] btaKey = null;
            byte[] btaIV = null;

            byttsValue = (rgkSubKeyTrail.GetValue(REGISTRY_TRAIL_DATE)) as byte[];
            btaKey = (rgkSubKeyTrail.GetValue(REGISTRY_TRAIL_DATE_KEY)) as byte[];
            btaIV = (rgkSubKeyTrail.GetValue(REGISTRY_TRAIL_DATE_IV)) as byte[];

            try
            {
                savedDateTime = DateTime.ParseExact(DecryptValue(byttsValue, btaKey, btaIV), "yyyyMMdd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                savedDateTime = DateTime.ParseExact(DecryptValue(byttsValue, btaKey, btaIV), "dd/MMM/yyyy HH:mm:ss", CultureInfo.CurrentCulture.DateTimeFormat);
            }

            if (rgkSubKeyTrail != null)
                rgkSubKeyTrail.Close();
            rgkSubKeyTrail = null;

            return savedDateTime;
        }

        /// <summary>
        /// Returns null when the decrypted text is missing or empty. Otherwise it keeps only the
        /// numeric characters, so '5' followed by stray control bytes yields 5. Text with no digits
        /// makes Convert.ToInt32 throw on the empty string.
        /// </summary>
        private int? GetTrailHoursInTheTrailDate()
        {
            RegisterTrailDetails();
            int? intHours;

            intHours = null;
            RegistryKey rgkSubKeyTrail = Registry.LocalMachine.OpenSubKey(REGISTRY_TRAIL_FOLDER);

            byte[] byttsValue = null;
            byte[] btaKey = null;
            byte[] btaIV = null;

            byttsValue = (rgkSubKeyTrail.GetValue(REGISTRY_TRAIL_HOURS)) as byte[];
            btaKey = (rgkSubKeyTrail.GetValue(REGISTRY_TRAIL_HOURS_KEY)) as byte[];
            btaIV = (rgkSubKeyTrail.GetValue(REGISTRY_TRAIL_HOURS_IV)) as byte[];

            string strHour = DecryptValue(byttsValue, btaKey, btaIV);
            string strStrippedHour = String.Empty;
            if (strHour != null && strHour.Length > 0)
            {
                for (int i = 0; i < strHour.Length; i++)
                {
                    if (Char.IsNumber(strHour[i]))
                        strStrippedHour += Convert.ToString(strHour[i]);
                }
                intHours = Convert.ToInt32(strStrippedHour);
            }


            if (rgkSubKeyTrail != null)
                rgkSubKeyTrail.Close();
            rgkSubKeyTrail = null;

            return intHours;
        }

        /// <summary>
        /// Encrypts ASCII text with Rijndael and returns the ciphertext, passing back the key and
        /// IV through the ref parameters so they can be stored. With key text present, as every
        /// caller here passes, the key and IV are derived with Rfc2898DeriveBytes (101 iterations),
        /// using the key text as the password and the IV text as the salt. With neither text,
        /// random ones are generated. Null or empty input returns null and leaves the ref
        /// parameters unchanged.
        /// </summary>
        private byte[] EncryptValue(string strValue, string strKey, string strIV, ref byte[] bytKey, ref byte[] bytIv)
        {
            byte[] result = null;
            if (strValue != null && strValue.Length > 0)
            {
                if (strKey == null && strKey.Length == 0 || strIV == null && strIV.Length == 0
                    || strKey != null && strKey.Length > 0 || strIV != null && strIV.Length > 0)
                {
                    ASCIIEncoding esciiEncoding = new ASCIIEncoding();
                    RijndaelManaged encAES = new RijndaelManaged();
                    byte[] bytPlainText = esciiEncoding.GetBytes(strValue);

                    // A 256-bit block exists only in Rijndael, not in AES with its fixed 128 bits,
                    // and DecryptValue must set the same sizes. The key and IV are each 32 bytes
                    // (256 / 8).
                    encAES.BlockSize = 256;
                    encAES.KeySize = 256;

                    if (strKey == null || strKey.Length == 0)
                    {
                        if (strIV == null || strIV.Length == 0)
                        {
                            encAES.GenerateKey();
                            encAES.GenerateIV();
                        }
                        else
                        {
                            byte[] salt = null;
                            byte[] iv = null;
                            salt = esciiEncoding.GetBytes(strKey);
                            iv = esciiEncoding.GetBytes(strIV);
                            Rfc2898DeriveBytes derivedKey = new Rfc2898DeriveBytes(salt, iv, 101);
                            encAES.Key = (derivedKey.GetBytes(encAES.KeySize / 8));
                            encAES.IV = (derivedKey.GetBytes(encAES.BlockSize / 8));
                            derivedKey = null;
                            iv = null;
                            salt = null;
                        }
                    }
                    else
                    {
                        byte[] salt = null;
                        byte[] iv = null;
                        salt = esciiEncoding.GetBytes(strKey);
                        iv = esciiEncoding.GetBytes(strIV);
                        Rfc2898DeriveBytes derivedKey = new Rfc2898DeriveBytes(salt, iv, 101);
                        encAES.Key = (derivedKey.GetBytes(encAES.KeySize / 8));
                        encAES.IV = (derivedKey.GetBytes(encAES.BlockSize / 8));
                        derivedKey = null;
                        iv = null;
                        salt = null;
                    }

                    bytKey = encAES.Key;
                    bytIv = encAES.IV;

                    ICryptoTransform encryptor = encAES.CreateEncryptor();
                    MemoryStream ms = new MemoryStream();
                    CryptoStream enc = new CryptoStream(ms, encryptor, CryptoStreamMode.Write);

                    enc.Write(bytPlainText, 0, bytPlainText.Length);
                    // Appends the default PKCS7 padding, so a 2-character text becomes one 32-byte
                    // block.
                    enc.FlushFinalBlock();

                    result = ms.ToArray();

                    enc.Close(); ms.Close();
                    encryptor.Dispose();
                    ms.Dispose();
                    enc.Dispose();
                    encryptor = null;
                    enc = null;
                    ms = null;
                    bytPlainText = null;
                    encAES = null;
                    esciiEncoding = null;
                }
            }
            return result;
        }

        /// <summary>
        /// Decrypts with the given key and IV and returns ASCII text, or null if any argument is
        /// null. With PaddingMode.None the padding stays in the output, so the text is cut at the
        /// first character with code 12, 30, 31 or 15. Under PKCS7 each pad byte equals the pad
        /// length: a 17-character date in a 32-byte block ends with 15 bytes of value 15, and a
        /// 2-digit day count ends with 30 bytes of value 30.
        /// </summary>
        private string DecryptValue(byte[] bytValue, byte[] bytKey, byte[] bytIV)
        {
            string result = null;
            if (bytValue != null && bytKey != null && bytIV != null)
            {
                byte[] bytEvalPlainText = null;

                RijndaelManaged encAES = new RijndaelManaged();
                ASCIIEncoding esciiEncoding = new ASCIIEncoding();

                encAES.BlockSize = 256;
                encAES.KeySize = 256;
                encAES.Padding = PaddingMode.None;

                ICryptoTransform decryptor = encAES.CreateDecryptor(bytKey, bytIV);
                MemoryStream ms = new MemoryStream(bytValue);
                CryptoStream encStream = new CryptoStream(ms, decryptor, CryptoStreamMode.Read);

                bytEvalPlainText = new byte[bytValue.Length];
                // A single Read into a buffer the size of the ciphertext; because no padding is
                // removed, the plaintext has the same length.
                encStream.Read(bytEvalPlainText, 0, bytEvalPlainText.Length);

                result = esciiEncoding.GetString(bytEvalPlainText).Split('\f')[0];
                result = result.Split(Convert.ToChar(TRAILER_PERIOD))[0];
                result = result.Split(Convert.ToChar(31))[0];
                result = result.Split(Convert.ToChar(15))[0];

                encStream.Close();
                ms.Close();

                encStream.Dispose();
                ms.Dispose();
                decryptor.Dispose();
                encStream = null;
                ms = null;
                decryptor = null;
                esciiEncoding = null;
                encAES = null;
                bytEvalPlainText = null;
            }
            return result;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes the data handler and clears the fields, which leaves IsValid false; the expiry
        /// flag and TrialDuration keep their values.
        /// </summary>
        public void Dispose()
        {
            if (m_DataHandler != null)
                m_DataHandler.Dispose();

            m_ApplicationPath = null;
            m_IsGoodSoFar = false;
            m_DataHandler = null;
            m_MACKey = null;
        }

        #endregion
    }
}
