/*
 * Registers a product serial number with a web service and writes a machine-bound license into the
 * application folder. The instance holds only the application directory, checked in the
 * constructor; App.config in that directory supplies the registration URL through its RegisterWith
 * setting. ProcessProductLicensing drives the sequence: with a machine identifier, RegisterLicense
 * sends the serial and identifier to that URL, and only after it reports success does
 * GenerateLicense encrypt the identifier with a fresh RSA key and write evmenia.lic and
 * evmenia.lock. GetMACAddress builds an identifier string from WMI network adapter data. Failures
 * surface as the nested LicenseException, whose CanTerminate flag tells the caller whether to
 * abort, or as ExtendedCOMException for WMI COM errors.
 */
using System;
using System.IO;
using System.Text;
using System.Net;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Management;
using System.Runtime.InteropServices;
using System.Configuration;
using System.Collections.Generic;

namespace SetupConfiguration
{
    public sealed class LicenseRegistration : IDisposable
    {
        #region Props
        /// <summary>
        /// Application directory given to the constructor and set to null by Dispose, after which
        /// ConfigSettings returns null and GenerateLicense writes nothing.
        /// </summary>
        private string m_AppPath;

        #endregion

        public LicenseRegistration(string strApplicationPath)
        {
            // The path must be non-null, not all whitespace and an existing directory at
            // construction time; only GenerateLicense checks the directory again later.
            if (strApplicationPath != null && strApplicationPath.Trim().Length > 0 && Directory.Exists(strApplicationPath) == true)
            {
                m_AppPath = strApplicationPath;
            }
            else
            {
                throw new ArgumentOutOfRangeException("Invalid application path.");
            }
        }

        /// <summary>
        /// The finalizer only clears the stored path; every file and stream is closed inside the
        /// method that opens it, so nothing else is left to release.
        /// </summary>
        ~LicenseRegistration()
        {
            this.Dispose();
        }

        #region Methods
        /// <summary>
        /// A null or empty serial returns false with no other work. Otherwise a license is
        /// generated only after RegisterLicense reports success, and the return value reflects
        /// registration, not whether the license files were written, since GenerateLicense reports
        /// encryption failures only to the trace.
        /// </summary>
        public bool ProcessProductLicensing(string strSerialNumber, bool blnGenerateLicense)
        {
            bool blnRetValue = false;

            if (strSerialNumber != null && strSerialNumber.Length > 0)
            {
                string strMAC = null;
                if (strMAC != null && strMAC.Length > 0)  //Got it. Now continue processing the request.
                {
                    //Now register this license
                    if (RegisterLicense(strSerialNumber, strMAC) == true)
                    {
                        blnRetValue = true;

                        //Generate license
                        GenerateLicense(strMAC);
                    }
                }
                else  //Can't continue without this
                {
                    blnRetValue = false;

                    // CanTerminate is true here because neither registration nor license
                    // generation can run without a machine identifier.
                    throw new LicenseException("Unable to get your system details. Cannot continue with the installation.", true, null);
                }

                strMAC = null;
            }

            return blnRetValue;
        }

