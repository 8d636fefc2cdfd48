/*
 * Serves as the common base for the program's data-bound user controls. It draws the shared banner
 * and loads localized message texts. Its static constructor opens one Access database for all
 * instances, and business settings from that database are read lazily into static caches that
 * every control shares. Derived controls fill m_Tables and m_DataTableIndex, override hooks such
 * as OnSaveDetails, ValidDetails and InformationMode, and drive save, amend, cancel, close and
 * print through OnDoActionType. Edits are tracked through the binding manager's position on the
 * bound table, behind a modification flag that can be suspended while code rather than the user
 * changes data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using EvmeNia.Data;
using EvmeNia.Common.EventArguments;
using EvmeNia.Common.Utilities;
using System.Threading;
using System.Resources;
using System.Reflection;

namespace EvmeNia.Common.CompoundControls
{
    /// <summary>
    /// Hosts talk to this control through the events declared below and by setting ActionType or
    /// calling OnDoActionType. The control never closes or swaps itself; it raises OnControlAction
    /// or OnChangeControlType and leaves the rest to the subscriber.
    /// </summary>
    public class BaseControl : UserControl
    {
        /// <summary>
        /// UpdateUI looks up each text through this for the current UI culture. It stays null when
        /// the constructor runs in a process named devenv, and UpdateUI then reports the failure
        /// instead of loading texts.
        /// </summary>
        private ResourceManager m_ResourceManager;

        /// <summary>
        /// Localized message texts shown by OnDoActionType and Save. Each stays null until UpdateUI
        /// has fetched it, and GetString returns null for a name that is missing from the
        /// resources.
        /// </summary>
        private string Datasaved;
        private string Unabletosave;
        private string Nodata;
        private string Nochanges;
        private string deletesuccessfully;
        private string cancelcurrentchanges;
        private string abandonchanges;
        private string generatereport;
        private string Unabletodelete;
        private string Ok;
        /// <summary>
        /// Composite format string; OnAfterControlTypeChange puts TrialVersionDuration into its {0}
        /// placeholder.
        /// </summary>
        private string TrialVersion;

        /// <summary>
        /// Field initializers run before the constructor body, so this holds the UI culture that
        /// was in effect before the constructor switches CurrentUICulture to the Language setting.
        /// </summary>
        private System.Globalization.CultureInfo Lang = System.Threading.Thread.CurrentThread.CurrentUICulture;
        /// <summary>
        /// Index into m_Tables of the bound, edited table; -1 means none. Several checks below also
        /// require it to be above zero and equal to the last index, so with three tables only index
        /// 2 passes them.
        /// </summary>
        protected int m_DataTableIndex = -1;

        /// <summary>
        /// Container that owns the context menu created in InitializeComponent; Dispose releases
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pctHeader;
        private System.Windows.Forms.Label lblBannerBackground;
        private System.Windows.Forms.Label lblBlack;
        protected System.Windows.Forms.ContextMenuStrip emptyContextMenu;
        protected System.Windows.Forms.PictureBox pctIcon;
        /// <summary>
        /// Created only by the constructor that takes a control type; OnAfterControlTypeChange
        /// shows or hides it.
        /// </summary>
        protected System.Windows.Forms.Label lblTrialDuration;
        /// <summary>
        /// Also created only by that constructor, and it starts with placeholder text.
        /// </summary>
        protected System.Windows.Forms.Label lblDetailsName;

        /// <summary>
        /// None is zero, so a default-initialized value of this enum means no sequence type.
        /// </summary>
        protected enum SequenceNumberType
        {
            None = 0,
            Invoice,
            ClientID,
            SupplerID,
            DriverID,
            OtherContactID
        };

        /// <summary>
        /// Fills the message fields from m_ResourceManager. GetString uses the current UI culture,
        /// so this has to run after the constructor has set CurrentUICulture. Any failure,
        /// including a null m_ResourceManager, lands in the catch and is shown rather than thrown,
        /// which leaves the remaining texts null.
        /// </summary>
        private void UpdateUI()
        {
            try
            {

                Ok = m_ResourceManager.GetString("Ok");

                Datasaved = m_ResourceManager.GetString("Datasaved");
                Unabletosave = m_ResourceManager.GetString("Unabletosave");
                Nodata = m_ResourceManager.GetString("Nodata");
                Nochanges = m_ResourceManager.GetString("Nochanges");
                deletesuccessfully = m_ResourceManager.GetString("deletesuccessfully");
                cancelcurrentchanges = m_ResourceManager.GetString("cancelcurrentchanges");
                abandonchanges = m_ResourceManager.GetString("abandonchanges");
                generatereport = m_ResourceManager.GetString("generatereport");
                Unabletodelete = m_ResourceManager.GetString("Unabletodelete");
                TrialVersion = m_ResourceManager.GetString("TrialVersion");
            }
            catch (Exception e)
            {
                // MessageBoxManager receives the Ok text and is registered only around this one
                // MessageBox.Show call.
                MessageBoxManager.OK = Ok;
                MessageBoxManager.Register();
                MessageBox.Show(e.Message);
                MessageBoxManager.Unregister();
            }
        }

        /// <summary>
        /// Starts as None. The ControlType setter accepts a new value only while it is None, so a
        /// type is assigned once per instance.
        /// </summary>
        protected EvmeNia.Common.Utilities.UIControlFactory.ControlType m_ControlType;
        /// <summary>
        /// Static caches shared by every BaseControl and every derived control; null or empty means
        /// not loaded yet, and the matching property reads the database on first access. An empty
        /// value stored in the database never fills its cache, so each read of that property
        /// queries again.
        /// </summary>
        private static string m_InvoicePrefix = string.Empty, m_CurrencySymbol = string.Empty, m_ClientContactIDPrefix = string.Empty,
                            m_SupplierContactIDPrefix = string.Empty, m_DriverContactIDPrefix = string.Empty, m_OtherContactIDPrefix = string.Empty,
                            m_InvoiceFooterMessage = string.Empty, m_TrialVersionDuration = string.Empty, m_BusinessName = string.Empty,
                            m_BusinessAddress1 = string.Empty, m_BusinessAddress2 = string.Empty, m_BusinessAddress3 = string.Empty,
                            m_BusinessAddress4 = string.Empty, m_BusinessPostCode = string.Empty, m_BusinessTelephone = string.Empty,
                            m_BusinessMobile = string.Empty, m_BusinessFAX = string.Empty, m_BusinessEMail = string.Empty, m_BusinessWebSite = string.Empty,
                            m_DateFormat = string.Empty;
        /// <summary>
        /// Public as well as static, so code outside the class can read or overwrite these caches
        /// directly, past the locks in their properties.
        /// </summary>
        public static string m_payment_terms = string.Empty, m_Language = string.Empty, m_Logo = string.Empty;
        /// <summary>
        /// Null means not loaded yet. Once read, each flag stays true or false until
        /// RestApplicationSettings sets it back to null.
        /// </summary>
        private static bool? m_BussinessIncludeAddrss1 = null, m_BussinessIncludeAddrss2 = null, m_BussinessIncludeAddrss3 = null,
                            m_BussinessIncludeAddrss4 = null, m_IncludeBusinessPostCode = null, m_IncludeBusinessTelephone = null,
                            m_IncludeBusinessMobile = null, m_IncludeBusinessFAX = null,
                            m_IncludeBussinessLogo = null, m_IncludeEMail = null, m_IncludeWebSite = null;

        /// <summary>
        /// The folder the application runs from, cut before the first \bin segment:
        /// C:\App\bin\Debug gives C:\App. A path without \bin comes back unchanged, and the split
        /// is ordinal, so \Bin is not cut.
        /// </summary>
        private static string ApplicationStartUpPath
        {
            get
            {
                string strPath = Application.StartupPath;
                strPath = strPath.Split(new string[] { @"\bin" }, StringSplitOptions.None)[0];
                return strPath;
            }
        }
        /// <summary>
        /// The one DataHandler created by the static constructor; every instance and every settings
        /// property queries through it via GetDetails.
        /// </summary>
        protected static DataHandler DBConnectivity
        {
            get
            {
                return m_DataHandler;
            }
        }
        /// <summary>
        /// Not loaded from the database and not cleared by RestApplicationSettings. Any non-empty
        /// value makes OnAfterControlTypeChange show the trial label.
        /// </summary>
        public virtual string TrialVersionDuration
        {
            get { return m_TrialVersionDuration; }
            set { m_TrialVersionDuration = value; }
        }
        /// <summary>
        /// Lazy cached read of a business setting. The first read of an empty cache builds a
        /// request against COMMON_ITEMS joined to its header, takes ITEM_VALUE from the first row
        /// of the second returned table and stores it through the setter. Later reads return the
        /// cached string without touching the database.
        /// </summary>
        protected virtual string InvoicePrefix
        {
            get
            {
                // Locks on whatever string object the field holds at entry. While several caches
                // are still empty they all hold the single string.Empty instance, so their first
                // loads take that one monitor in turn.
                lock (m_InvoicePrefix)
                {
                    if (m_InvoicePrefix == null || m_InvoicePrefix.Length == 0)
                    {
                        string[] fields = new string[] { "INVOICE_PREFIX" };
                        string[] tables = { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                        string[][] distincts = new string[][] { new string[] { "I.ITEM_VALUE AS ITEM_VALUE" } };
                        string[][] criterias = new string[][] { new string[] { "H.ITEM_ID = 'BUSINESS' AND I.NAME = 'Invoice Format Prefix'" } };
                        using (DataRequest dstRequest = new DataRequest(fields, tables, distincts, null, criterias, null))
                        {
                            DataTable[] dt = GetDetails(dstRequest);
                            // Goes through the setter, which locks the same object again; Monitor
                            // locks are re-entrant on the same thread, so this nested lock does
                            // not block. A result with no rows makes Rows[0] throw
                            // IndexOutOfRangeException out of the getter, with nothing cached.
                            InvoicePrefix = Convert.ToString(dt[1].Rows[0]["ITEM_VALUE"]);
                            dt = null;
                        }
                        criterias = null;
                        distincts = null;
                        tables = null;
                        fields = null;
                    }
                    // Convert.ToString turns a DBNull value into an empty string, which leaves the
                    // cache looking unloaded, so the next read queries again.
                    return m_InvoicePrefix;
                }
            }
            set
            {
                // The lock is taken on the old string; after the assignment the new value is the
                // object the next caller locks on.
                lock (m_InvoicePrefix)
                {
                    m_InvoicePrefix = value;
                }
            }
        }
        /// <summary>
        /// Same lazy load as InvoicePrefix, for the default date format item. The text is returned
        /// as stored and is not checked here as a valid format string.
        /// </summary>
        protected virtual string DateFormat
        {
            get
            {
                lock (m_DateFormat)
                {
                    if (m_DateFormat == null || m_DateFormat.Length == 0)
                    {
                        string[] fields = new string[] { "DATE_FORMAT" };
                        string[] tables = { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                        string[][] distincts = new string[][] { new string[] { "I.ITEM_VALUE AS ITEM_VALUE" } };
                        string[][] criterias = new string[][] { new string[] { "H.ITEM_ID = 'BUSINESS' AND I.NAME = 'Default Date Format'" } };
                        using (DataRequest dstRequest = new DataRequest(fields, tables, distincts, null, criterias, null))
                        {
                            DataTable[] dt = GetDetails(dstRequest);
                            DateFormat = Convert.ToString(dt[1].Rows[0]["ITEM_VALUE"]);
                            dt = null;
                        }
                        criterias = null;
                        distincts = null;
                        tables = null;
                        fields = null;
                    }
                    return m_DateFormat;
                }
            }
            set
            {
                lock (m_DateFormat)
                {
                    m_DateFormat = value;
                }
            }
        }
        /// <summary>
        /// Protected internal, so other code in this assembly can read the footer text as well as
        /// derived controls. It loads the same way as InvoicePrefix.
        /// </summary>
        protected internal virtual string InvoiceFooterMessage
        {
            get
            {
                lock (m_InvoiceFooterMessage)
                {
                    if (m_InvoiceFooterMessage == null || m_InvoiceFooterMessage.Length == 0)
                    {
                        string[] fields = new string[] { "INVOICE_PREFIX" };
                        string[] tables = { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                        string[][] distincts = new string[][] { new string[] { "I.ITEM_VALUE AS ITEM_VALUE" } };
                        string[][] criterias = new string[][] { new string[] { "H.ITEM_ID = 'BUSINESS' AND I.NAME = 'Invoice Footer Message'" } };
                        using (DataRequest dstRequest = new DataRequest(fields, tables, distincts, null, criterias, null))
                        {
                            DataTable[] dt = GetDetails(dstRequest);
                            InvoiceFooterMessage = Convert.ToString(dt[1].Rows[0]["ITEM_VALUE"]);
                            dt = null;
                        }
                        criterias = null;
                        distincts = null;
                        tables = null;
                        fields = null;
                    }
                    return m_InvoiceFooterMessage;
                }
            }
            set
            {
                lock (m_InvoiceFooterMessage)
                {
                    m_InvoiceFooterMessage = value;
                }
            }
        }
        /// <summary>
        /// Loaded like InvoicePrefix from the default currency symbol item. The stored text is
        /// returned without trimming, so stray spaces reach every amount display that uses it.
        /// </summary>
        protected virtual string CurrencySymbol
        {
            get
            {
                lock (m_CurrencySymbol)
                {
                    if (m_CurrencySymbol == null || m_CurrencySymbol.Length == 0)
                    {
                        string[] fields = new string[] { "INVOICE_PREFIX" };
                        string[] tables = { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                        string[][] distincts = new string[][] { new string[] { "I.ITEM_VALUE AS ITEM_VALUE" } };
                        string[][] criterias = new string[][] { new string[] { "H.ITEM_ID = 'BUSINESS' AND I.NAME = 'Default Currency Symbol'" } };
                        using (DataRequest dstRequest = new DataRequest(fields, tables, distincts, null, criterias, null))
                        {
                            DataTable[] dt = GetDetails(dstRequest);
                            CurrencySymbol = Convert.ToString(dt[1].Rows[0]["ITEM_VALUE"]);
                            dt = null;
                        }
                        criterias = null;
                        distincts = null;
                        tables = null;
                        fields = null;
                    }
                    return m_CurrencySymbol;
                }
            }
            set
            {
                lock (m_CurrencySymbol)
                {
                    m_CurrencySymbol = value;
                }
            }
        }
        /// <summary>
        /// The parameterless constructor reads this before UpdateUI and passes it to CultureInfo.
        /// The stored text must therefore be a culture name the framework knows, such as en-GB;
        /// otherwise the constructor catches the exception and shows its stack trace.
        /// </summary>
        protected virtual string Language
        {
            get
            {
                lock (m_Language)
                {
                    if (m_Language == null || m_Language.Length == 0)
                    {
                        string[] fields = new string[] { "INVOICE_PREFIX" };
                        string[] tables = { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                        string[][] distincts = new string[][] { new string[] { "I.ITEM_VALUE AS ITEM_VALUE" } };
                        string[][] criterias = new string[][] { new string[] { "H.ITEM_ID = 'BUSINESS' AND I.NAME = 'Default Language'" } };
                        using (DataRequest dstRequest = new DataRequest(fields, tables, distincts, null, criterias, null))
                        {
                            DataTable[] dt = GetDetails(dstRequest);
                            Language = Convert.ToString(dt[1].Rows[0]["ITEM_VALUE"]);
                            dt = null;
                        }
                        criterias = null;
                        distincts = null;
                        tables = null;
                        fields = null;
                    }
                    return m_Language;
                }
            }
            set
            {
                lock (m_Language)
                {
                    m_Language = value;
                }
            }
        }
        /// <summary>
        /// Loaded like InvoicePrefix; the stored text is returned as is, and nothing here opens it
        /// or checks it as an image.
        /// </summary>
        protected virtual string Logo
        {
            get
            {
                lock (m_Logo)
                {
                    if (m_Logo == null || m_Logo.Length == 0)
                    {
                        string[] fields = new string[] { "INVOICE_PREFIX" };
                        string[] tables = { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                        string[][] distincts = new string[][] { new string[] { "I.ITEM_VALUE AS ITEM_VALUE" } };
                        string[][] criterias = new string[][] { new string[] { "H.ITEM_ID = 'BUSINESS' AND I.NAME = 'Default Logo'" } };
                        using (DataRequest dstRequest = new DataRequest(fields, tables, distincts, null, criterias, null))
                        {
                            DataTable[] dt = GetDetails(dstRequest);
                            Logo = Convert.ToString(dt[1].Rows[0]["ITEM_VALUE"]);
                            dt = null;
                        }
                        criterias = null;
                        distincts = null;
                        tables = null;
                        fields = null;
                    }
                    return m_Logo;
                }
            }
            set
            {
                lock (m_Logo)
                {
                    m_Logo = value;
                }
            }
        }
        /// <summary>
        /// Each contact-ID prefix property reads its own item name but otherwise follows
        /// InvoicePrefix, and RestApplicationSettings clears all of them together.
        /// </summary>
        protected virtual string ClientContactIDPrefix
        {
            get
            {
                lock (m_ClientContactIDPrefix)
                {
                    if (m_ClientContactIDPrefix == null || m_ClientContactIDPrefix.Length == 0)
                    {
                        string[] fields = new string[] { "INVOICE_PREFIX" };
                        string[] tables = { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                        string[][] distincts = new string[][] { new string[] { "I.ITEM_VALUE AS ITEM_VALUE" } };
                        string[][] criterias = new string[][] { new string[] { "H.ITEM_ID = 'BUSINESS' AND I.NAME = 'Client Contact ID Prefix'" } };
                        using (DataRequest dstRequest = new DataRequest(fields, tables, distincts, null, criterias, null))
                        {
                            DataTable[] dt = GetDetails(dstRequest);
                            ClientContactIDPrefix = Convert.ToString(dt[1].Rows[0]["ITEM_VALUE"]);
                            dt = null;
                        }
                        criterias = null;
                        distincts = null;
                        tables = null;
                        fields = null;
                    }
                    return m_ClientContactIDPrefix;
                }
            }
            set
            {
                lock (m_ClientContactIDPrefix)
                {
                    m_ClientContactIDPrefix = value;
                }
            }
        }
        /// <summary>
        /// Supplier prefix, loaded the same way. Because the cache is static, a value set through
        /// one control's setter is what every other control reads afterwards.
        /// </summary>
        protected virtual string SupplierContactIDPrefix
        {
            get
            {
                lock (m_SupplierContactIDPrefix)
                {
                    if (m_SupplierContactIDPrefix == null || m_SupplierContactIDPrefix.Length == 0)
                    {
                        string[] fields = new string[] { "INVOICE_PREFIX" };
                        string[] tables = { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                        string[][] distincts = new string[][] { new string[] { "I.ITEM_VALUE AS ITEM_VALUE" } };
                        string[][] criterias = new string[][] { new string[] { "H.ITEM_ID = 'BUSINESS' AND I.NAME = 'Supplier Contact ID Prefix'" } };
                        using (DataRequest dstRequest = new DataRequest(fields, tables, distincts, null, criterias, null))
                        {
                            DataTable[] dt = GetDetails(dstRequest);
                            SupplierContactIDPrefix = Convert.ToString(dt[1].Rows[0]["ITEM_VALUE"]);
                            dt = null;
                        }
                        criterias = null;
                        distincts = null;
                        tables = null;
                        fields = null;
                    }
                    return m_SupplierContactIDPrefix;
                }
            }
            set
            {
                lock (m_SupplierContactIDPrefix)
                {
                    m_SupplierContactIDPrefix = value;
                }
            }
        }
        /// <summary>
        /// Driver prefix. A failing query throws from this getter with nothing cached, so the next
        /// read tries the database again.
        /// </summary>
        protected virtual string DriverContactIDPrefix
        {
            get
            {
                lock (m_DriverContactIDPrefix)
                {
                    if (m_DriverContactIDPrefix == null || m_DriverContactIDPrefix.Length == 0)
                    {
                        string[] fields = new string[] { "INVOICE_PREFIX" };
                        string[] tables = { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                        string[][] distincts = new string[][] { new string[] { "I.ITEM_VALUE AS ITEM_VALUE" } };
                        string[][] criterias = new string[][] { new string[] { "H.ITEM_ID = 'BUSINESS' AND I.NAME = 'Driver Contact ID Prefix'" } };
                        using (DataRequest dstRequest = new DataRequest(fields, tables, distincts, null, criterias, null))
                        {
                            DataTable[] dt = GetDetails(dstRequest);
                            DriverContactIDPrefix = Convert.ToString(dt[1].Rows[0]["ITEM_VALUE"]);
                            dt = null;
                        }
                        criterias = null;
                        distincts = null;
                        tables = null;
                        fields = null;
                    }
                    return m_DriverContactIDPrefix;
                }
            }
            set
            {
                lock (m_DriverContactIDPrefix)
                {
                    m_DriverContactIDPrefix = value;
                }
            }
        }
        /// <summary>
        /// Prefix for other contacts; the stored text is returned exactly, without trimming or case
        /// changes.
        /// </summary>
        protected virtual string OtherContactIDPrefix
        {
            get
            {
                lock (m_OtherContactIDPrefix)
                {
                    if (m_OtherContactIDPrefix == null || m_OtherContactIDPrefix.Length == 0)
                    {
                        string[] fields = new string[] { "INVOICE_PREFIX" };
                        string[] tables = { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                        string[][] distincts = new string[][] { new string[] { "I.ITEM_VALUE AS ITEM_VALUE" } };
                        string[][] criterias = new string[][] { new string[] { "H.ITEM_ID = 'BUSINESS' AND I.NAME = 'Other Contact ID Prefix'" } };
                        using (DataRequest dstRequest = new DataRequest(fields, tables, distincts, null, criterias, null))
                        {
                            DataTable[] dt = GetDetails(dstRequest);
                            OtherContactIDPrefix = Convert.ToString(dt[1].Rows[0]["ITEM_VALUE"]);
                            dt = null;
                        }
                        criterias = null;
                        distincts = null;
                        tables = null;
                        fields = null;
                    }
                    return m_OtherContactIDPrefix;
                }
            }
            set
            {
                lock (m_OtherContactIDPrefix)
                {
                    m_OtherContactIDPrefix = value;
                }
            }
        }
        /// <summary>
        /// Loaded like InvoicePrefix. A blank business name in the database causes a fresh query on
        /// every read, because the empty result never fills the cache.
        /// </summary>
        protected virtual string BusinessName
        {
            get
            {
                lock (m_BusinessName)
                {
                    if (m_BusinessName == null || m_BusinessName.Length == 0)
                    {
                        string[] fields = new string[] { "INVOICE_PREFIX" };
                        string[] tables = { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                        string[][] distincts = new string[][] { new string[] { "I.ITEM_VALUE AS ITEM_VALUE" } };
                        string[][] criterias = new string[][] { new string[] { "H.ITEM_ID = 'BUSINESS' AND I.NAME = 'Business Name'" } };
                        using (DataRequest dstRequest = new DataRequest(fields, tables, distincts, null, criterias, null))
                        {
                            DataTable[] dt = GetDetails(dstRequest);
                            BusinessName = Convert.ToString(dt[1].Rows[0]["ITEM_VALUE"]);
                            dt = null;
                        }
                        criterias = null;
                        distincts = null;
                        tables = null;
                        fields = null;
                    }
                    return m_BusinessName;
                }
            }
            set
            {
                lock (m_BusinessName)
                {
                    m_BusinessName = value;
                }
            }
        }
        /// <summary>
        /// First address line, loaded like InvoicePrefix. Whether it appears in reports is a
        /// separate flag, IncludeBusinessAddress1InReports.
        /// </summary>
        protected virtual string BusinessAddress1
        {
            get
            {
                lock (m_BusinessAddress1)
                {
                    if (m_BusinessAddress1 == null || m_BusinessAddress1.Length == 0)
                    {
                        string[] fields = new string[] { "INVOICE_PREFIX" };
                        string[] tables = { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                        string[][] distincts = new string[][] { new string[] { "I.ITEM_VALUE AS ITEM_VALUE" } };
                        string[][] criterias = new string[][] { new string[] { "H.ITEM_ID = 'BUSINESS' AND I.NAME = 'Business Address 1'" } };
                        using (DataRequest dstRequest = new DataRequest(fields, tables, distincts, null, criterias, null))
                        {
                            DataTable[] dt = GetDetails(dstRequest);
                            BusinessAddress1 = Convert.ToString(dt[1].Rows[0]["ITEM_VALUE"]);
                            dt = null;
                        }
                        criterias = null;
                        distincts = null;
                        tables = null;
                        fields = null;
                    }
                    return m_BusinessAddress1;
                }
            }
            set
            {
                lock (m_BusinessAddress1)
                {
                    m_BusinessAddress1 = value;
                }
            }
        }
        /// <summary>
        /// Boolean form of the lazy load: no lock, and null marks unloaded. Convert.ToBoolean
        /// accepts True or False in any case, or a numeric value. Other text throws FormatException
        /// and DBNull throws InvalidCastException, both out of the getter.
        /// </summary>
        protected virtual bool? IncludeBusinessAddress1InReports
        {
            get
            {
                if (m_BussinessIncludeAddrss1 == null)
                {
                    string[] fields = new string[] { "INVOICE_PREFIX" };
                    string[] tables = { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                    string[][] distincts = new string[][] { new string[] { "I.ITEM_VALUE AS ITEM_VALUE" } };
                    string[][] criterias = new string[][] { new string[] { "H.ITEM_ID = 'BUSINESS' AND I.NAME = 'Include Business Address 1'" } };
                    using (DataRequest dstRequest = new DataRequest(fields, tables, distincts, null, criterias, null))
                    {
                        DataTable[] dt = GetDetails(dstRequest);
                        // Stored through the setter, so an override of it sees the loaded value.
                        // From then on a false result stays cached too, unlike an empty string in
                        // the string properties.
                        IncludeBusinessAddress1InReports = Convert.ToBoolean(dt[1].Rows[0]["ITEM_VALUE"]);
                        dt = null;
                    }
                    criterias = null;
                    distincts = null;
                    tables = null;
                    fields = null;
                }
                return m_BussinessIncludeAddrss1;
            }
            set
            {
                m_BussinessIncludeAddrss1 = value;
            }
        }

        /// <summary>
        /// Second address line; same load and cache rules as BusinessAddress1.
        /// </summary>
        protected virtual string BusinessAddress2
        {
            get
            {
                lock (m_BusinessAddress2)
                {
                    if (m_BusinessAddress2 == null || m_BusinessAddress2.Length == 0)
                    {
                        string[] fields = new string[] { "INVOICE_PREFIX" };
                        string[] tables = { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                        string[][] distincts = new string[][] { new string[] { "I.ITEM_VALUE AS ITEM_VALUE" } };
                        string[][] criterias = new string[][] { new string[] { "H.ITEM_ID = 'BUSINESS' AND I.NAME = 'Business Address 2'" } };
                        using (DataRequest dstRequest = new DataRequest(fields, tables, distincts, null, criterias, null))
                        {
                            DataTable[] dt = GetDetails(dstRequest);
                            BusinessAddress2 = Convert.ToString(dt[1].Rows[0]["ITEM_VALUE"]);
                            dt = null;
                        }
                        criterias = null;
                        distincts = null;
                        tables = null;
                        fields = null;
                    }
                    return m_BusinessAddress2;
                }
            }
            set
            {
                lock (m_BusinessAddress2)
                {
                    m_BusinessAddress2 = value;
                }
            }
        }
        /// <summary>
        /// Report flag for the second address line, read and converted like
        /// IncludeBusinessAddress1InReports.
        /// </summary>
        protected virtual bool? IncludeBusinessAddress2InReports
        {
            get
            {
                if (m_BussinessIncludeAddrss2 == null)
                {
                    string[] fields = new string[] { "INVOICE_PREFIX" };
                    string[] tables = { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                    string[][] distincts = new string[][] { new string[] { "I.ITEM_VALUE AS ITEM_VALUE" } };
                    string[][] criterias = new string[][] { new string[] { "H.ITEM_ID = 'BUSINESS' AND I.NAME = 'Include Business Address 2'" } };
                    using (DataRequest dstRequest = new DataRequest(fields, tables, distincts, null, criterias, null))
                    {
                        DataTable[] dt = GetDetails(dstRequest);
                        IncludeBusinessAddress2InReports = Convert.ToBoolean(dt[1].Rows[0]["ITEM_VALUE"]);
                        dt = null;
                    }
                    criterias = null;
                    distincts = null;
                    tables = null;
                    fields = null;
                }
                return m_BussinessIncludeAddrss2;
            }
            set
            {
                m_BussinessIncludeAddrss2 = value;
            }
        }
        /// <summary>
        /// Third address line, cached in its own static field like the other lines.
        /// </summary>
        protected virtual string BusinessAddress3
        {
            get
            {
                lock (m_BusinessAddress3)
                {
                    if (m_BusinessAddress3 == null || m_BusinessAddress3.Length == 0)
                    {
                        string[] fields = new string[] { "INVOICE_PREFIX" };
                        string[] tables = { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                        string[][] distincts = new string[][] { new string[] { "I.ITEM_VALUE AS ITEM_VALUE" } };
                        string[][] criterias = new string[][] { new string[] { "H.ITEM_ID = 'BUSINESS' AND I.NAME = 'Business Address 3'" } };
                        using (DataRequest dstRequest = new DataRequest(fields, tables, distincts, null, criterias, null))
                        {
                            DataTable[] dt = GetDetails(dstRequest);
                            BusinessAddress3 = Convert.ToString(dt[1].Rows[0]["ITEM_VALUE"]);
                            dt = null;
                        }
                        criterias = null;
                        distincts = null;
                        tables = null;
                        fields = null;
                    }
                    return m_BusinessAddress3;
                }
            }
            set
            {
                lock (m_BusinessAddress3)
                {
                    m_BusinessAddress3 = value;
                }
            }
        }
        /// <summary>
        /// Report flag for the third address line; null until the first read and after
        /// RestApplicationSettings.
        /// </summary>
        protected virtual bool? IncludeBusinessAddress3InReports
        {
            get
            {
                if (m_BussinessIncludeAddrss3 == null)
                {
                    string[] fields = new string[] { "INVOICE_PREFIX" };
                    string[] tables = { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                    string[][] distincts = new string[][] { new string[] { "I.ITEM_VALUE AS ITEM_VALUE" } };
                    string[][] criterias = new string[][] { new string[] { "H.ITEM_ID = 'BUSINESS' AND I.NAME = 'Include Business Address 3'" } };
                    using (DataRequest dstRequest = new DataRequest(fields, tables, distincts, null, criterias, null))
                    {
                        DataTable[] dt = GetDetails(dstRequest);
                        IncludeBusinessAddress3InReports = Convert.ToBoolean(dt[1].Rows[0]["ITEM_VALUE"]);
                        dt = null;
                    }
                    criterias = null;
                    distincts = null;
                    tables = null;
                    fields = null;
                }
                return m_BussinessIncludeAddrss3;
            }
            set
            {
                m_BussinessIncludeAddrss3 = value;
            }
        }
        /// <summary>
        /// Fourth address line, loaded the same way.
        /// </summary>
        protected virtual string BusinessAddress4
        {
            get
            {
                lock (m_BusinessAddress4)
                {
                    if (m_BusinessAddress4 == null || m_BusinessAddress4.Length == 0)
                    {
                        string[] fields = new string[] { "INVOICE_PREFIX" };
                        string[] tables = { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                        string[][] distincts = new string[][] { new string[] { "I.ITEM_VALUE AS ITEM_VALUE" } };
                        string[][] criterias = new string[][] { new string[] { "H.ITEM_ID = 'BUSINESS' AND I.NAME = 'Business Address 4'" } };
                        using (DataRequest dstRequest = new DataRequest(fields, tables, distincts, null, criterias, null))
                        {
                            DataTable[] dt = GetDetails(dstRequest);
                            BusinessAddress4 = Convert.ToString(dt[1].Rows[0]["ITEM_VALUE"]);
                            dt = null;
                        }
                        criterias = null;
                        distincts = null;
                        tables = null;
                        fields = null;
                    }
                    return m_BusinessAddress4;
                }
            }
            set
            {
                lock (m_BusinessAddress4)
                {
                    m_BusinessAddress4 = value;
                }
            }
        }
        /// <summary>
        /// Report flag for the fourth address line; text that is not a boolean throws from this
        /// getter.
        /// </summary>
        protected virtual bool? IncludeBusinessAddress4InReports
        {
            get
            {
                if (m_BussinessIncludeAddrss4 == null)
                {
                    string[] fields = new string[] { "INVOICE_PREFIX" };
                    string[] tables = { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                    string[][] distincts = new string[][] { new string[] { "I.ITEM_VALUE AS ITEM_VALUE" } };
                    string[][] criterias = new string[][] { new string[] { "H.ITEM_ID = 'BUSINESS' AND I.NAME = 'Include Business Address 4'" } };
                    using (DataRequest dstRequest = new DataRequest(fields, tables, distincts, null, criterias, null))
                    {
                        DataTable[] dt = GetDetails(dstRequest);
                        IncludeBusinessAddress4InReports = Convert.ToBoolean(dt[1].Rows[0]["ITEM_VALUE"]);
                        dt = null;
                    }
                    criterias = null;
                    distincts = null;
                    tables = null;
                    fields = null;
                }
                return m_BussinessIncludeAddrss4;
            }
            set
            {
                m_BussinessIncludeAddrss4 = value;
            }
        }
        /// <summary>
        /// Business telephone, loaded like InvoicePrefix.
        /// </summary>
        protected virtual string BusinessTelephone
        {
            get
            {
                lock (m_BusinessTelephone)
                {
                    if (m_BusinessTelephone == null || m_BusinessTelephone.Length == 0)
                    {
                        string[] fields = new string[] { "INVOICE_PREFIX" };
                        string[] tables = { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                        string[][] distincts = new string[][] { new string[] { "I.ITEM_VALUE AS ITEM_VALUE" } };
                        string[][] criterias = new string[][] { new string[] { "H.ITEM_ID = 'BUSINESS' AND I.NAME = 'Business Telephone'" } };
                        using (DataRequest dstRequest = new DataRequest(fields, tables, distincts, null, criterias, null))
                        {
                            DataTable[] dt = GetDetails(dstRequest);
                            BusinessTelephone = Convert.ToString(dt[1].Rows[0]["ITEM_VALUE"]);
                            dt = null;
                        }
                        criterias = null;
                        distincts = null;
                        tables = null;
                        fields = null;
                    }
                    return m_BusinessTelephone;
                }
            }
            set
            {
                lock (m_BusinessTelephone)
                {
                    m_BusinessTelephone = value;
                }
            }
        }
        /// <summary>
        /// Report flag for the telephone. Unlike the address flags its name has no InReports
        /// suffix, but it loads the same way.
        /// </summary>
        protected virtual bool? IncludeBusinessTelephone
        {
            get
            {
                if (m_IncludeBusinessTelephone == null)
                {
                    string[] fields = new string[] { "INVOICE_PREFIX" };
                    string[] tables = { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                    string[][] distincts = new string[][] { new string[] { "I.ITEM_VALUE AS ITEM_VALUE" } };
                    string[][] criterias = new string[][] { new string[] { "H.ITEM_ID = 'BUSINESS' AND I.NAME = 'Include Telephone'" } };
                    using (DataRequest dstRequest = new DataRequest(fields, tables, distincts, null, criterias, null))
                    {
                        DataTable[] dt = GetDetails(dstRequest);
                        IncludeBusinessTelephone = Convert.ToBoolean(dt[1].Rows[0]["ITEM_VALUE"]);
                        dt = null;
                    }
                    criterias = null;
                    distincts = null;
                    tables = null;
                    fields = null;
                }
                return m_IncludeBusinessTelephone;
            }
            set
            {
                m_IncludeBusinessTelephone = value;
            }
        }

        /// <summary>
        /// Post code, loaded like InvoicePrefix from its own item.
        /// </summary>
        protected virtual string BusinessPostCode
        {
            get
            {
                lock (m_BusinessPostCode)
                {
                    if (m_BusinessPostCode == null || m_BusinessPostCode.Length == 0)
                    {
                        string[] fields = new string[] { "INVOICE_PREFIX" };
                        string[] tables = { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                        string[][] distincts = new string[][] { new string[] { "I.ITEM_VALUE AS ITEM_VALUE" } };
                        string[][] criterias = new string[][] { new string[] { "H.ITEM_ID = 'BUSINESS' AND I.NAME = 'Business Address Post Code'" } };
                        using (DataRequest dstRequest = new DataRequest(fields, tables, distincts, null, criterias, null))
                        {
                            DataTable[] dt = GetDetails(dstRequest);
                            BusinessPostCode = Convert.ToString(dt[1].Rows[0]["ITEM_VALUE"]);
                            dt = null;
                        }
                        criterias = null;
                        distincts = null;
                        tables = null;
                        fields = null;
                    }
                    return m_BusinessPostCode;
                }
            }
            set
            {
                lock (m_BusinessPostCode)
                {
                    m_BusinessPostCode = value;
                }
            }
        }
        /// <summary>
        /// Report flag for the post code, backed by m_IncludeBusinessPostCode.
        /// </summary>
        protected virtual bool? IncludeBusinessPostCodeInReports
        {
            get
            {
                if (m_IncludeBusinessPostCode == null)
                {
                    string[] fields = new string[] { "INVOICE_PREFIX" };
                    string[] tables = { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                    string[][] distincts = new string[][] { new string[] { "I.ITEM_VALUE AS ITEM_VALUE" } };
                    string[][] criterias = new string[][] { new string[] { "H.ITEM_ID = 'BUSINESS' AND I.NAME = 'Include Post Code'" } };
                    using (DataRequest dstRequest = new DataRequest(fields, tables, distincts, null, criterias, null))
                    {
                        DataTable[] dt = GetDetails(dstRequest);
                        IncludeBusinessPostCodeInReports = Convert.ToBoolean(dt[1].Rows[0]["ITEM_VALUE"]);
                        dt = null;
                    }
                    criterias = null;
                    distincts = null;
                    tables = null;
                    fields = null;
                }
                return m_IncludeBusinessPostCode;
            }
            set
            {
                m_IncludeBusinessPostCode = value;
            }
        }
        /// <summary>
        /// Mobile number, loaded like InvoicePrefix.
        /// </summary>
        protected virtual string BusinessMobile
        {
            get
            {
                lock (m_BusinessMobile)
                {
                    if (m_BusinessMobile == null || m_BusinessMobile.Length == 0)
                    {
                        string[] fields = new string[] { "INVOICE_PREFIX" };
                        string[] tables = { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                        string[][] distincts = new string[][] { new string[] { "I.ITEM_VALUE AS ITEM_VALUE" } };
                        string[][] criterias = new string[][] { new string[] { "H.ITEM_ID = 'BUSINESS' AND I.NAME = 'Business Mobile'" } };
                        using (DataRequest dstRequest = new DataRequest(fields, tables, distincts, null, criterias, null))
                        {
                            DataTable[] dt = GetDetails(dstRequest);
                            BusinessMobile = Convert.ToString(dt[1].Rows[0]["ITEM_VALUE"]);
                            dt = null;
                        }
                        criterias = null;
                        distincts = null;
                        tables = null;
                        fields = null;
                    }
                    return m_BusinessMobile;
                }
            }
            set
            {
                lock (m_BusinessMobile)
                {
                    m_BusinessMobile = value;
                }
            }
        }
        /// <summary>
        /// Report flag for the mobile number; its cache is reset by RestApplicationSettings along
        /// with the telephone and FAX flags.
        /// </summary>
        protected virtual bool? IncludeBusinessMobile
        {
            get
            {
                if (m_IncludeBusinessMobile == null)
                {
                    string[] fields = new string[] { "INVOICE_PREFIX" };
                    string[] tables = { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                    string[][] distincts = new string[][] { new string[] { "I.ITEM_VALUE AS ITEM_VALUE" } };
                    string[][] criterias = new string[][] { new string[] { "H.ITEM_ID = 'BUSINESS' AND I.NAME = 'Include Mobile Number'" } };
                    using (DataRequest dstRequest = new DataRequest(fields, tables, distincts, null, criterias, null))
                    {
                        DataTable[] dt = GetDetails(dstRequest);
                        IncludeBusinessMobile = Convert.ToBoolean(dt[1].Rows[0]["ITEM_VALUE"]);
                        dt = null;
                    }
                    criterias = null;
                    distincts = null;
                    tables = null;
                    fields = null;
                }
                return m_IncludeBusinessMobile;
            }
            set
            {
                m_IncludeBusinessMobile = value;
            }
        }
        /// <summary>
        /// FAX number, loaded like InvoicePrefix.
        /// </summary>
        protected virtual string BusinessFAX
        {
            get
            {
                lock (m_BusinessFAX)
                {
                    if (m_BusinessFAX == null || m_BusinessFAX.Length == 0)
                    {
                        string[] fields = new string[] { "INVOICE_PREFIX" };
                        string[] tables = { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                        string[][] distincts = new string[][] { new string[] { "I.ITEM_VALUE AS ITEM_VALUE" } };
                        string[][] criterias = new string[][] { new string[] { "H.ITEM_ID = 'BUSINESS' AND I.NAME = 'Business FAX'" } };
                        using (DataRequest dstRequest = new DataRequest(fields, tables, distincts, null, criterias, null))
                        {
                            DataTable[] dt = GetDetails(dstRequest);
                            BusinessFAX = Convert.ToString(dt[1].Rows[0]["ITEM_VALUE"]);
                            dt = null;
                        }
                        criterias = null;
                        distincts = null;
                        tables = null;
                        fields = null;
                    }
                    return m_BusinessFAX;
                }
            }
            set
            {
                lock (m_BusinessFAX)
                {
                    m_BusinessFAX = value;
                }
            }
        }
        /// <summary>
        /// Report flag for the FAX number, read and converted like the address flags.
        /// </summary>
        protected virtual bool? IncludeBusinessFAX
        {
            get
            {
                if (m_IncludeBusinessFAX == null)
                {
                    string[] fields = new string[] { "INVOICE_PREFIX" };
                    string[] tables = { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                    string[][] distincts = new string[][] { new string[] { "I.ITEM_VALUE AS ITEM_VALUE" } };
                    string[][] criterias = new string[][] { new string[] { "H.ITEM_ID = 'BUSINESS' AND I.NAME = 'Include FAX'" } };
                    using (DataRequest dstRequest = new DataRequest(fields, tables, distincts, null, criterias, null))
                    {
                        DataTable[] dt = GetDetails(dstRequest);
                        IncludeBusinessFAX = Convert.ToBoolean(dt[1].Rows[0]["ITEM_VALUE"]);
                        dt = null;
                    }
                    criterias = null;
                    distincts = null;
                    tables = null;
                    fields = null;
                }
                return m_IncludeBusinessFAX;
            }
            set
            {
                m_IncludeBusinessFAX = value;
            }
        }
        /// <summary>
        /// Web site text, loaded like InvoicePrefix and returned as stored.
        /// </summary>
        protected virtual string BusinessWebSite
        {
            get
            {
                lock (m_BusinessWebSite)
                {
                    if (m_BusinessWebSite == null || m_BusinessWebSite.Length == 0)
                    {
                        string[] fields = new string[] { "INVOICE_PREFIX" };
                        string[] tables = { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                        string[][] distincts = new string[][] { new string[] { "I.ITEM_VALUE AS ITEM_VALUE" } };
                        string[][] criterias = new string[][] { new string[] { "H.ITEM_ID = 'BUSINESS' AND I.NAME = 'Business Web Site'" } };
                        using (DataRequest dstRequest = new DataRequest(fields, tables, distincts, null, criterias, null))
                        {
                            DataTable[] dt = GetDetails(dstRequest);
                            BusinessWebSite = Convert.ToString(dt[1].Rows[0]["ITEM_VALUE"]);
                            dt = null;
                        }
                        criterias = null;
                        distincts = null;
                        tables = null;
                        fields = null;
                    }
                    return m_BusinessWebSite;
                }
            }
            set
            {
                lock (m_BusinessWebSite)
                {
                    m_BusinessWebSite = value;
                }
            }
        }
        /// <summary>
        /// Report flag for the web site, backed by m_IncludeWebSite.
        /// </summary>
        protected virtual bool? IncludeBusinessWebSite
        {
            get
            {
                if (m_IncludeWebSite == null)
                {
                    string[] fields = new string[] { "INVOICE_PREFIX" };
                    string[] tables = { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                    string[][] distincts = new string[][] { new string[] { "I.ITEM_VALUE AS ITEM_VALUE" } };
                    string[][] criterias = new string[][] { new string[] { "H.ITEM_ID = 'BUSINESS' AND I.NAME = 'Include Web Site'" } };
                    using (DataRequest dstRequest = new DataRequest(fields, tables, distincts, null, criterias, null))
                    {
                        DataTable[] dt = GetDetails(dstRequest);
                        IncludeBusinessWebSite = Convert.ToBoolean(dt[1].Rows[0]["ITEM_VALUE"]);
                        dt = null;
                    }
                    criterias = null;
                    distincts = null;
                    tables = null;
                    fields = null;
                }
                return m_IncludeWebSite;
            }
            set
            {
                m_IncludeWebSite = value;
            }
        }
        /// <summary>
        /// E-mail text, loaded like InvoicePrefix. It is not passed through IsValidEMailAddress
        /// here.
        /// </summary>
        protected virtual string BusinessEMail
        {
            get
            {
                lock (m_BusinessEMail)
                {
                    if (m_BusinessEMail == null || m_BusinessEMail.Length == 0)
                    {
                        string[] fields = new string[] { "INVOICE_PREFIX" };
                        string[] tables = { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                        string[][] distincts = new string[][] { new string[] { "I.ITEM_VALUE AS ITEM_VALUE" } };
                        string[][] criterias = new string[][] { new string[] { "H.ITEM_ID = 'BUSINESS' AND I.NAME = 'Business E-Mail'" } };
                        using (DataRequest dstRequest = new DataRequest(fields, tables, distincts, null, criterias, null))
                        {
                            DataTable[] dt = GetDetails(dstRequest);
                            BusinessEMail = Convert.ToString(dt[1].Rows[0]["ITEM_VALUE"]);
                            dt = null;
                        }
                        criterias = null;
                        distincts = null;
                        tables = null;
                        fields = null;
                    }
                    return m_BusinessEMail;
                }
            }
            set
            {
                lock (m_BusinessEMail)
                {
                    m_BusinessEMail = value;
                }
            }
        }
        /// <summary>
        /// Report flag for the e-mail address, backed by m_IncludeEMail.
        /// </summary>
        protected virtual bool? IncludeBusinessEMail
        {
            get
            {
                if (m_IncludeEMail == null)
                {
                    string[] fields = new string[] { "INVOICE_PREFIX" };
                    string[] tables = { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                    string[][] distincts = new string[][] { new string[] { "I.ITEM_VALUE AS ITEM_VALUE" } };
                    string[][] criterias = new string[][] { new string[] { "H.ITEM_ID = 'BUSINESS' AND I.NAME = 'Include Email'" } };
                    using (DataRequest dstRequest = new DataRequest(fields, tables, distincts, null, criterias, null))
                    {
                        DataTable[] dt = GetDetails(dstRequest);
                        IncludeBusinessEMail = Convert.ToBoolean(dt[1].Rows[0]["ITEM_VALUE"]);
                        dt = null;
                    }
                    criterias = null;
                    distincts = null;
                    tables = null;
                    fields = null;
                }
                return m_IncludeEMail;
            }
            set
            {
                m_IncludeEMail = value;
            }
        }
        /// <summary>
        /// Report flag for the logo; the logo text itself comes from the Logo property.
        /// </summary>
        protected virtual bool? IncludeBusinessLogo
        {
            get
            {
                if (m_IncludeBussinessLogo == null)
                {
                    string[] fields = new string[] { "INVOICE_PREFIX" };
                    string[] tables = { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                    string[][] distincts = new string[][] { new string[] { "I.ITEM_VALUE AS ITEM_VALUE" } };
                    string[][] criterias = new string[][] { new string[] { "H.ITEM_ID = 'BUSINESS' AND I.NAME = 'Include Logo'" } };
                    using (DataRequest dstRequest = new DataRequest(fields, tables, distincts, null, criterias, null))
                    {
                        DataTable[] dt = GetDetails(dstRequest);
                        IncludeBusinessLogo = Convert.ToBoolean(dt[1].Rows[0]["ITEM_VALUE"]);
                        dt = null;
                    }
                    criterias = null;
                    distincts = null;
                    tables = null;
                    fields = null;
                }
                return m_IncludeBussinessLogo;
            }
            set
            {
                m_IncludeBussinessLogo = value;
            }
        }

        /// <summary>
        /// Readable by anyone; only this class and derived ones can set it.
        /// </summary>
        public EvmeNia.Common.Utilities.UIControlFactory.ControlType ControlType
        {
            get
            {
                return m_ControlType;
            }
            protected set
            {
                // Only a control whose type is still None accepts a new type. Later assignments,
                // including the one in OnChangeControlTypeEvent, are silently ignored.
                // OnBeforeControlTypeChange receives the old value, None, and
                // OnAfterControlTypeChange the new one.
                if (m_ControlType == UIControlFactory.ControlType.None)
                {
                    OnBeforeControlTypeChange(m_ControlType);
                    m_ControlType = value;
                    OnAfterControlTypeChange(m_ControlType);
                }
            }
        }
        /// <summary>
        /// Fetches a named resource through CommonUtilities and returns null while
        /// m_CommonUtilities is null, so callers cast with as and must handle null.
        /// </summary>
        protected object GetResource(string strResourceName)
        {
            object objImage = null;
            if (m_CommonUtilities != null)
            {
                objImage = m_CommonUtilities.GetResource(strResourceName);
            }
            return objImage;
        }
        /// <summary>
        /// Set by SetModified when the bound position changes. Cleared by ClearFields, by a
        /// successful Amend and by a confirmed Cancel.
        /// </summary>
        private bool m_IsModified;
        /// <summary>
        /// Virtual, so derived controls can add their own dirty checks. OnDoActionType's save and
        /// close paths use this property, while Cancel and IsDataModified read the field directly.
        /// </summary>
        protected virtual bool IsModified
        {
            get { return m_IsModified; }
        }
        /// <summary>
        /// Public, non-virtual view of the raw flag; it does not see an override of IsModified.
        /// </summary>
        public bool IsDataModified
        {
            get { return m_IsModified; }
        }

        /// <summary>
        /// Static so that all instances share the connection opened by the static constructor.
        /// </summary>
        private static DataHandler m_DataHandler = null;
        /// <summary>
        /// Tables loaded by the derived control; the one at m_DataTableIndex is the table whose
        /// binding manager is watched and saved.
        /// </summary>
        protected DataTable[] m_Tables;
        /// <summary>
        /// Keeps AttachEvents from subscribing the position handler twice.
        /// </summary>
        private bool m_EventsAttached;
        /// <summary>
        /// The row view put into edit mode on the last position change. Its pending edit is
        /// cancelled when the position moves on.
        /// </summary>
        private DataRowView m_PreviousRowView;
        /// <summary>
        /// While true, SetModified and SetModified1 leave m_IsModified unchanged.
        /// </summary>
        private bool m_LockModificationFlag;
        private CommonUtilities m_CommonUtilities;

        /// <summary>
        /// Loaded by the constructor from the application folder; OnDoActionType reads the menu
        /// sound setting from it.
        /// </summary>
        private Settings m_Settings = null;
        #region - Methods -

        /// <summary>
        /// Same lazy pattern as InvoicePrefix, but its backing field is public static, so outside
        /// code can also set it without this lock.
        /// </summary>
        protected virtual string paymentterms
        {
            get
            {
                lock (m_payment_terms)
                {
                    if (m_payment_terms == null || m_payment_terms.Length == 0)
                    {
                        string[] fields = new string[] { "INVOICE_PREFIX" };
                        string[] tables = { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                        string[][] distincts = new string[][] { new string[] { "I.ITEM_VALUE AS ITEM_VALUE" } };
                        string[][] criterias = new string[][] { new string[] { "H.ITEM_ID = 'BUSINESS' AND I.NAME = 'Default Payment Terms'" } };
                        using (DataRequest dstRequest = new DataRequest(fields, tables, distincts, null, criterias, null))
                        {
                            DataTable[] dt = GetDetails(dstRequest);
                            paymentterms = Convert.ToString(dt[1].Rows[0]["ITEM_VALUE"]);
                            dt = null;
                        }
                        criterias = null;
                        distincts = null;
                        tables = null;
                        fields = null;
                    }
                    return m_payment_terms;
                }

            }
            set
            {
                lock (m_payment_terms)
                {
                    m_payment_terms = value;
                }
            }
        }




        /// <summary>
        /// KeyPress handler for integer-only boxes. It lets backspace (character code 8) and the
        /// digits 0 to 9 through and swallows every other typed character by setting Handled, so
        /// typing 4, 2 and a minus sign leaves 42.
        /// </summary>
        protected void IsIntergerNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            int charCode = Convert.ToInt32(e.KeyChar);
            if (charCode == 8 || ((e.KeyChar >= '0') && (e.KeyChar <= '9')))
            {
                e.Handled = false;
                return;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Decimal variant that also allows one point, checked against the whole current text. For
        /// 12, a point is accepted and gives 12.; for 1.2 a second point is swallowed, even when
        /// the existing point is selected for replacement. Sign characters are always rejected.
        /// </summary>
        protected void IsReadNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            string strData = (sender as Control).Text;
            int charCode = Convert.ToInt32(e.KeyChar);
            if (charCode == 8 || ((e.KeyChar >= '0') && (e.KeyChar <= '9') || ((e.KeyChar == '.') && ((strData.IndexOf('.')) <= -1))))
            {
                e.Handled = false;
                return;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Runs once, before the first instance is created or a static member is used. It opens the
        /// .mdb file in ApplicationStartUpPath, which every instance and every settings property
        /// then shares. An exception here surfaces as TypeInitializationException on any later use
        /// of the class.
        /// </summary>
        static BaseControl()
        {
            string strDataFilePath = string.Format(@"{0}\evmenia.mdb", ApplicationStartUpPath);
            m_DataHandler = DataHandler.GetDataHandler(DataHandler.DataBaseTechnology.Access, strDataFilePath, null, "<database-password>");
            strDataFilePath = null;
        }
        /// <summary>
        /// Order matters here. The UI culture is switched from the Language setting before
        /// UpdateUI, so the message texts come from the matching resources. m_CommonUtilities is
        /// fetched before GetResource loads the banner, which would otherwise get null.
        /// </summary>
        public BaseControl()
        {
            InitializeComponent();
            // Skipped when the current process is named devenv; Language is then not read and
            // m_ResourceManager stays null.
            if (Process.GetCurrentProcess().ProcessName != "devenv")
            {
                m_ResourceManager = new ResourceManager("EvmeNia.Forms.BaseControl123", Assembly.GetEntryAssembly());
                try
                {
                    // Reading Language may be the first database access. A missing row or an
                    // unknown culture name lands in the catch below.
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Language);
                }
                catch (Exception eerr)
                {
                    MessageBox.Show(eerr.StackTrace);
                }
            }
            UpdateUI();
            // Written to the field rather than the property, so the before and after hooks do not
            // fire during construction.
            this.m_ControlType = EvmeNia.Common.Utilities.UIControlFactory.ControlType.None;

            if (m_Settings == null)
            {
                // Settings are read from the folder computed by ApplicationStartUpPath.
                m_Settings = Settings.GetSettings(ApplicationStartUpPath);
            }
            // Fetched before the banner image below, which depends on it through GetResource.
            m_CommonUtilities = CommonUtilities.GetCommonUtilities();
            this.pctHeader.Image = GetResource("EVMENIA_BANNER") as System.Drawing.Bitmap;


        }

        /// <summary>
        /// Chains to the parameterless constructor, so culture, resources, settings and utilities
        /// are already set up when this body starts. The body then runs InitializeComponent and
        /// UpdateUI a second time and creates the two labels that only this constructor makes. The
        /// controlType argument is not read in this body.
        /// </summary>
        public BaseControl(UIControlFactory.ControlType controlType)
            : this()
        {
            InitializeComponent();
            if (Process.GetCurrentProcess().ProcessName != "devenv")
            {
                m_ResourceManager = new ResourceManager("EvmeNia.Forms.BaseControl123", Assembly.GetEntryAssembly());
                
            }
            UpdateUI();
            if (m_Settings == null)
            {
                m_Settings = Settings.GetSettings(ApplicationStartUpPath);
            }
            // Hidden until OnAfterControlTypeChange finds a trial duration; its background uses
            // the same FromArgb color as lblBannerBackground.
            lblTrialDuration = new Label();
            lblTrialDuration.Name = "lblTrialDuration";
            this.Controls.Add(lblTrialDuration);
            lblTrialDuration.AutoSize = true;
            lblTrialDuration.BackColor = System.Drawing.Color.FromArgb(253, 181, 19);
            lblTrialDuration.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTrialDuration.Location = new System.Drawing.Point(108, 79);
            lblTrialDuration.Size = new System.Drawing.Size(170, 14);
            lblTrialDuration.TabIndex = 10;
            lblTrialDuration.Text = "";
            // BringToFront places the label above the banner picture and labels already added by
            // InitializeComponent.
            lblTrialDuration.BringToFront();
            lblTrialDuration.Visible = false;


            lblDetailsName = new Label();
            lblDetailsName.Name = "lblDetailsName";
            this.Controls.Add(lblDetailsName);
            lblDetailsName.AutoSize = true;
            lblDetailsName.BackColor = System.Drawing.Color.FromArgb(253, 181, 19);
            lblDetailsName.ForeColor = System.Drawing.Color.FromArgb(107, 62, 50);
            lblDetailsName.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblDetailsName.Location = new System.Drawing.Point(109, 40);
            lblDetailsName.Size = new System.Drawing.Size(105, 21);
            lblDetailsName.TabIndex = 10;
            lblDetailsName.Text = "Details Title";
            // Brought to the front like the trial label, so it is drawn over the banner.
            lblDetailsName.BringToFront();
            lblDetailsName.Visible = true;
            // Only instances built through this constructor attach and detach change tracking
            // automatically as they are placed in or removed from a parent.
            this.ParentChanged += new EventHandler(BaseControl_ParentChanged);
        }

        /// <summary>
        /// Base reset: drops the position handler and clears the dirty flag. SaveAndNew calls
        /// AttachEvents after it, so overrides that clear bound fields should still call this base
        /// to keep that pairing.
        /// </summary>
        public virtual void ClearFields()
        {
            DetachEvents();
            m_IsModified = false;
        }


        /// <summary>
        /// Empty hook, called for ActionType.Reset.
        /// </summary>
        public virtual void Reset()
        {
        }
        /// <summary>
        /// Subscribes the position handler once; a repeat call while attached does nothing. It
        /// subscribes only when the bound table is the last in m_Tables and its index is above
        /// zero, yet sets m_EventsAttached either way. A call made before the tables are filled
        /// therefore blocks later subscription until DetachEvents clears the flag.
        /// </summary>
        public virtual void AttachEvents()
        {
            if (!m_EventsAttached)
            {
                if (m_Tables != null && m_Tables.Length > 0 && m_DataTableIndex > 0 && (m_Tables.Length - 1) == m_DataTableIndex)
                {
                    if (m_Tables[m_DataTableIndex] != null)
                    {
                        BindingManagerBase manager = this.BindingContext[m_Tables[m_DataTableIndex]];
                        manager.PositionChanged += new EventHandler(BindingManager_PositionChanged);
                        manager = null;
                    }
                }

                m_EventsAttached = true;
            }
        }

        /// <summary>
        /// Removal works with a new delegate instance because delegates with the same target and
        /// method compare equal. The flag is cleared even when nothing was attached.
        /// </summary>
        public virtual void DetachEvents()
        {
            if (m_EventsAttached)
            {
                if (m_Tables != null && m_Tables.Length > 0 && m_DataTableIndex > 0 && (m_Tables.Length - 1) == m_DataTableIndex)
                {
                    if (m_Tables[m_DataTableIndex] != null)
                    {
                        BindingManagerBase manager = this.BindingContext[m_Tables[m_DataTableIndex]];
                        manager.PositionChanged -= new EventHandler(BindingManager_PositionChanged);
                        manager = null;
                    }
                }
            }

            m_EventsAttached = false;
        }

        /// <summary>
        /// Central dispatcher for control actions. It returns the save status from the actions that
        /// save (SaveAndNew, SaveAndClose, Amend and Delete, and Close when it amends), and None
        /// from every other action. Messages use the localized texts loaded by UpdateUI, and
        /// closing is left to OnControlAction subscribers.
        /// </summary>
        protected virtual CommonUtilities.ModeActionStatus OnDoActionType(EvmeNia.Common.Utilities.UIControlFactory.ActionType actionType)
        {
            bool blnCanClose = false;
            CommonUtilities.ModeActionStatus modeActionStatus = CommonUtilities.ModeActionStatus.None;

            switch (actionType)
            {
                case UIControlFactory.ActionType.SaveAndNew:
                    blnCanClose = false;
                    // Saves only when something changed and the index points inside m_Tables.
                    // Unlike AttachEvents, this check also accepts index 0 and a table that is not
                    // the last one.
                    if (IsModified && m_DataTableIndex > -1 && m_Tables != null && m_Tables.Length > 0 && m_DataTableIndex < m_Tables.Length)
                    {
                        // Rebuilds the single row under a suspended modification flag before Save
                        // sees the tables.
                        RefreshDetails();
                        modeActionStatus = this.Save(m_Tables);
                        if (OnAfterSave != null)
                        {
                            OnAfterSave(this, new UIChangeEventArgs<EvmeNia.Common.Utilities.UIControlFactory.ActionType, CommonUtilities.ModeActionStatus>(UIControlFactory.ActionType.SaveAndNew, modeActionStatus));
                        }
                        // A status of None or ValidationFailed matches neither branch, so no
                        // message is shown and blnCanClose stays false; Save itself reports
                        // exceptions.
                        if ((modeActionStatus == CommonUtilities.ModeActionStatus.SavedSuccessfully || modeActionStatus == CommonUtilities.ModeActionStatus.ModifiedSuccessfully))
                        {
                            blnCanClose = true;
                            System.Windows.Forms.MessageBox.Show(this, Datasaved, "EvmeNia");
                        }
                        if (modeActionStatus == CommonUtilities.ModeActionStatus.SaveFailed || modeActionStatus == CommonUtilities.ModeActionStatus.ModificationFailed)
                        {
                            blnCanClose = false;
                            System.Windows.Forms.MessageBox.Show(this, Unabletosave, "EvmeNia");
                        }
                    }
                    else
                    {
                        // Having nothing to save still counts as done, so the fields are cleared
                        // and the mode switches to New below.
                        System.Windows.Forms.MessageBox.Show(this, Nodata, "EvmeNia");
                        blnCanClose = true;
                    }
                    // The current row is passed on, with blnSendDataToNextControl false, before
                    // ClearFields resets the control.
                    if (blnCanClose && OnSendInformation != null && this.CurrentDataRow != null && this.CurrentDataRow.Row != null)
                    {
                        OnSendInformationEvent(this.ControlType, false, this.CurrentDataRow.Row, null);
                    }
                    if (blnCanClose)
                    {
                        // data are saved, so turn off modified flag
                        // and turn the mode to New
                        this.ClearFields();
                        // Setting InformationMode runs OnChangeInformationMode under a suspended
                        // modification flag, so clearing done there does not mark the control
                        // modified.
                        this.InformationMode = CommonUtilities.Mode.New;
                        // ClearFields detached the handler, so it is attached again for the next
                        // record.
                        this.AttachEvents();
                    }
                    break;
                // Same save path as SaveAndNew. On success, or with nothing to save, it raises a
                // Close action for the host instead of resetting fields. A failed save keeps the
                // control open without a message of its own.
                case UIControlFactory.ActionType.SaveAndClose:
                    blnCanClose = false;
                    if (IsModified && m_DataTableIndex > -1 && m_Tables != null && m_Tables.Length > 0 && m_DataTableIndex < m_Tables.Length)
                    {
                        RefreshDetails();
                        modeActionStatus = this.Save(m_Tables);
                        if (OnAfterSave != null)
                        {
                            OnAfterSave(this, new UIChangeEventArgs<EvmeNia.Common.Utilities.UIControlFactory.ActionType, CommonUtilities.ModeActionStatus>(UIControlFactory.ActionType.SaveAndClose, modeActionStatus));
                        }
                        if ((modeActionStatus == CommonUtilities.ModeActionStatus.SavedSuccessfully || modeActionStatus == CommonUtilities.ModeActionStatus.ModifiedSuccessfully))
                        {
                            blnCanClose = true;
                            System.Windows.Forms.MessageBox.Show(this, Datasaved, "EvmeNia"); 
                        }
                        if (modeActionStatus == CommonUtilities.ModeActionStatus.SaveFailed || modeActionStatus == CommonUtilities.ModeActionStatus.ModificationFailed)
                        {
                            blnCanClose = false;
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(this, Nodata, "EvmeNia"); 
                        blnCanClose = true;
                    }
                    if (blnCanClose)
                    {
                        if (OnSendInformation != null && this.CurrentDataRow != null && this.CurrentDataRow.Row != null)
                        {
                            OnSendInformationEvent(this.ControlType, false, this.CurrentDataRow.Row, null);
                        }
                        // The control does not close itself; the host handling OnControlAction
                        // does.
                        OnControlActionEvent(UIControlFactory.ActionType.Close, this.InformationMode);
                    }
                    break;
                // Commits the pending edit on the current row view with EndEdit instead of
                // rebuilding the row, then saves. Only success, or having nothing to save, clears
                // the modified flag.
                case UIControlFactory.ActionType.Amend:
                    blnCanClose = false;
                    if (IsModified && m_DataTableIndex > -1 && m_Tables != null && m_Tables.Length > 0 && m_DataTableIndex < m_Tables.Length)
                    {
                        if (this.CurrentDataRow != null && this.CurrentDataRow.Row != null)
                        {
                            this.CurrentDataRow.EndEdit();
                        }
                        modeActionStatus = this.Save(m_Tables);
                        if (OnAfterSave != null)
                        {
                            OnAfterSave(this, new UIChangeEventArgs<EvmeNia.Common.Utilities.UIControlFactory.ActionType, CommonUtilities.ModeActionStatus>(UIControlFactory.ActionType.Amend, modeActionStatus));
                        }
                        if ((modeActionStatus == CommonUtilities.ModeActionStatus.SavedSuccessfully || modeActionStatus == CommonUtilities.ModeActionStatus.ModifiedSuccessfully))
                        {
                            blnCanClose = true;
                            System.Windows.Forms.MessageBox.Show(this, Datasaved, "EvmeNia"); 
                        }
                        else if (modeActionStatus == CommonUtilities.ModeActionStatus.SaveFailed || modeActionStatus == CommonUtilities.ModeActionStatus.ModificationFailed)
                        {
                            blnCanClose = false;
                            System.Windows.Forms.MessageBox.Show(this, Unabletosave, "EvmeNia"); 
                        }
                    }
                    else
                    {
                        blnCanClose = true;
                        System.Windows.Forms.MessageBox.Show(this, Nochanges, "EvmeNia"); 
                    }
                    if (blnCanClose)
                    {
                        m_IsModified = false;
                    }
                    break;

                // Uses the same Save and OnSaveDetails path as saving; OnAfterSave receives
                // ActionType.Delete so subscribers can tell the two apart. The index check accepts
                // only an index at or above the last table's index.
                case UIControlFactory.ActionType.Delete:
                    blnCanClose = false;
                    if (m_DataTableIndex > -1 && m_Tables != null && m_Tables.Length > 0 && (m_Tables.Length - 1) <= m_DataTableIndex)
                    {
                        modeActionStatus = this.Save(m_Tables);
                        if (OnAfterSave != null)
                        {
                            OnAfterSave(this, new UIChangeEventArgs<EvmeNia.Common.Utilities.UIControlFactory.ActionType, CommonUtilities.ModeActionStatus>(UIControlFactory.ActionType.Delete, modeActionStatus));
                        }
                        if (blnCanClose == true)
                        {
                            if (modeActionStatus == CommonUtilities.ModeActionStatus.SavedSuccessfully || modeActionStatus == CommonUtilities.ModeActionStatus.ModifiedSuccessfully)
                            {
                                System.Windows.Forms.MessageBox.Show(this, deletesuccessfully, "EvmeNia");
                                blnCanClose = true;
                            }
                            else if (modeActionStatus == CommonUtilities.ModeActionStatus.SaveFailed || modeActionStatus == CommonUtilities.ModeActionStatus.ModificationFailed)
                            {
                                System.Windows.Forms.MessageBox.Show(this, Unabletodelete, "EvmeNia");
                                blnCanClose = true;
                            }
                        }
                    }
                    break;
                // Checks only m_IsModified and the current row. CurrentDataRow is non-null only
                // after its own index checks pass, so indexing m_Tables here stays in range. OK
                // discards the pending edit through the binding manager, and BeginEdit then
                // reopens editing so further changes stay pending.
                case UIControlFactory.ActionType.Cancel:
                    if (m_IsModified && this.CurrentDataRow != null)
                    {
                        DialogResult gg = System.Windows.Forms.MessageBox.Show(this, cancelcurrentchanges, "EvmeNia", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                        if (gg == DialogResult.OK)
                        {
                            this.BindingContext[m_Tables[m_DataTableIndex]].CancelCurrentEdit();
                            this.CurrentDataRow.BeginEdit();
                            m_IsModified = false;
                        }
                    }
                    break;
                case UIControlFactory.ActionType.Reset:
                    this.Reset();
                    break;
                // With unsaved changes the user is asked first. OK closes and discards the
                // changes; Cancel leaves blnCanClose false and the control open.
                case UIControlFactory.ActionType.Close:
                    blnCanClose = false;
                    if (IsModified)
                    {
                        DialogResult result = System.Windows.Forms.MessageBox.Show(this, abandonchanges, Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question,MessageBoxDefaultButton.Button3);
                        switch (result)
                        {
                            case DialogResult.Yes:
                                // For a new record, SaveAndClose raises its own Close action when
                                // it succeeds. blnCanClose stays false here, so no second Close is
                                // raised.
                                if (this.InformationMode == CommonUtilities.Mode.New)
                                {
                                    this.OnDoActionType(UIControlFactory.ActionType.SaveAndClose);
                                }
                                else if (this.InformationMode == CommonUtilities.Mode.Edit)
                                {
                                    // In Edit mode the Amend status is also what this call
                                    // returns.
                                    modeActionStatus = this.OnDoActionType(UIControlFactory.ActionType.Amend);
                                    if (modeActionStatus == CommonUtilities.ModeActionStatus.ModifiedSuccessfully)
                                    {
                                        blnCanClose = true;
                                    }
                                }
                                break;
                            case DialogResult.No:
                                blnCanClose = true;
                                break;
                            case DialogResult.OK:
                                blnCanClose = true;
                                break;
                        }
                    }
                    else
                    {
                        blnCanClose = true;
                    }
                    if (blnCanClose)
                    {
                        OnControlActionEvent(UIControlFactory.ActionType.Close, this.InformationMode);
                    }
                    break;
                // Needs rows in the bound table and an index above zero. With rows, control types
                // named in the first list open the summary report and all others the general
                // report viewer. A few types in the second list get the summary report even
                // without rows; anything else shows a message.
                case UIControlFactory.ActionType.Print:
                    if (m_Tables != null && m_Tables.Length > 0 && m_DataTableIndex > 0 && m_DataTableIndex < m_Tables.Length && m_Tables[m_DataTableIndex].Rows.Count > 0)
                    {
                        // The comparison is on enum member names. A ViewJourney control with rows
                        // asks for Summaryreport, but with no rows it gets the message, because
                        // ViewJourney is not in the second list.
                        if (this.ControlType.ToString() != "IncomeAndExpensesSummary" && this.ControlType.ToString() != "IncomeAndExpensesList" && this.ControlType.ToString() != "ViewJourney" && this.ControlType.ToString() != "SubmittoAcc" && this.ControlType.ToString() != "PrintMonthlyStatements")
                            OnChangeControlTypeEvent(UIControlFactory.ControlType.ReportViewer, CommonUtilities.Mode.Print);
                        else
                            OnChangeControlTypeEvent(UIControlFactory.ControlType.Summaryreport, CommonUtilities.Mode.Print);
                    }
                    else if (this.ControlType.ToString() == "QuickInputScreen" || this.ControlType.ToString() == "SubmittoAcc" || this.ControlType.ToString() == "DailyReport")
                    {
                        OnChangeControlTypeEvent(UIControlFactory.ControlType.Summaryreport, CommonUtilities.Mode.Print);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(this, generatereport, "EvmeNia", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                    break;
                case UIControlFactory.ActionType.OpenMenu:
                    // MenuesSoundIsOn is nullable: null and false both keep menus silent, and only
                    // true plays the sound.
                    if (m_Settings.MenuesSoundIsOn != null)
                    {
                        if (m_Settings.MenuesSoundIsOn == true)
                        {
                            m_CommonUtilities.PlayAudio(CommonUtilities.Audibles.OpenMenu, false);
                        }
                    }
                    break;
                case UIControlFactory.ActionType.CloseMenu:
                    if (m_Settings.MenuesSoundIsOn != null)
                    {
                        if (m_Settings.MenuesSoundIsOn == true)
                        {
                            m_CommonUtilities.PlayAudio(CommonUtilities.Audibles.CloseMenu, false);
                        }
                    }
                    break;
            }
            return modeActionStatus;
        }

        /// <summary>
        /// Empty hook that the InformationMode setter calls while the modification flag is
        /// suspended.
        /// </summary>
        protected virtual void OnChangeInformationMode(CommonUtilities.Mode mode)
        {
        }

        /// <summary>
        /// Raises the change only when there is a subscriber, then asks ControlType to take the new
        /// type, which works only while it is still None. With no subscriber nothing changes.
        /// </summary>
        protected virtual void OnChangeControlTypeEvent(UIControlFactory.ControlType controlType, CommonUtilities.Mode mode)
        {
            if (OnChangeControlType != null)
            {
                this.OnChangeControlType(this, new UIChangeEventArgs<EvmeNia.Common.Utilities.UIControlFactory.ControlType, CommonUtilities.Mode>(controlType, mode));
                this.ControlType = controlType;
            }
        }

        /// <summary>
        /// Empty hook. Because of the setter's guard, the value it receives is None.
        /// </summary>
        public virtual void OnBeforeControlTypeChange(EvmeNia.Common.Utilities.UIControlFactory.ControlType controlType)
        {
        }

        /// <summary>
        /// Runs after every accepted type change. With a TrialVersionDuration of, say, 30, the
        /// label shows TrialVersion with 30 in place of {0}; with an empty or null duration it is
        /// hidden. It uses lblTrialDuration, which exists only in controls built by the constructor
        /// that takes a control type.
        /// </summary>
        public virtual void OnAfterControlTypeChange(EvmeNia.Common.Utilities.UIControlFactory.ControlType controlType)
        {
            if (this.TrialVersionDuration != null && this.TrialVersionDuration.Length > 0)
            {
                this.lblTrialDuration.Visible = true;
                this.lblTrialDuration.Text = string.Format(TrialVersion, this.TrialVersionDuration);
            }
            else
            {
                lblTrialDuration.Visible = false;
            }
            this.lblTrialDuration.Refresh();
        }
        /// <summary>
        /// Wraps the action and mode in UIChangeEventArgs and raises OnControlAction when there is
        /// a subscriber.
        /// </summary>
        protected virtual void OnControlActionEvent(UIControlFactory.ActionType actionType, CommonUtilities.Mode mode)
        {
            if (OnControlAction != null)
            {
                this.OnControlAction(this, new UIChangeEventArgs<EvmeNia.Common.Utilities.UIControlFactory.ActionType, CommonUtilities.Mode>(actionType, mode));
            }
        }

        /// <summary>
        /// Packs the forwarding flag, the row and the table list into an InformationContainer and
        /// raises OnSendInformation; nothing is built when there is no subscriber.
        /// </summary>
        public virtual void OnSendInformationEvent(UIControlFactory.ControlType controlType, bool blnSendDataToNextControl, DataRow row, DataTable[] dataList)
        {
            if (OnSendInformation != null)
            {
                CommonUtilities.InformationContainer information = new CommonUtilities.InformationContainer(blnSendDataToNextControl, row, dataList);
                OnSendInformation(this, new UIChangeEventArgs<EvmeNia.Common.Utilities.UIControlFactory.ControlType, CommonUtilities.InformationContainer>(controlType, information));
            }
        }
        /// <summary>
        /// Same as the overload above, with an extra array of items carried in the container.
        /// </summary>
        public virtual void OnSendInformationEvent(UIControlFactory.ControlType controlType, bool blnSendDataToNextControl, DataRow row, DataTable[] dataList, object[] items)
        {
            if (OnSendInformation != null)
            {
                CommonUtilities.InformationContainer information = new CommonUtilities.InformationContainer(blnSendDataToNextControl, row, dataList, items);
                OnSendInformation(this, new UIChangeEventArgs<EvmeNia.Common.Utilities.UIControlFactory.ControlType, CommonUtilities.InformationContainer>(controlType, information));
            }
        }

        /// <summary>
        /// Lets a host hand information to this control by raising OnReceiveInformation with the
        /// given container.
        /// </summary>
        public virtual void OnReceiveInformationEvent(UIControlFactory.ControlType controlType, CommonUtilities.InformationContainer information)
        {
            if (OnReceiveInformation != null)
            {
                OnReceiveInformation(this, new UIChangeEventArgs<EvmeNia.Common.Utilities.UIControlFactory.ControlType, CommonUtilities.InformationContainer>(controlType, information));
            }
        }

        /// <summary>
        /// Every database read in this class, including the lazy settings properties, goes through
        /// this virtual method to the shared handler. An override therefore changes where those
        /// settings come from as well.
        /// </summary>
        protected virtual DataTable[] GetDetails(DataRequest request)
        {
            DataTable[] dstTables = null;
            dstTables = BaseControl.DBConnectivity.GetDetails(request);
            return dstTables;
        }
        /// <summary>
        /// Empty hook for derived controls to bind their fields to the given tables.
        /// </summary>
        protected virtual void SetDataBinding(DataTable[] tables)
        {
        }
        /// <summary>
        /// The default accepts everything; returning false makes Save report ValidationFailed
        /// without calling OnSaveDetails.
        /// </summary>
        protected virtual bool ValidDetails()
        {
            return true;
        }
        /// <summary>
        /// Derived controls perform the actual write here. The base writes nothing and returns
        /// None, which OnDoActionType treats as neither success nor failure.
        /// </summary>
        protected virtual CommonUtilities.ModeActionStatus OnSaveDetails(DataTable[] tables)
        {
            CommonUtilities.ModeActionStatus modeActionStatus = CommonUtilities.ModeActionStatus.None;
            return modeActionStatus;
        }
        /// <summary>
        /// Steps run in order: null or empty tables give None, then ValidDetails runs, then
        /// OnBeforeSave, whose Cancel aborts with None, then OnSaveDetails. An exception from
        /// OnSaveDetails is logged and shown with the Unabletosave text. The status becomes
        /// SaveFailed in New mode or ModificationFailed in Edit mode; in any other mode it stays
        /// None.
        /// </summary>
        protected CommonUtilities.ModeActionStatus Save(DataTable[] tables)
        {
            CommonUtilities.ModeActionStatus modeActionStatus = CommonUtilities.ModeActionStatus.None;
            if (tables != null && tables.Length > 0)
            {
                // before save, let the host container to intervene...
                if (this.ValidDetails())
                {
                    Exception exception = null;
                    // One CancelEventArgs is shared by all OnBeforeSave subscribers in turn, so a
                    // later subscriber sees, and can undo, an earlier one's Cancel.
                    System.ComponentModel.CancelEventArgs e = new CancelEventArgs();
                    // fire event before save
                    if (OnBeforeSave != null)
                    {
                        OnBeforeSave(this, e);
                    }
                    if (!e.Cancel)
                    {
                        try
                        {
                            // save the data
                            modeActionStatus = this.OnSaveDetails(tables);
                        }
                        catch (DataException de)
                        {
                            exception = de;
                        }
                        catch (Exception ex)
                        {
                            exception = ex;
                        }
                        if (exception != null)
                        {
                            CommonUtilities.WriteLog(exception);
                            if (this.InformationMode == CommonUtilities.Mode.New)
                            {
                                modeActionStatus = CommonUtilities.ModeActionStatus.SaveFailed;
                            }
                            else if (this.InformationMode == CommonUtilities.Mode.Edit)
                            {
                                modeActionStatus = CommonUtilities.ModeActionStatus.ModificationFailed;
                            }
                            System.Windows.Forms.MessageBox.Show(this, Unabletosave, Application.ProductName);
                        }
                    }
                    e = null;
                    exception = null;
                }
                else
                {
                    modeActionStatus = CommonUtilities.ModeActionStatus.ValidationFailed;
                }
            }
            return modeActionStatus;
        }
        #endregion - Methods

        #region - EventDelegates -

        /// <summary>
        /// Raised by OnChangeControlTypeEvent to ask the host to show another control type in the
        /// given mode.
        /// </summary>
        public delegate void OnUIControlChange(object sender, UIChangeEventArgs<UIControlFactory.ControlType, CommonUtilities.Mode> e);
        [Browsable(true)]
        [Category("EvmeNia Property")]
        [Description("Event that any container control can subscribe about UI Control Type change notifications")]
        public event OnUIControlChange OnChangeControlType;

        /// <summary>
        /// Raised to ask the host to act, such as closing this control after a save or on Close.
        /// </summary>
        public delegate void OnUIControlAction(object sender, UIChangeEventArgs<UIControlFactory.ActionType, CommonUtilities.Mode> e);
        [Browsable(true)]
        [Category("EvmeNia Property")]
        [Description("Event that any container control can subscribe about UI Control Action performed notifications")]
        public event OnUIControlAction OnControlAction;

        /// <summary>
        /// Raised by Save after validation passes; setting Cancel stops the save and leaves the
        /// status None.
        /// </summary>
        public delegate void OnBeforeSaveDelegate(object sender, System.ComponentModel.CancelEventArgs e);
        [Browsable(true)]
        [Category("EvmeNia Property")]
        [Description("Event that any container control can subscribe to certain actions before save")]
        public event OnBeforeSaveDelegate OnBeforeSave;


        /// <summary>
        /// Raised by OnDoActionType after each save attempt, with the action and the resulting
        /// status, failures included.
        /// </summary>
        public delegate void OnAfterSaveDelegate(object sender, UIChangeEventArgs<UIControlFactory.ActionType, CommonUtilities.ModeActionStatus> e);
        [Browsable(true)]
        [Category("EvmeNia Property")]
        [Description("Event that any container control can subscribe to certain actions after save")]
        public event OnAfterSaveDelegate OnAfterSave;

        /// <summary>
        /// Virtual event, so derived controls can override how subscribers are added and removed.
        /// SaveAndNew and SaveAndClose check it before sending the current row.
        /// </summary>
        public delegate void OnSendInformationDelegate(object sender, UIChangeEventArgs<UIControlFactory.ControlType, CommonUtilities.InformationContainer> e);
        [Browsable(true)]
        [Category("EvmeNia Property")]
        [Description("Event to notify the subscribers with an information")]
        public virtual event OnSendInformationDelegate OnSendInformation;

        /// <summary>
        /// Raised by OnReceiveInformationEvent when a host delivers information to this control.
        /// </summary>
        public delegate void OnReceiveInformationDelegate(object sender, UIChangeEventArgs<UIControlFactory.ControlType, CommonUtilities.InformationContainer> e);
        [Browsable(true)]
        [Category("EvmeNia Property")]
        [Description("Event to receive the notication with the given information")]
        public event OnReceiveInformationDelegate OnReceiveInformation;
        #endregion - EventDelegates -

        #region - Events -
        /// <summary>
        /// Joining a parent starts change tracking and leaving one stops it, so a control moved
        /// between containers subscribes only once at a time.
        /// </summary>
        private void BaseControl_ParentChanged(object sender, EventArgs e)
        {
            if (this.Parent != null)
            {
                this.AttachEvents();
            }
            else
            {
                this.DetachEvents();
            }
        }
        /// <summary>
        /// Any move of the bound position, including moves caused by code, marks the control
        /// modified unless the flag is suspended. The previous row's pending edit is cancelled, and
        /// the new current row is put into edit mode so its changes stay pending until EndEdit or
        /// CancelCurrentEdit.
        /// </summary>
        private void BindingManager_PositionChanged(object sender, EventArgs e)
        {
            this.SetModified();
            if (m_PreviousRowView != null)
            {
                m_PreviousRowView.CancelEdit();
                m_PreviousRowView = null;
            }
            if (this.CurrentDataRow != null)
            {
                m_PreviousRowView = this.CurrentDataRow;
                this.CurrentDataRow.BeginEdit();
            }
        }
        #endregion - Events -

        #region - Helper Methods -
        /// <summary>
        /// The base always reports None; derived controls override both accessors. The base setter
        /// wraps OnChangeInformationMode in SuspendModificationFlag and ResumeModificationFlag, so
        /// data changes made while switching mode do not count as user edits.
        /// </summary>
        [Browsable(true)]
        [Category("EvmeNia Property")]
        [Description("Derived class should override this to reflect it's mode (i.e., New, Edit etc...)")]
        public virtual CommonUtilities.Mode InformationMode
        {
            get
            {
                return CommonUtilities.Mode.None;
            }
            set
            {
                this.SuspendModificationFlag();
                this.OnChangeInformationMode(value);
                this.ResumeModificationFlag();
            }
        }

        /// <summary>
        /// Setting it runs OnDoActionType and discards the returned status; the getter always
        /// reports None.
        /// </summary>
        protected virtual UIControlFactory.ActionType ActionType
        {
            get
            {
                return UIControlFactory.ActionType.None;
            }
            set
            {
                this.OnDoActionType(value);
            }
        }

        /// <summary>
        /// The base has no dependencies; derived controls may return their own.
        /// </summary>
        protected virtual DataDependence Dependencies
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// The row view under the binding manager's current position in the bound table. A
        /// DataTable binds through its DefaultView, so Position indexes DefaultView directly:
        /// position 2 gives DefaultView[2]. It returns null when the index checks fail, when no row
        /// is current (position -1), or when an exception occurs.
        /// </summary>
        protected virtual DataRowView CurrentDataRow
        {
            get
            {
                DataRowView rowView = null;
                try
                {
                    if (m_Tables != null && m_Tables.Length > 0 && m_DataTableIndex > 0 && (m_Tables.Length - 1) == m_DataTableIndex)
                    {
                        BindingManagerBase currentManager = this.BindingContext[m_Tables[m_DataTableIndex]];
                        if (currentManager != null && currentManager.Position > -1)
                        {
                            rowView = m_Tables[m_DataTableIndex].DefaultView[currentManager.Position];
                        }
                        currentManager = null;
                    }
                }
                catch (Exception ex)
                {
                    // The exception is dropped, so callers see null rather than an exception.
                    ex.ToString();
                }
                return rowView;
            }
        }

        /// <summary>
        /// Marks the control modified unless SuspendModificationFlag is in effect.
        /// </summary>
        protected void SetModified()
        {
            if (!m_LockModificationFlag)
            {
                m_IsModified = true;
            }
        }
        /// <summary>
        /// Counterpart that clears the flag, subject to the same lock.
        /// </summary>
        protected void SetModified1()
        {
            if (!m_LockModificationFlag)
            {
                m_IsModified = false;
            }
        }

        /// <summary>
        /// Acts only when the bound table holds exactly one row and the index is at or above the
        /// last table's index. It copies every column of that row into a fresh row, adds the copy
        /// with ImportRow when the original is not newly added and with Rows.Add when it is, then
        /// removes the original. The flag is suspended throughout, so position changes caused by
        /// the swap do not set m_IsModified.
        /// </summary>
        protected virtual void RefreshDetails()
        {
            this.SuspendModificationFlag();
            if (m_Tables != null && m_Tables.Length > 0 && m_DataTableIndex > -1 && (m_Tables.Length - 1) <= m_DataTableIndex && m_Tables[m_DataTableIndex].Rows.Count == 1)
            {
                DataTable table = m_Tables[m_DataTableIndex];
                DataRow detachedFromParent = table.Rows[0];
                DataRow newlyCreated = table.NewRow();
                foreach (DataColumn column in table.Columns)
                {
                    newlyCreated[column] = detachedFromParent[column];
                }
                if (detachedFromParent.RowState != DataRowState.Added)
                {
                    table.ImportRow(newlyCreated);
                }
                else
                {
                    table.Rows.Add(newlyCreated);
                }
                table.Rows.Remove(detachedFromParent);
                detachedFromParent = null;
                newlyCreated = null;
                table = null;
            }
            this.ResumeModificationFlag();
        }
        protected bool IsValidEMailAddress(string strEMailAddress)
        {
            bool blnIsValid = true;
            if (strEMailAddress != null && strEMailAddress.Length > 0)
            {
                string[] emailValidityParts = strEMailAddress.Split(new char[] { '@' });
                // jsut a simple check to eliminate all incomplete email text
                foreach (string part in emailValidityParts)
                {
                    if (part == null || part.Trim().Length == 0)
                    {
                        blnIsValid = false;
                        break;
                    }
                }

                if (blnIsValid)
                {
                    if (emailValidityParts != null && emailValidityParts.Length == 2)
                    {
                        emailValidityParts = emailValidityParts[1].Split(new char[] { '.' });
                        if (emailValidityParts != null && emailValidityParts.Length > 0)
                        {
                            foreach (string part in emailValidityParts)
                            {
                                if (part == null || part.Trim().Length == 0)
                                {
                                    blnIsValid = false;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            blnIsValid = false;
                        }
                    }
                    else
                    {
                        blnIsValid = false;
                    }
                }
                emailValidityParts = null;
            }
            return blnIsValid;
        }
        /// <summary>
        /// A plain flag rather than a counter, so one ResumeModificationFlag ends every earlier
        /// Suspend, including an outer one.
        /// </summary>
        protected void SuspendModificationFlag()
        {
            m_LockModificationFlag = true;
        }
        protected void ResumeModificationFlag()
        {
            m_LockModificationFlag = false;
        }
        /// <summary>
        /// Empties every static settings cache, so the next read of each property queries the
        /// database again. Because the caches are static this affects all instances at once.
        /// TrialVersionDuration is left unchanged.
        /// </summary>
        protected void RestApplicationSettings()
        {
            m_SupplierContactIDPrefix = m_ClientContactIDPrefix = m_CurrencySymbol = m_InvoicePrefix = string.Empty;
            m_InvoiceFooterMessage = m_OtherContactIDPrefix = m_DriverContactIDPrefix = string.Empty;
            m_BusinessAddress3 = m_BusinessAddress2 = m_BusinessAddress1 = m_BusinessName = string.Empty;
            m_BusinessFAX = m_BusinessMobile = m_BusinessTelephone = m_BusinessAddress4 = m_BusinessPostCode = m_BusinessEMail = m_BusinessWebSite = string.Empty;
            m_DateFormat = string.Empty;
            m_payment_terms = string.Empty;
            m_Language = string.Empty;
            m_Logo = string.Empty;
            m_BussinessIncludeAddrss4 = m_BussinessIncludeAddrss4 = m_BussinessIncludeAddrss3 = m_BussinessIncludeAddrss2 =
                m_BussinessIncludeAddrss1 = null;
            m_IncludeBusinessMobile = m_IncludeBusinessMobile = m_IncludeBusinessTelephone = m_IncludeBusinessFAX =
                m_IncludeBusinessPostCode = null;
            m_IncludeBussinessLogo = m_IncludeBussinessLogo = m_IncludeEMail = m_IncludeWebSite = null;
        }
        #endregion - Helper Methods -

        /// <summary>
        /// Disposes the component container only when disposing is true; child controls in Controls
        /// are disposed by the base UserControl.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                m_Settings = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the header picture, the banner background and dark strip labels, the context menu
        /// and the icon, taking their positions and sizes from this class's resources. Controls
        /// added earlier sit higher in the z-order, so pctIcon is drawn above the others and
        /// lblBannerBackground below them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseControl));
            this.pctHeader = new System.Windows.Forms.PictureBox();
            this.lblBannerBackground = new System.Windows.Forms.Label();
            this.lblBlack = new System.Windows.Forms.Label();
            this.emptyContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pctIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pctHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIcon)).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.pctHeader, "pctHeader");
            this.pctHeader.Name = "pctHeader";
            this.pctHeader.TabStop = false;
            resources.ApplyResources(this.lblBannerBackground, "lblBannerBackground");
            this.lblBannerBackground.BackColor = System.Drawing.Color.FromArgb(253, 181, 19);
            this.lblBannerBackground.Name = "lblBannerBackground";
            resources.ApplyResources(this.lblBlack, "lblBlack");
            this.lblBlack.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblBlack.Name = "lblBlack";
            this.emptyContextMenu.Name = "emptyContextMenu";
            resources.ApplyResources(this.emptyContextMenu, "emptyContextMenu");
            this.pctIcon.BackColor = System.Drawing.Color.FromArgb(253, 181, 19);
            resources.ApplyResources(this.pctIcon, "pctIcon");
            this.pctIcon.Name = "pctIcon";
            this.pctIcon.TabStop = false;
            this.pctIcon.Tag = "";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pctIcon);
            this.Controls.Add(this.lblBlack);
            this.Controls.Add(this.pctHeader);
            this.Controls.Add(this.lblBannerBackground);
            this.Name = "BaseControl";
            ((System.ComponentModel.ISupportInitialize)(this.pctHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIcon)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
