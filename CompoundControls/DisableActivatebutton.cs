/*
 * Assembles an encrypted license string from three places, decrypts it, and toggles
 * licensing-related form controls. The pieces come from the first line of a file in the Windows
 * system folder, a per-user registry value, and a row of the APP_AUTHENTICATION table in an Access
 * database under the install folder. meth, meth1 and meth2 each run the same sequence: read
 * InstallFolder, gather the file, registry and database pieces in that order, concatenate them,
 * and decrypt the result into line1. After that, each method shows, hides or moves the controls it
 * is given. The two MAC-address helpers query WMI independently of the license path.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using EvmeNia.Common;
using System.IO;
using System.Collections;
using Microsoft.Win32;
using System.Management;
using System.Security;
using System.Security.Cryptography;
using System.Web;

namespace EvmeNia.CompoundControls
{
    public class DisableActivatebutton
    {
        /// <summary>
        /// Each field caches the last value its reader method fetched, so a failed database read
        /// returns whatever DbLicence held from an earlier call, or null.
        /// </summary>
        private string DbLicence;
        private string FileLicense;
        private string regLicence;

        private FileStream fs;
        private StreamReader srIn;
        private string installpath;
        /// <summary>
        /// Receives the decrypted license after meth, meth1 or meth2 run, or an empty string if
        /// decryption failed.
        /// </summary>
        string line1 = "";
         //Below function return the Mac Address of your system
        public string getMacAddr()
        {
            Hashtable addressList = new Hashtable();
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration where IPEnabled=TRUE");
            try
            {
                int n = 0;
                ManagementObjectCollection objCol = searcher.Get();
                foreach (ManagementObject obj in objCol)
                {
                    // Keys are consecutive ints from 0, in the order WMI enumerates IP-enabled
                    // adapters.
                    addressList[(n++)] = obj.Properties["MACAddress"].Value.ToString();
                }
                // With no IP-enabled adapter, key 0 is absent and the indexer yields null, so
                // ToString throws and the catch rethrows the error.
                return addressList[0].ToString();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public string Decrypt(string cipherText, string saltValue)
        {
           
            try
            {
                // Percent-encodes characters such as spaces before Base64 parsing, so input
                // containing them fails to decode and falls to the empty-string return.
                cipherText = HttpUtility.UrlPathEncode(cipherText);
                byte[] initVectorBytes = System.Text.Encoding.ASCII.GetBytes("INIT_VECTOR_HERE");
                byte[] saltValueBytes = System.Text.Encoding.ASCII.GetBytes(saltValue);
                byte[] cipherTextBytes = Convert.FromBase64String((cipherText));
                Rfc2898DeriveBytes password = new Rfc2898DeriveBytes(@"PASSPHRASE_PLACEHOLDER", saltValueBytes, 2);
                // PBKDF2 with two iterations yields 256 / 8 = 32 bytes, giving a 256-bit key for
                // the CBC decryptor.
                byte[] keyBytes = password.GetBytes(256 / 8);
                RijndaelManaged symmetricKey = new RijndaelManaged();
                symmetricKey.Mode = CipherMode.CBC;
                symmetricKey.Padding = PaddingMode.PKCS7;
                ICryptoTransform decryptor = symmetricKey.CreateDecryptor(keyBytes, initVectorBytes);
                System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(cipherTextBytes);
                CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);
                // A PKCS7-padded plaintext is never longer than its ciphertext, so a buffer of the
                // ciphertext length is large enough.
                byte[] plainTextBytes = new byte[cipherTextBytes.Length];

                int decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
                memoryStream.Close();
                cryptoStream.Close();
                return System.Text.Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
            }
            catch (Exception)
            {
                // Bad Base64, a wrong key or bad padding all end here, so callers get an empty
                // string rather than an exception.
                return string.Empty;
            }

        }
        //First Condition
        public void meth(PictureBox p, Label l, PictureBox pb, Label l1)
        {
            
            // CreateSubKey creates the key if it is missing, and then GetValue returns null,
            // leaving installpath null.
            RegistryKey regKeyAppRoot = Registry.CurrentUser.CreateSubKey(@"Software\" + "EvmeNia" + @"\" + "EvmeNia" + @"\");
            string pathname = (string)regKeyAppRoot.GetValue("InstallFolder");
            installpath = pathname;
            string file = filelicence();
            string reg = regLiecence();
            string database = DatabaseLicence();

            // The pieces must be joined as file, registry, database to form one ciphertext; a null
            // piece concatenates as empty.
            line1 = file + reg + database;
            line1 = Decrypt(line1, "SALT_PLACEHOLDER");
            p.Visible = false;
            l.Visible = false;

            // Places the picture box and label on the same row, y = 428, with the label 73 pixels
            // to the right (85 − 12).
            pb.Location = new System.Drawing.Point(12, 428);
            l1.Location = new System.Drawing.Point(85, 428);
        
        }

        //This function returns all the mac addresses.
        public Hashtable startupmacAddress()
        {
            Hashtable addressList = new Hashtable();
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration where IPEnabled=TRUE");
            try
            {
                int n = 0;
                ManagementObjectCollection objCol = searcher.Get();
                foreach (ManagementObject obj in objCol)
                {
                    addressList[(n++)] = obj.Properties["MACAddress"].Value.ToString();
                }
                // Unlike getMacAddr, returns every adapter's address keyed 0..n−1, and an empty
                // table when none are enabled.
                return addressList;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        //Second Condition
        public void meth2(LinkLabel l1)
        {
            RegistryKey regKeyAppRoot = Registry.CurrentUser.CreateSubKey(@"Software\" + "EvmeNia" + @"\" + "EvmeNia" + @"\");
            string pathname = (string)regKeyAppRoot.GetValue("InstallFolder");
            installpath = pathname;
            string file = filelicence();
            string reg = regLiecence();
            string database = DatabaseLicence();

            line1 = file + reg + database;
            line1 = Decrypt(line1, "SALT_PLACEHOLDER");
            
            l1.Visible = true;

        }
        //Third Condition
        public void meth1(Label l1, LinkLabel b1)
        {
            RegistryKey regKeyAppRoot = Registry.CurrentUser.CreateSubKey(@"Software\" + "EvmeNia" + @"\" + "EvmeNia" + @"\");
            string pathname = (string)regKeyAppRoot.GetValue("InstallFolder");
            installpath = pathname;
            string file = filelicence();
            string reg = regLiecence();
            string database = DatabaseLicence();

            line1 = file + reg + database;
            line1 = Decrypt(line1, "SALT_PLACEHOLDER");
           
            l1.Visible = false;
            b1.Visible = false;
        }

        //This function returns the registry liencece.
        public string regLiecence()
        {
            // The registry piece sits in a subkey and value that share the same name under the
            // application key.
            RegistryKey regKeyAppRoot = Registry.CurrentUser.CreateSubKey(@"Software\" + "EvmeNia" + @"\" + "EvmeNia" + @"\" + "VSvdsf4");
            regLicence= (string)regKeyAppRoot.GetValue("VSvdsf4");
            return regLicence;
        }
        //This function returns the database license.
        public string DatabaseLicence()
        {
            string connectionString = con();
            OleDbConnection dbConn = new OleDbConnection(connectionString);
            if (dbConn.State == ConnectionState.Open)
                dbConn.Close();
            try
            {
                dbConn.Open();
                OleDbCommand cmd1 = new OleDbCommand("Select DETAILS from APP_AUTHENTICATION", dbConn);    //Reads database license.
                OleDbDataReader reader = cmd1.ExecuteReader();
                // The first Read consumes row one and the second moves to row two, so only the
                // second row's DETAILS is kept; with fewer than two rows the field is left
                // unchanged.
                if (reader.Read())
                    if (reader.Read())
                        DbLicence = reader[0].ToString();
                       

            }
            catch (Exception)
            {
                
            }
            
            // Database errors are swallowed, so this can return null or a stale value instead of
            // failing.
            return DbLicence;
        }
        //This function returns the license stored in a file on the system.
        public string filelicence()
        {
            try
            {
                RegistryKey regKeyAppRoot = Registry.CurrentUser.CreateSubKey(@"Software\" + "EvmeNia" + @"\" + "EvmeNia" + @"\");
                installpath = (string)regKeyAppRoot.GetValue("InstallFolder");

                string windowsPath = Environment.GetFolderPath(Environment.SpecialFolder.System);      //Find the system folder location.
                //checks for the file.
                fs = new FileStream(windowsPath + "//vdsf435jds3dVS", FileMode.Open);
                srIn = new StreamReader(fs);

                // Only the first line of the file is used as the file piece.
                FileLicense = srIn.ReadLine();   //read the licensed file...
                fs.Close();
                srIn.Close();

                return FileLicense;  //return the liced file..
            }
            catch (Exception x)
            {
                // On any failure the exception message is returned in place of the license text,
                // and callers concatenate it like a real piece.
                return x.Message;
            }

        }


        public string con()
        {
            RegistryKey regKeyAppRoot = Registry.CurrentUser.CreateSubKey(@"Software\" + "EvmeNia" + @"\" + "EvmeNia" + @"\");
            string pathname = (string)regKeyAppRoot.GetValue("InstallFolder");
            // No separator is added, so InstallFolder must end with a backslash for the path to
            // point inside that folder.
            string conn = pathname + "evmenia.mdb";
            string connectionPath = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + conn + ";Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER";
            return connectionPath;  //returns the database location path.

        }

    }
}