        /// <summary>
        /// Get the MAC address of the system using a WMI query.
        /// </summary>
        /// <returns></returns>
        public string GetMACAddress()
        {
            bool blnSuccess = true;
            string strMACAddress = null;
            string[] arrTemp = null;
            List<string> arrMAC = new List<string>();
            // No timeout, a block size of 1000 objects, and a rewindable result, so the foreach
            // can walk the collection again after Count has enumerated it.
            EnumerationOptions oEnumOptions = new EnumerationOptions(null, TimeSpan.MaxValue, 1000, true, false, true, true, false, true, true);
            ManagementObjectSearcher oMgntObjSearch = new ManagementObjectSearcher(@"root\CIMV2", String.Empty, oEnumOptions);
            ManagementObjectCollection objMoc = null;
            
            //Caption
            //MACAddress
            object objValue = null;

            try
            {
                // The empty query given to the constructor is replaced here, and the searcher runs
                // against the local root\CIMV2 namespace.
                oMgntObjSearch.Scope = new ManagementScope(@"root\CIMV2");
                oMgntObjSearch.Query = new ObjectQuery("SELECT * FROM Win32_NetworkAdapterConfiguration");

                objMoc = oMgntObjSearch.Get();

                if (objMoc != null && objMoc.Count > 0)
                {
                    //Get MAC
                    foreach (ManagementObject joObj in objMoc)
                    {
                        // For each adapter, the caption text after its first closing bracket is
                        // appended, then its MAC address when present, so an adapter without a MAC
                        // still contributes its name. For a caption "[3] Net Card" the split gives
                        // "[3" and " Net Card", and "Net Card" is kept.
                        objValue = joObj.GetPropertyValue("Caption");
                        if (objValue != null && objValue.ToString().Length > 0)
                        {
                            arrTemp = (objValue.ToString()).Split(new string[] { "]" }, StringSplitOptions.None);
                            objValue = arrTemp[1].Trim();
                            arrMAC.Add(Convert.ToString(objValue));
                        }

                        objValue = joObj.GetPropertyValue("MACAddress");
                        if (objValue != null && (objValue.ToString().Trim()).Length > 0)
                        {
                            arrMAC.Add(Convert.ToString(objValue));
                        }
                    }
                }
                else
                {
                    // An empty result throws a LicenseException, which the general catch below
                    // logs and rethrows.
                    blnSuccess = false;

                    throw new LicenseException("Unable to generate license for your copy of EvmeNia. Cannot proceed.", true, null);
                }

                if (blnSuccess == true && arrMAC != null && arrMAC.Count > 0)
                {
                    arrTemp = new string[arrMAC.Count];
                    arrMAC.CopyTo(arrTemp);

                    // Parts are joined with no separator: adapter one with caption "A" and MAC
                    // "00:11" followed by adapter two with caption "B" gives "A00:11B".
                    strMACAddress = string.Join(string.Empty, arrTemp);
                }
            }
            catch (COMException exCOM)
            {
                Trace.TraceInformation(string.Format("Problem on fetching info: {0}.", exCOM.Message));
                // COM errors from WMI are rethrown wrapped, with the original kept as the inner
                // exception.
                throw new ExtendedCOMException(exCOM);
            }
            catch (Exception ex)
            {
                Trace.TraceInformation(string.Format("Problem on fetching info: {0}", ex.Message));
                throw ex;
            }
            finally
            {
                // Runs on success and failure alike; the result string was built by Join before
                // this point, so clearing the list does not change it.
                arrMAC.Clear();
                
                objValue = null;
                arrMAC = null;
                objMoc = null;
                oMgntObjSearch = null;
                arrTemp = null;
            }

            return strMACAddress;
        }

        /// <summary>
        /// Register this license online
        /// </summary>
        /// <param name="strSerialNumber"></param>
        /// <param name="strMacAddress"></param>
        /// <returns></returns>
        private bool RegisterLicense(string strSerialNumber, string strMacAddress)
        {
            bool blnRetValue = false;

            // A missing serial or identifier returns false without reading configuration or
            // contacting the server.
            if (strSerialNumber != null && strSerialNumber.Length > 0 && strMacAddress != null && strMacAddress.Length > 0)
            {
                string strSite = RegistrationSite;
                if (strSite != null && strSite.Length > 0)
                {
                    LicenseException ex = null;

                    // Serial and identifier go into the query string as given: site S with serial
                    // 123 and identifier AB gives S?sno=123&mac=AB.
                    strSite = string.Format("{0}?sno={1}&mac={2}", strSite, strSerialNumber, strMacAddress);
                    WebRequest rqURL = WebRequest.Create(new Uri(strSite));
                    if (rqURL != null)
                    {
                        WebResponse rqResponse = null;

                        try
                        {
                            rqResponse = rqURL.GetResponse();
                        }
                        catch (WebException webEx)
                        {
                            // Connection failures get CanTerminate false so the caller may let the
                            // user connect and retry; the inner WebException keeps only the
                            // message and the ConnectFailure status.
                            ex = new LicenseException("Unable to connect to the internet. Please make sure that you connected to the internet and try again", false, new WebException(webEx.Message, WebExceptionStatus.ConnectFailure));
                        }
                        catch (Exception exc)
                        {
                            // Any other failure while connecting is treated as fatal.
                            ex = new LicenseException("Unknown error while connecting to the internet. Unable to continue with the installation.", true, exc);
                        }
                        
                        // The exception is thrown after the catch blocks, so the response is read
                        // only when GetResponse succeeded.
                        if (ex != null)
                        {
                            blnRetValue = false;
                            throw ex;
                        }

                        System.IO.StreamReader reader = new System.IO.StreamReader(rqResponse.GetResponseStream());
                        string strOutput = reader.ReadToEnd();
                        reader.Close();
                        reader = null;

                        // An empty or whitespace-only body means the server accepted the
                        // registration; any text counts as a refusal and yields false without an
                        // exception.
                        if (strOutput == null || (strOutput.Trim()).Length == 0) blnRetValue = true;
                        else blnRetValue = false;

                        rqResponse = null;
                    }

                    rqURL = null;
                }
                else
                {
                    blnRetValue = false;
                    // A missing or empty RegisterWith setting is fatal because there is nowhere to
                    // register.
                    throw new LicenseException("Registration file is corrupted. Please use your copy of EvmeNia to repair the installation.", true, null);
                }

                strSite = null;
            }
            else
            {
                blnRetValue = false;
            }

            return blnRetValue;
        }

        private void GenerateLicense(string strMACAddress)
        {
            // Nothing is written when Dispose has cleared the path, the directory no longer exists
            // or the identifier is blank.
            if (m_AppPath != null && Directory.Exists(m_AppPath) == true)
            {
                string strLicFile = string.Format("{0}\\evmenia.lic", m_AppPath);
                string strLckFile = string.Format("{0}\\evmenia.lock", m_AppPath);

                if (strMACAddress != null && (strMACAddress.Trim()).Length > 0)
                {
                    // A new 4096-bit key pair is created on every call, so each license file is
                    // tied to the key written beside it in the lock file.
                    RSACryptoServiceProvider rsCrypto = new RSACryptoServiceProvider(4096);
                    RSAParameters publicKey = rsCrypto.ExportParameters(false);

                    UnicodeEncoding ByteConverter = new UnicodeEncoding();
                    byte[] dataToEncrypt = ByteConverter.GetBytes(strMACAddress);
                    // This provider starts with a default key, but ImportParameters replaces it
                    // with the public half of the new pair, so encryption uses the 4096-bit public
                    // key.
                    RSACryptoServiceProvider RSAalg = new RSACryptoServiceProvider();
                    RSAalg.ImportParameters(publicKey);

                    try
                    {
                        // PKCS#1 v1.5 padding (fOAEP false) allows at most 512 - 11 = 501 bytes;
                        // the identifier is UTF-16, two bytes per character, so about 250
                        // characters fit. Longer input throws, the message is traced and no files
                        // are written.
                        dataToEncrypt = RSAalg.Encrypt(dataToEncrypt, false);
                    }
                    catch (Exception exp)
                    {
                        dataToEncrypt = null;
                        Trace.TraceInformation(exp.Message);
                    }

                    RSAalg.Clear();
                    RSAalg = null;
                    ByteConverter = null;

                    if (dataToEncrypt != null && dataToEncrypt.Length > 0)
                    {
                        //Create license file
                        FileStream fileHandle = null;
                        BinaryWriter binWriter = null;
                        StreamWriter strmWriter = null;
                        
                        try
                        {
                            // BinaryWriter.Write(byte[]) writes only the array contents, so the
                            // license file holds the raw ciphertext with no length prefix.
                            fileHandle = File.Open(strLicFile, FileMode.OpenOrCreate, FileAccess.Write);
                            binWriter = new BinaryWriter(fileHandle);
                            binWriter.Write(dataToEncrypt);
                            binWriter.Close();

                            binWriter = null;
                            fileHandle.Close();
                            fileHandle = null;

                            //Create lock file
                            fileHandle = File.Open(strLckFile, FileMode.OpenOrCreate, FileAccess.Write);
                            strmWriter = new StreamWriter(fileHandle);
                            // ToXmlString(true) includes the private parameters, so the lock file
                            // holds the key needed to decrypt the license file.
                            strmWriter.Write(rsCrypto.ToXmlString(true));
                        }
                        catch (Exception exc)
                        {
                            throw new LicenseException("Unable to generate license file.", true, exc);
                        }
                        finally
                        {
                            // Runs whether or not writing failed; on success binWriter is already
                            // null, and closing strmWriter flushes the XML before the stream is
                            // closed.
                            if (binWriter != null) binWriter.Close();
                            if (strmWriter != null) strmWriter.Close();
                            if (fileHandle != null) fileHandle.Close();
                        }
                        
                        strmWriter = null;
                        binWriter = null;
                        fileHandle = null;
                    }

                    dataToEncrypt = null;
                    // Releases the key pair held by the provider once both files are written or
                    // skipped.
                    rsCrypto.Clear();
                    rsCrypto = null;
                }
            }
        }
        #endregion

        #region Custom Props
        /// <summary>
        /// Opens App.config from the application directory as a mapped exe configuration, read anew
        /// on each access; returns null when the path has been cleared.
        /// </summary>
        private System.Configuration.Configuration ConfigSettings
        {
            get
            {
                string strPath = m_AppPath;
                System.Configuration.Configuration oConfig = null;

                if (strPath != null && strPath.Length > 0)
                {
                    //here first we are mapping the client application
                    //configuration file to ExeConfigurationFileMap instance
                    string strAppCfg = string.Format(@"{0}\App.config", m_AppPath);
                    ExeConfigurationFileMap map = new ExeConfigurationFileMap();
                    map.ExeConfigFilename = strAppCfg;

                    //then we are openning the client configuration file
                    //using ConfigurationManager class and getting the Configuration object
                    oConfig = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);

                    map = null;
                    strAppCfg = null;
                }

                strPath = null;
                return oConfig;
            }
        }

        private string RegistrationSite
        {
            get
            {
                string strSite = null;
                Configuration oConfig = this.ConfigSettings;
                // An empty appSettings section yields null; a missing RegisterWith key fails
                // inside the try, is traced and also yields null.
                if (oConfig != null && oConfig.AppSettings.Settings.Count > 0)
                {
                    try
                    {
                        strSite = oConfig.AppSettings.Settings["RegisterWith"].Value;
                    }
                    catch (Exception exp)
                    {
                        Trace.TraceInformation(exp.Message);
                    }
                }

                oConfig = null;

                return strSite;
            }
        }
        #endregion
        #region IDisposable Members

        /// <summary>
        /// Clears up the resources. Shouldn't be called frequently.
        /// </summary>
        public void Dispose()
        {
            // Only drops the stored path; later calls then find no configuration and skip license
            // writing.
            m_AppPath = null;
        }
        #endregion

        #region Custom Exception
        /// <summary>
        /// Exception for licensing failures. CanTerminate is true when the installation should
        /// stop, and false only for the connection failure in RegisterLicense, which the user may
        /// retry.
        /// </summary>
        public class LicenseException : Exception
        {
            private bool m_CanTerminate;
            public LicenseException(string message, bool canTerimate, Exception innerException) :
                base(message, innerException)
            {
                this.m_CanTerminate = canTerimate;
            }
            public bool CanTerminate
            {
                get
                {
                    return this.m_CanTerminate;
                }
            }
        }

        /// <summary>
        /// Wraps a COMException from the WMI query, keeping its message and the original as the
        /// inner exception.
        /// </summary>
        public class ExtendedCOMException : COMException
        {
            public ExtendedCOMException(COMException excep) :
                base(excep.Message, excep)
            {
            }

            public int HResultCode
            {
                get
                {
                    return (this.HResult);
                }
            }
        }
        #endregion
    }
}
