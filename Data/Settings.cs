/*
 * Keeps one shared settings object that reads user preferences from the COMMON_ITEMS rows of an
 * .mdb file in the start-up folder, through a DataHandler opened once in the constructor. Sound
 * flags are fetched by their own query when read, and two of the three are then cached. Grid
 * column widths for every grid are loaded together on the first GetGridColumnWidth call, which
 * also keeps the returned tables. The width setters then edit a cached field and the matching row
 * and mark the settings as changed, and SaveSettings writes the kept tables back. ResetSettings
 * drops the caches, and Dispose closes the handler and clears the shared instance without saving.
 */
using System;
using System.Data;
using EvmeNia.Common;
using EvmeNia.Common.Utilities;
using System.Diagnostics;
using System.IO;
namespace EvmeNia.Data
{
    /// <summary>
    /// Only GetSettings(string) can create an instance, since the constructor is private. A caller
    /// that wants pending width changes kept must call SaveSettings before Dispose, because Dispose
    /// does not save.
    /// </summary>
    public class Settings : IDisposable
	{
		/// <summary>
		/// The shared instance returned by both GetSettings overloads. It is null before the first
		/// GetSettings(string) call and again after Dispose.
		/// </summary>
		private static Settings m_Settings;
		/// <summary>
		/// Database access for every query and save. It stays null when the start-up path was
		/// rejected or when opening failed.
		/// </summary>
		private DataHandler m_DataHandler;
        /// <summary>
        /// Backing field for IsValid. It is false by default, so it also stays false when the
        /// constructor skips opening because the path is empty or missing.
        /// </summary>
        private bool m_IsValidSettingsConfig;
        /// <summary>
        /// Result of the grid width query, kept so that rows can be edited and written back. Index
        /// 1 holds the setting rows, which are read through their NAME and ITEM_VALUE columns. It
        /// is null until GetGridColumnWidthSettings keeps a result, and again after ResetSettings.
        /// </summary>
        private DataTable[] m_GridSettingsTables;
        /// <summary>
        /// Set by any width setter that changes a value. SaveGridColumnWidthSettings writes only
        /// while this is true and clears it afterwards, and ResetSettings clears it without
        /// writing.
        /// </summary>
        private bool m_GridSettingsModified;
		/// <summary>
		/// Returns the existing instance without creating one. It gives null until
		/// GetSettings(string) has run, and again after Dispose has cleared it.
		/// </summary>
		public static Settings GetSettings()
		{
			return m_Settings;
		}
		/// <summary>
		/// Creates the instance on the first call only. Later calls ignore the path, so an instance
		/// built from a bad path stays invalid until Dispose clears it and a new path is passed.
		/// </summary>
		public static Settings GetSettings(string strStartUpPath)
		{
			if( m_Settings == null )
			{
				m_Settings = new Settings( strStartUpPath );
			}
			return m_Settings;
		}

		/// <summary>
		/// Opens the database only when the path is non-empty and names an existing directory.
		/// Otherwise no handler is created and IsValid keeps its default of false, so the sound
		/// properties and every GetGridColumnWidth overload return null.
		/// </summary>
		private Settings(string strStartUpPath)
		{
			if( strStartUpPath != null && strStartUpPath.Length > 0 && Directory.Exists(strStartUpPath) )
			{
				try
				{
					// The database file is expected to be directly in the start-up folder. For
					// example, a start-up path of C:\App opens C:\App\evmenia.mdb.
					m_DataHandler = DataHandler.GetDataHandler( DataHandler.DataBaseTechnology.Access, string.Format(@"{0}\evmenia.mdb", strStartUpPath) , null, "<database-password>");
				    // A handler that comes back null also leaves the settings invalid, which
				    // disables every query and save below.
				    this.IsValid = (m_DataHandler != null);
                }
				catch( Exception ex )
				{
					// A failure while opening is traced but not rethrown, so the object stays
					// invalid. The message is appended straight after the fixed label with no
					// separator.
					Trace.TraceInformation( "{0}{1}", "Application Settings", ex.Message );
					this.IsValid = false;
				}
			}
		}
        #region IDisposable Members
        /// <summary>
        /// Releases the handler and clears the shared instance, so the next GetSettings(string)
        /// call builds a fresh one. Unsaved width changes are not written here.
        /// </summary>
        public void Dispose()
		{
			if( m_DataHandler != null)
				m_DataHandler.Dispose();
			// Clearing the static reference is what lets a later GetSettings(string) call build a
			// new instance. GetSettings() returns null from here until that happens.
			m_Settings = null;
			m_DataHandler = null;
			// Only the cached sound flags are cleared here. IsValid, the width fields and the kept
			// grid tables are left as they are.
			this.m_OnStartUpSound = this.m_OnMenusSound = this.m_OnClosingSound = null;
		}

		#endregion
		#region Properties
		/// <summary>
		/// True only when the constructor obtained a non-null handler. Every query, row update and
		/// save checks this first, so an invalid instance answers with null and writes nothing.
		/// </summary>
		public bool IsValid
		{
			get{ return m_IsValidSettingsConfig; }
			private set{ m_IsValidSettingsConfig = value; }
		}
        /// <summary>
        /// Cached start-up sound flag. Null means it has not been read yet, and the getter fills it
        /// on first access.
        /// </summary>
        private bool? m_OnStartUpSound = null;
        /// <summary>
        /// On a valid instance, the first read queries the item named 'Sound-On Startup' under the
        /// 'BUSINESS' header. Later reads return the cached value without another query. On an
        /// invalid instance it returns null.
        /// </summary>
        public bool? StartUpSoundIsOn
		{
			get
			{
				if( this.IsValid )
				{
					if( !m_OnStartUpSound.HasValue )
					{
						// The inner join keeps only items whose header row exists, and the filter
						// narrows them to the one named item. ITEM_VALUE is the only column
						// selected and read back.
						DataRequest oDataRequest = new DataRequest( new string[]{"INVOICE_PREFIX"},
							new string[] { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID"},
							new string[][] {new string[]{"I.ITEM_VALUE AS ITEM_VALUE"}}, null,
							new string[][] {new string[]{"H.ITEM_ID = 'BUSINESS' AND I.NAME = 'Sound-On Startup'"}}, null, false);
						try
						{
							DataTable[] tables = m_DataHandler.GetDetails( oDataRequest );
							// Reads the first row of the second returned table, the same index the
							// grid width loader uses for its rows. Convert.ToBoolean accepts a
							// boolean, a string such as "True" or "false", or a number, where any
							// non-zero number gives true. An empty result or a DBNull value throws
							// here, and the cache then stays empty.
							this.StartUpSoundIsOn = Convert.ToBoolean(tables[1].Rows[0]["ITEM_VALUE"]);
						}
						finally
						{
							// The request is disposed whether the query and conversion succeed or
							// throw.
							oDataRequest.Dispose();
						}
					}
				}
				// Returns null on an invalid instance, and the cached flag otherwise.
				return m_OnStartUpSound;
			}
			private set{ m_OnStartUpSound = value; }
		}
        /// <summary>
        /// Cached closing sound flag, filled on first read by ClosingSoundIsOn in the same way as
        /// the start-up flag.
        /// </summary>
        private bool? m_OnClosingSound = null;
        /// <summary>
        /// Uses the same read-once pattern as StartUpSoundIsOn, but for the item named 'Sound-On
        /// Close'. ResetSettings clears the cache, so the next read queries again.
        /// </summary>
        public bool? ClosingSoundIsOn
		{
			get
			{
				if( this.IsValid )
				{
					if( !m_OnClosingSound.HasValue )
					{
						DataRequest oDataRequest = new DataRequest( new string[]{"INVOICE_PREFIX"},
							new string[] { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" },
							new string[][] {new string[]{"I.ITEM_VALUE AS ITEM_VALUE"}}, null,
							new string[][] {new string[]{"H.ITEM_ID = 'BUSINESS' AND I.NAME = 'Sound-On Close'"}}, null, false);
						try
						{
							DataTable[] tables = m_DataHandler.GetDetails( oDataRequest );
							// The private setter only stores the value in memory. Nothing writes
							// this flag back to the database, and SaveSettings does not either.
							this.ClosingSoundIsOn = Convert.ToBoolean(tables[1].Rows[0]["ITEM_VALUE"]);
						}
						finally
						{
							oDataRequest.Dispose();
						}
					}
				}
				return m_OnClosingSound;
			}
			private set{ m_OnClosingSound = value; }
		}
        /// <summary>
        /// Holds the last menu sound flag read. The getter clears it at the start of every read, so
        /// it never carries a value from one read to the next.
        /// </summary>
        private bool? m_OnMenusSound = null;
        /// <summary>
        /// Reads the item named 'Sound-On Menus'. Unlike the other two flags, it goes to the
        /// database on every read of a valid instance, so a change made to that row elsewhere shows
        /// up at once.
        /// </summary>
        public bool? MenuesSoundIsOn
		{
			get
			{
				// Because the field is cleared here, the HasValue test below always passes and the
				// query always runs. On an invalid instance the getter returns null.
				m_OnMenusSound = null;
				if( this.IsValid )
				{
					if( !m_OnMenusSound.HasValue )
					{
						DataRequest oDataRequest = new DataRequest( new string[]{"INVOICE_PREFIX"},
							new string[] { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID"},
							new string[][] {new string[]{"I.ITEM_VALUE AS ITEM_VALUE"}}, null,
							new string[][] {new string[]{"H.ITEM_ID = 'BUSINESS' AND I.NAME = 'Sound-On Menus'"}}, null, false);
						try
						{
							DataTable[] tables = m_DataHandler.GetDetails( oDataRequest );
							// Stores the result only so it can be returned below; the next read
							// clears it again.
							this.MenuesSoundIsOn = Convert.ToBoolean(tables[1].Rows[0]["ITEM_VALUE"]);
						}
						finally
						{
							oDataRequest.Dispose();
						}
					}
				}
				return m_OnMenusSound;
			}
			private set{ m_OnMenusSound = value; }
		}

		#endregion
		#region Data Grid Width Methods

		/// <summary>
		/// This width property has a setter but no getter. Reads go through
		/// GetGridColumnWidth(ViewJourneyGridColumns.DateColumn), which returns the field this
		/// setter updates.
		/// </summary>
		public int? ViewJourneyDateGridColumnWidth
		{
			set
			{
                // A null value is ignored, and so is a value equal to the cached width. For
                // example, with 120 cached, setting 120 does nothing, while setting 150 stores
                // 150, writes it to the loaded row and marks the settings changed. When nothing is
                // cached yet, any non-null value is accepted.
                if (value.HasValue && (!m_ViewJourneyDateGridColumnWidth.HasValue || value.Value != m_ViewJourneyDateGridColumnWidth.Value))
				{
					m_ViewJourneyDateGridColumnWidth = value;
					// The key must match, character for character, the NAME the loader selects.
					// The row changes only if the grid tables are already loaded; otherwise only
					// the field changes.
					UpdateDataGridColumnWidthInTable("View Journey Date Width",value.Value);
					// The flag is raised even when no table row was touched. SaveSettings still
					// writes nothing in that case, because it also needs the kept tables.
					m_GridSettingsModified = true;
				}
			}
		}
		/// <summary>
		/// Uses the same change test as the date width. The key 'View Journey Client Name Width'
		/// ties this setter to the row the loader reads into the same field.
		/// </summary>
		public int? ViewJourneyClientNameGridColumnWidth
		{
			set
			{
                if (value.HasValue && (!m_ViewJourneyClientNameGridColumnWidth.HasValue || value.Value != m_ViewJourneyClientNameGridColumnWidth.Value))
				{
					m_ViewJourneyClientNameGridColumnWidth = value;
					UpdateDataGridColumnWidthInTable("View Journey Client Name Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}
		/// <summary>
		/// Each View Journey setter pairs one cached field with one NAME key. Changing a key here
		/// without changing the loader would separate the value that is read from the value that is
		/// written.
		/// </summary>
		public int? ViewJourneyPassengersGridColumnWidth
		{
			set
			{
                if (value.HasValue && (!m_ViewJourneyPassengersGridColumnWidth.HasValue || value.Value != m_ViewJourneyPassengersGridColumnWidth.Value))
				{
					m_ViewJourneyPassengersGridColumnWidth = value;
					UpdateDataGridColumnWidthInTable("View Journey Passengers Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}
		/// <summary>
		/// If the From width has never been loaded, the first non-null value is accepted even when
		/// the stored row already holds the same number.
		/// </summary>
		public int? ViewJourneyFromGridColumnWidth
		{
			set
			{
			    if (value.HasValue && (!m_ViewJourneyFromGridColumnWidth.HasValue || value.Value != m_ViewJourneyFromGridColumnWidth.Value))
				{
					m_ViewJourneyFromGridColumnWidth = value;
					UpdateDataGridColumnWidthInTable("View Journey From Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}
		public int? ViewJourneyToGridColumnWidth
		{
			set
			{
				if (value.HasValue && (!m_ViewJourneyToGridColumnWidth.HasValue || value.Value != m_ViewJourneyToGridColumnWidth.Value))
				{
					m_ViewJourneyToGridColumnWidth = value;
					UpdateDataGridColumnWidthInTable("View Journey To Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}
		public int? ViewJourneyPriceGridColumnWidth
		{
			set
			{
                if (value.HasValue && (!m_ViewJourneyPriceGridColumnWidth.HasValue || value.Value != m_ViewJourneyPriceGridColumnWidth.Value))
				{
					m_ViewJourneyPriceGridColumnWidth = value;
					UpdateDataGridColumnWidthInTable("View Journey Price Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}
		public int? ViewJourneyPaidGridColumnWidth
		{
			set
			{
                if (value.HasValue && (!m_ViewJourneyPaidGridColumnWidth.HasValue || value.Value != m_ViewJourneyPaidGridColumnWidth.Value))
				{
					m_ViewJourneyPaidGridColumnWidth = value;
					UpdateDataGridColumnWidthInTable("View Journey Paid Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}
		/// <summary>
		/// The key spells OCC in capitals, exactly as the loader's filter does.
		/// </summary>
		public int? ViewJourneyOccGridColumnWidth
		{
			set
			{
                if (value.HasValue && (!m_ViewJourneyOccGridColumnWidth.HasValue || value.Value != m_ViewJourneyOccGridColumnWidth.Value))
				{
					m_ViewJourneyOccGridColumnWidth = value;
					UpdateDataGridColumnWidthInTable("View Journey OCC Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}
		/// <summary>
		/// The key writes TotalPrice as one word, matching the loader's filter rather than the
		/// field and property names.
		/// </summary>
		public int? ViewJourneyTotalPriceGridColumnWidth
		{
			set
			{
                if (value.HasValue && (!m_ViewJourneyTotalPriceGridColumnWidth.HasValue || value.Value != m_ViewJourneyTotalPriceGridColumnWidth.Value))
				{
					m_ViewJourneyTotalPriceGridColumnWidth = value;
					UpdateDataGridColumnWidthInTable("View Journey TotalPrice Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}
		/// <summary>
		/// This is the last View Journey setter. Its key matches the tenth lookup in the loader.
		/// </summary>
		public int? ViewJourneyRemarksGridColumnWidth
		{
			set
			{
				if (value.HasValue && (!m_ViewJourneyRemarksGridColumnWidth.HasValue || value.Value != m_ViewJourneyRemarksGridColumnWidth.Value))
				{
					m_ViewJourneyRemarksGridColumnWidth = value;
					UpdateDataGridColumnWidthInTable("View Journey Remarks Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}
		/// <summary>
		/// Receive Payments widths follow the same rules. Only the date and amount keys are used,
		/// matching the two cases GetGridColumnWidth handles for this grid.
		/// </summary>
		public int? ReceivePaymentsDateGridColumnWidth
		{
			set
			{
                if (value.HasValue && (!m_ReceivePaymentsDateGridColumnWidth.HasValue || value.Value != m_ReceivePaymentsDateGridColumnWidth.Value))
				{
					m_ReceivePaymentsDateGridColumnWidth = value;
					UpdateDataGridColumnWidthInTable("Receive Payments Date Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}
		public int? ReceivePaymentsAmountGridColumnWidth
		{
			set
			{
				if (value.HasValue && (!m_ReceivePaymentsAmountGridColumnWidth.HasValue || value.Value != m_ReceivePaymentsAmountGridColumnWidth.Value))
				{
					m_ReceivePaymentsAmountGridColumnWidth = value;
					UpdateDataGridColumnWidthInTable("Receive Payments Amount Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}
		/// <summary>
		/// Pay Bills widths use one setter per non-None member of PayBillsGridColumns, each keyed
		/// by the name the loader reads.
		/// </summary>
		public int? PayBillsDateGridColumnWidth
		{
			set
			{
                if (value.HasValue && (!m_PayBillsDateGridColumnWidth.HasValue || value.Value != m_PayBillsDateGridColumnWidth.Value))
				{
					m_PayBillsDateGridColumnWidth = value;
					UpdateDataGridColumnWidthInTable("Pay Bills Date Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}
		public int? PayBillsInvoiceAmountGridColumnWidth
		{
			set
			{
                if (value.HasValue && (!m_PayBillsInvoiceAmountGridColumnWidth.HasValue || value.Value != m_PayBillsInvoiceAmountGridColumnWidth.Value))
				{
					m_PayBillsInvoiceAmountGridColumnWidth = value;
					UpdateDataGridColumnWidthInTable("Pay Bills Invoice Amount Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}
		public int? PayBillsAmountDueGridColumnWidth
		{
			set
			{
                if (value.HasValue && (!m_PayBillsAmountDueGridColumnWidth.HasValue || value.Value != m_PayBillsAmountDueGridColumnWidth.Value))
				{
					m_PayBillsAmountDueGridColumnWidth = value;
					UpdateDataGridColumnWidthInTable("Pay Bills Amount Due Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}

		/// <summary>
		/// View Payments widths. The last two property names drop 'Grid', but their keys still
		/// follow the pattern of grid, column and 'Width' that the loader uses.
		/// </summary>
		public int? ViewPaymentsDateGridColumnWidth
		{
			set
			{
                if (value.HasValue && (!m_ViewPaymentsDateGridColumnWidth.HasValue || value.Value != m_ViewPaymentsDateGridColumnWidth.Value))
				{
					m_ViewPaymentsDateGridColumnWidth = value;
					UpdateDataGridColumnWidthInTable("View Payments Date Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}
		public int? ViewPaymentsAmountPaidGridColumnWidth
		{
			set
			{
                if (value.HasValue && (!m_ViewPaymentsAmountPaidGridColumnWidth.HasValue || value.Value != m_ViewPaymentsAmountPaidGridColumnWidth.Value))
				{
					m_ViewPaymentsAmountPaidGridColumnWidth = value;
					UpdateDataGridColumnWidthInTable("View Payments Amount Paid Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}
		public int? ViewPaymentsPaymentMethodColumnWidth
		{
			set
			{
                if (value.HasValue && (!m_ViewPaymentsPaymentMethodColumnWidth.HasValue || value.Value != m_ViewPaymentsPaymentMethodColumnWidth.Value))
				{
					m_ViewPaymentsPaymentMethodColumnWidth = value;
					UpdateDataGridColumnWidthInTable("View Payments Payment Method Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}
		public int? ViewPaymentsClientNameColumnWidth
		{
			set
			{
                if (value.HasValue && (!m_ViewPaymentsClientNameColumnWidth.HasValue || value.Value != m_ViewPaymentsClientNameColumnWidth.Value))
				{
					m_ViewPaymentsClientNameColumnWidth = value;
					UpdateDataGridColumnWidthInTable("View Payments Client Name Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}

		/// <summary>
		/// View Expenses widths use six setters, one for each non-None member of
		/// ViewExpensesGridColumn.
		/// </summary>
		public int? ViewExpensesDateColumnWidth
		{
			set
			{
                if (value.HasValue && (!m_ViewExpensesDateColumnWidth.HasValue || value.Value != m_ViewExpensesDateColumnWidth.Value))
				{
					m_ViewExpensesDateColumnWidth = value;
					UpdateDataGridColumnWidthInTable("View Expenses Date Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}
		public int? ViewExpensesAmountPayableColumnWidth
		{
			set
			{
                if (value.HasValue && (!m_ViewExpensesAmountPayableColumnWidth.HasValue || value.Value != m_ViewExpensesAmountPayableColumnWidth.Value))
				{
					m_ViewExpensesAmountPayableColumnWidth = value;
					UpdateDataGridColumnWidthInTable("View Expenses Amount Payable Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}
		public int? ViewExpensesPaidColumnWidth
		{
			set
			{
                if (value.HasValue && (!m_ViewExpensesPaidColumnWidth.HasValue || value.Value != m_ViewExpensesPaidColumnWidth.Value))
				{
					m_ViewExpensesPaidColumnWidth = value;
					UpdateDataGridColumnWidthInTable("View Expenses Paid Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}
		public int? ViewExpensesNarrativeColumnWidth
		{
			set
			{
                if (value.HasValue && (!m_ViewExpensesNarrativeColumnWidth.HasValue || value.Value != m_ViewExpensesNarrativeColumnWidth.Value))
				{
					m_ViewExpensesNarrativeColumnWidth = value;
					UpdateDataGridColumnWidthInTable("View Expenses Narrative Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}
		public int? ViewExpensesCategoryColumnWidth
		{
			set
			{
				if (value.HasValue && (!m_ViewExpensesCategoryColumnWidth.HasValue || value.Value != m_ViewExpensesCategoryColumnWidth.Value))
				{
					m_ViewExpensesCategoryColumnWidth = value;
					UpdateDataGridColumnWidthInTable("View Expenses Category Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}
		public int? ViewExpensesSupplierColumnWidth
		{
			set
			{
                if (value.HasValue && (!m_ViewExpensesSupplierColumnWidth.HasValue || value.Value != m_ViewExpensesSupplierColumnWidth.Value))
				{
					m_ViewExpensesSupplierColumnWidth = value;
					UpdateDataGridColumnWidthInTable("View Expenses Supplier Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}

		/// <summary>
		/// Client Report widths. The six keys correspond to the six non-None members of
		/// ClientReportGridColumn.
		/// </summary>
		public int? ClientReportInvoiceNumberColumnWidth
		{
			set
			{
                if (value.HasValue && (!m_ClientReportInvoiceNumberColumnWidth.HasValue || value.Value != m_ClientReportInvoiceNumberColumnWidth.Value))
				{
					m_ClientReportInvoiceNumberColumnWidth = value;
					UpdateDataGridColumnWidthInTable("Client Report Invoice Number Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}
		public int? ClientReportInvoiceDateColumnWidth
		{
			set
			{
                if (value.HasValue && (!m_ClientReportInvoiceDateColumnWidth.HasValue || value.Value != m_ClientReportInvoiceDateColumnWidth.Value))
				{
					m_ClientReportInvoiceDateColumnWidth = value;
					UpdateDataGridColumnWidthInTable("Client Report Invoice Date Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}
		public int? ClientReportPaymentDateColumnWidth
		{
			set
			{
                if (value.HasValue && (!m_ClientReportPaymentDateColumnWidth.HasValue || value.Value != m_ClientReportPaymentDateColumnWidth.Value))
				{
					m_ClientReportPaymentDateColumnWidth = value;
					UpdateDataGridColumnWidthInTable("Client Report Payment Date Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}
		public int? ClientReportInvoiceAmountColumnWidth
		{
			set
			{
                if (value.HasValue && (!m_ClientReportInvoiceAmountColumnWidth.HasValue || value.Value != m_ClientReportInvoiceAmountColumnWidth.Value))
				{
					m_ClientReportInvoiceAmountColumnWidth = value;
					UpdateDataGridColumnWidthInTable("Client Report Invoice Amount Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}
		public int? ClientReportPaidColumnWidth
		{
			set
			{
                if (value.HasValue && (!m_ClientReportPaidColumnWidth.HasValue || value.Value != m_ClientReportPaidColumnWidth.Value))
				{
					m_ClientReportPaidColumnWidth = value;
					UpdateDataGridColumnWidthInTable("Client Report Paid Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}
		public int? ClientReportPaymentMethodColumnWidth
		{
			set
			{
                if (value.HasValue && (!m_ClientReportPaymentMethodColumnWidth.HasValue || value.Value != m_ClientReportPaymentMethodColumnWidth.Value))
				{
					m_ClientReportPaymentMethodColumnWidth = value;
					UpdateDataGridColumnWidthInTable("Client Report Payment Method Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}

		/// <summary>
		/// Income Expenses list widths. A width reaches the database only if some
		/// GetGridColumnWidth overload, for any grid, has loaded the shared tables first, because
		/// every grid shares the same kept result.
		/// </summary>
		public int? IncomeExpensesListDateColumnWidth
		{
			set
			{
                if (value.HasValue && (!m_IncomeExpensesListDateColumnWidth.HasValue || value.Value != m_IncomeExpensesListDateColumnWidth.Value))
				{
					m_IncomeExpensesListDateColumnWidth = value;
					UpdateDataGridColumnWidthInTable("Income Expenses List Date Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}
		public int? IncomeExpensesListIncomeColumnWidth
		{
			set
			{
                if (value.HasValue && (!m_IncomeExpensesListIncomeColumnWidth.HasValue || value.Value != m_IncomeExpensesListIncomeColumnWidth.Value))
				{
					m_IncomeExpensesListIncomeColumnWidth = value;
					UpdateDataGridColumnWidthInTable("Income Expenses List Income Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}
        public int? IncomeExpensesListExpenseColumnWidth
		{
			set
			{
                if (value.HasValue && (!m_IncomeExpensesListExpenseColumnWidth.HasValue || value.Value != m_IncomeExpensesListExpenseColumnWidth.Value))
				{
					m_IncomeExpensesListExpenseColumnWidth = value;
					UpdateDataGridColumnWidthInTable("Income Expenses List Expense Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}
		/// <summary>
		/// The key joins ClientSupplier into one word, as the loader's filter does.
		/// </summary>
		public int? IncomeExpensesListClientSupplierColumnWidth
		{
			set
			{
                if (value.HasValue && (!m_IncomeExpensesListClientSupplierColumnWidth.HasValue || value.Value != m_IncomeExpensesListClientSupplierColumnWidth.Value))
				{
					m_IncomeExpensesListClientSupplierColumnWidth = value;
					UpdateDataGridColumnWidthInTable("Income Expenses List ClientSupplier Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}
		public int? IncomeExpensesListDetailsColumnWidth
		{
			set
			{
                if (value.HasValue && (!m_IncomeExpensesListDetailsColumnWidth.HasValue || value.Value != m_IncomeExpensesListDetailsColumnWidth.Value))
				{
					m_IncomeExpensesListDetailsColumnWidth = value;
					UpdateDataGridColumnWidthInTable("Income Expenses List Details Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}
		/// <summary>
		/// Summary grid widths use their own 'Income Expenses Summary' keys, separate from the list
		/// grid keys above.
		/// </summary>
		public int? IncomeExpensesSummaryCategoryColumnWidth
		{
			set
			{
                if (value.HasValue && (!m_IncomeExpensesSummaryCategoryColumnWidth.HasValue || value.Value != m_IncomeExpensesSummaryCategoryColumnWidth.Value))
				{
					m_IncomeExpensesSummaryCategoryColumnWidth = value;
					UpdateDataGridColumnWidthInTable("Income Expenses Summary Category Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}
		public int? IncomeExpensesSummaryExpenditureColumnWidth
		{
			set
			{
                if (value.HasValue && (!m_IncomeExpensesSummaryExpenditureColumnWidth.HasValue || value.Value != m_IncomeExpensesSummaryExpenditureColumnWidth.Value))
				{
					m_IncomeExpensesSummaryExpenditureColumnWidth = value;
					UpdateDataGridColumnWidthInTable("Income Expenses Summary Expenditure Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}
		/// <summary>
		/// Monthly statement widths. These four setters are matched by the last four lookups in the
		/// loader.
		/// </summary>
		public int? PrintMonthlyStatementsClientNameColumnWidth
		{
			set
			{
                if (value.HasValue && (!m_PrintMonthlyStatementsClientNameColumnWidth.HasValue || value.Value != m_PrintMonthlyStatementsClientNameColumnWidth.Value))
				{
					m_PrintMonthlyStatementsClientNameColumnWidth = value;
					UpdateDataGridColumnWidthInTable("Print Monthly Statements Client Name Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}
		public int? PrintMonthlyStatementsPriceColumnWidth
		{
			set
			{
                if (value.HasValue && (!m_PrintMonthlyStatementsPriceColumnWidth.HasValue || value.Value != m_PrintMonthlyStatementsPriceColumnWidth.Value))
				{
					m_PrintMonthlyStatementsPriceColumnWidth = value;
					UpdateDataGridColumnWidthInTable("Print Monthly Statements Price Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}
		public int? PrintMonthlyStatementsBroughtForwordColumnWidth
		{
			set
			{
                if (value.HasValue && (!m_PrintMonthlyStatementsBroughtForwordColumnWidth.HasValue || value.Value != m_PrintMonthlyStatementsBroughtForwordColumnWidth.Value))
				{
					m_PrintMonthlyStatementsBroughtForwordColumnWidth = value;
					// The key keeps the spelling 'Brought Forword'. It must stay identical to the
					// loader's filter and to the stored NAME, or the row will not be found.
					UpdateDataGridColumnWidthInTable("Print Monthly Statements Brought Forword Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}
		public int? PrintMonthlyStatementsAmountDueColumnWidth
		{
			set
			{
                if (value.HasValue && (!m_PrintMonthlyStatementsAmountDueColumnWidth.HasValue || value.Value != m_PrintMonthlyStatementsAmountDueColumnWidth.Value))
				{
					m_PrintMonthlyStatementsAmountDueColumnWidth = value;
					UpdateDataGridColumnWidthInTable("Print Monthly Statements Amount Due Width",value.Value);
					m_GridSettingsModified = true;
				}
			}
		}

        /// <summary>
        /// Column identifiers for the journey grid. None is -1 and every GetGridColumnWidth
        /// overload rejects it, so it can stand for no column. The other members run from 0 upward.
        /// </summary>
        public enum ViewJourneyGridColumns : int
        {
            None = -1, DateColumn = 0, ClientNameColumn = 1, PassengersColumn = 2,
            FromColumn = 3, ToColumn = 4, PriceColumn = 5, PaidColumn = 6, OccColumn = 7,
            TotalPriceColumn = 8, Remarkscolumn = 9
        }
        public enum ReceivePaymentsGridColumns : int
        {
            None = -1, DateColumn = 0, AmountColumn = 1, DueAmountColumn = 2
        }
        public enum PayBillsGridColumns : int
        {
            None = -1, DateColumn = 0, InvoiceAmountColumn = 1, AmountDueColumn = 2
        }
        public enum ViewPaymentsGridColumn : int
        {
            None = -1, DateColumn = 0, AmountPaidColumn = 1, PaymentMethodColumn = 2, ClientNameColumn = 3
        }
        public enum ViewExpensesGridColumn : int
        {
            None = -1, DateColumn = 0, AmountPayableColumn = 1, PaidColumn = 2, NarrativeColumn = 3, CategoryColumn = 4, SupplierColumn = 5
        }
        public enum ClientReportGridColumn : int
        {
            None = -1, InvoiceNumberColumn = 0, InvoiceDateColumn = 1, PaymentDateColumn = 2, InvoiceAmountColumn = 3, PaidColumn = 4,
            PaymentMethodColumn = 5
        }
        public enum IncomeExpensesGridColumn : int
        {
            None = -1, DateColumn = 0, IncomeColumn = 1, ExpenseColumn = 2, ClientSupplierColumn = 3, DetailsColumn = 4
        }
        public enum IncomeExpensesSummaryGridColumn : int
        {
            None = -1, CategoryColumn = 0, ExpenditureColumn = 1
        }
        public enum PrintMonthlyStatementsGridColumn : int
        {
            /// <summary>
            /// BalanceBroughtForword maps to the width stored under 'Print Monthly Statements
            /// Brought Forword Width'.
            /// </summary>
            None = -1, ClientNameColumn = 0, PriceColumn =1, BalanceBroughtForword = 2, AmountDueColumn = 3
        }
		#endregion
		#region Public methods
		/// <summary>
		/// Drops the cached sound flags and the kept grid tables and discards any unsaved width
		/// changes, so the next read queries again. The width fields keep their values, and a
		/// reload overwrites only the ones it finds.
		/// </summary>
		public void ResetSettings()
		{
			this.m_OnMenusSound = this.m_OnStartUpSound = this.m_OnClosingSound = null;
			m_GridSettingsTables = null;
			m_GridSettingsModified = false;
		}
		/// <summary>
		/// Persists only the grid column widths; the sound flags have no write path.
		/// </summary>
		public void SaveSettings()
		{
			this.SaveGridColumnWidthSettings();
		}
		/// <summary>
		/// For None, or for an integer cast that is not a defined member such as
		/// (ViewJourneyGridColumns)10, it returns null without touching the database. Otherwise it
		/// loads all grid widths once, if they are not yet kept, and returns the cached field. That
		/// field is null when no single row with its NAME was found.
		/// </summary>
		public int? GetGridColumnWidth(ViewJourneyGridColumns gridColumnType)
		{
			int? intResult = null;
            if (gridColumnType != ViewJourneyGridColumns.None && Enum.IsDefined(typeof(ViewJourneyGridColumns), gridColumnType))
			{
				// This one call loads the widths for every grid, not only the journey grid. It
				// does nothing once the tables have been kept.
				this.GetGridColumnWidthSettings();
				switch(gridColumnType)
				{
                    case ViewJourneyGridColumns.DateColumn: intResult = m_ViewJourneyDateGridColumnWidth; break;
                    case ViewJourneyGridColumns.ClientNameColumn: intResult = m_ViewJourneyClientNameGridColumnWidth; break; 
                    case ViewJourneyGridColumns.PassengersColumn: intResult = m_ViewJourneyPassengersGridColumnWidth; break; 
                    case ViewJourneyGridColumns.FromColumn: intResult = m_ViewJourneyFromGridColumnWidth; break; 
                    case ViewJourneyGridColumns.ToColumn: intResult = m_ViewJourneyToGridColumnWidth; break; 
                    case ViewJourneyGridColumns.PriceColumn: intResult = m_ViewJourneyPriceGridColumnWidth; break; 
                    case ViewJourneyGridColumns.PaidColumn: intResult = m_ViewJourneyPaidGridColumnWidth; break; 
                    case ViewJourneyGridColumns.OccColumn: intResult = m_ViewJourneyOccGridColumnWidth; break; 
                    case ViewJourneyGridColumns.TotalPriceColumn: intResult = m_ViewJourneyTotalPriceGridColumnWidth; break; 
                    case ViewJourneyGridColumns.Remarkscolumn: intResult = m_ViewJourneyRemarksGridColumnWidth; break;
				}
			}
			return intResult;
		}
        /// <summary>
        /// Follows the same pattern as the journey overload: validate the member, load once, then
        /// map the member to its field. A member without a case leaves the result null.
        /// </summary>
        public int? GetGridColumnWidth(ReceivePaymentsGridColumns gridColumnType)
		{
			int? intResult = null;
            if (gridColumnType != ReceivePaymentsGridColumns.None && Enum.IsDefined(typeof(ReceivePaymentsGridColumns), gridColumnType))
			{
				this.GetGridColumnWidthSettings();
				switch(gridColumnType)
				{
                    case ReceivePaymentsGridColumns.DateColumn: intResult = m_ReceivePaymentsDateGridColumnWidth; break; 
                    case ReceivePaymentsGridColumns.AmountColumn: intResult = m_ReceivePaymentsAmountGridColumnWidth; break; 
				}
			}
			return intResult;
		}
        /// <summary>
        /// The three Pay Bills members each map to their own field, and the load they trigger fills
        /// the widths of all other grids too.
        /// </summary>
        public int? GetGridColumnWidth(PayBillsGridColumns gridColumnType)
		{
			int? intResult = null;
            if (gridColumnType != PayBillsGridColumns.None && Enum.IsDefined(typeof(PayBillsGridColumns), gridColumnType))
			{
				this.GetGridColumnWidthSettings();
				switch(gridColumnType)
				{
                    case PayBillsGridColumns.DateColumn: intResult = m_PayBillsDateGridColumnWidth; break; 
                    case PayBillsGridColumns.InvoiceAmountColumn: intResult = m_PayBillsInvoiceAmountGridColumnWidth; break; 
                    case PayBillsGridColumns.AmountDueColumn: intResult = m_PayBillsAmountDueGridColumnWidth; break; 
				}
			}
			return intResult;
		}
        /// <summary>
        /// Maps the four View Payments members to fields whose names omit 'Grid'. The fields are
        /// filled from the same single query as every other grid.
        /// </summary>
        public int? GetGridColumnWidth(ViewPaymentsGridColumn gridColumnType)
		{
			int? intResult = null;
            if (gridColumnType != ViewPaymentsGridColumn.None && Enum.IsDefined(typeof(ViewPaymentsGridColumn), gridColumnType))
			{
				this.GetGridColumnWidthSettings();
				switch(gridColumnType)
				{
                    case ViewPaymentsGridColumn.DateColumn: intResult = m_ViewPaymentsDateGridColumnWidth; break; 
                    case ViewPaymentsGridColumn.AmountPaidColumn: intResult = m_ViewPaymentsAmountPaidGridColumnWidth; break; 
                    case ViewPaymentsGridColumn.PaymentMethodColumn: intResult = m_ViewPaymentsPaymentMethodColumnWidth; break; 
                    case ViewPaymentsGridColumn.ClientNameColumn: intResult = m_ViewPaymentsClientNameColumnWidth; break;
				}
			}
			return intResult;
		}
        /// <summary>
        /// The View Expenses members map one to one onto the six expense width fields.
        /// </summary>
        public int? GetGridColumnWidth(ViewExpensesGridColumn gridColumnType)
		{
			int? intResult = null;
            if (gridColumnType != ViewExpensesGridColumn.None && Enum.IsDefined(typeof(ViewExpensesGridColumn), gridColumnType))
			{
				this.GetGridColumnWidthSettings();
				switch(gridColumnType)
				{
                    case ViewExpensesGridColumn.DateColumn: intResult = m_ViewExpensesDateColumnWidth; break; 
                    case ViewExpensesGridColumn.AmountPayableColumn: intResult = m_ViewExpensesAmountPayableColumnWidth; break; 
                    case ViewExpensesGridColumn.PaidColumn: intResult = m_ViewExpensesPaidColumnWidth; break; 
                    case ViewExpensesGridColumn.NarrativeColumn: intResult = m_ViewExpensesNarrativeColumnWidth; break; 
                    case ViewExpensesGridColumn.CategoryColumn: intResult = m_ViewExpensesCategoryColumnWidth; break; 
                    case ViewExpensesGridColumn.SupplierColumn: intResult = m_ViewExpensesSupplierColumnWidth; break; 
				}
			}
			return intResult;
		}
        /// <summary>
        /// The Client Report mapping starts at InvoiceNumberColumn, which is 0, because this grid
        /// has no date column at index 0.
        /// </summary>
        public int? GetGridColumnWidth(ClientReportGridColumn gridColumnType)
		{
			int? intResult = null;
            if (gridColumnType != ClientReportGridColumn.None && Enum.IsDefined(typeof(ClientReportGridColumn), gridColumnType))
			{
				this.GetGridColumnWidthSettings();
				switch(gridColumnType)
				{
                    case ClientReportGridColumn.InvoiceNumberColumn: intResult = m_ClientReportInvoiceNumberColumnWidth; break; 
                    case ClientReportGridColumn.InvoiceDateColumn: intResult = m_ClientReportInvoiceDateColumnWidth; break; 
                    case ClientReportGridColumn.PaymentDateColumn: intResult = m_ClientReportPaymentDateColumnWidth; break; 
                    case ClientReportGridColumn.InvoiceAmountColumn: intResult = m_ClientReportInvoiceAmountColumnWidth; break; 
                    case ClientReportGridColumn.PaidColumn: intResult = m_ClientReportPaidColumnWidth; break; 
                    case ClientReportGridColumn.PaymentMethodColumn: intResult = m_ClientReportPaymentMethodColumnWidth; break; 
				}
			}
			return intResult;
		}
        /// <summary>
        /// The list grid's members map to the 'IncomeExpensesList' fields, not to the summary
        /// fields, even though the enum name omits 'List'.
        /// </summary>
        public int? GetGridColumnWidth(IncomeExpensesGridColumn gridColumnType)
		{
			int? intResult = null;
            if (gridColumnType != IncomeExpensesGridColumn.None && Enum.IsDefined(typeof(IncomeExpensesGridColumn), gridColumnType))
			{
				this.GetGridColumnWidthSettings();
				switch(gridColumnType)
				{
                    case IncomeExpensesGridColumn.DateColumn: intResult = m_IncomeExpensesListDateColumnWidth; break; 
                    case IncomeExpensesGridColumn.IncomeColumn: intResult = m_IncomeExpensesListIncomeColumnWidth; break; 
                    case IncomeExpensesGridColumn.ExpenseColumn: intResult = m_IncomeExpensesListExpenseColumnWidth; break; 
                    case IncomeExpensesGridColumn.ClientSupplierColumn: intResult = m_IncomeExpensesListClientSupplierColumnWidth; break; 
                    case IncomeExpensesGridColumn.DetailsColumn: intResult = m_IncomeExpensesListDetailsColumnWidth; break; 
				}
			}
			return intResult;
		}
        /// <summary>
        /// The summary grid has only two columns, and each maps to its own summary field.
        /// </summary>
        public int? GetGridColumnWidth(IncomeExpensesSummaryGridColumn gridColumnType)
		{
			int? intResult = null;
            if (gridColumnType != IncomeExpensesSummaryGridColumn.None && Enum.IsDefined(typeof(IncomeExpensesSummaryGridColumn), gridColumnType))
			{
				this.GetGridColumnWidthSettings();
				switch(gridColumnType)
				{
                    case IncomeExpensesSummaryGridColumn.CategoryColumn: intResult = m_IncomeExpensesSummaryCategoryColumnWidth; break; 
                    case IncomeExpensesSummaryGridColumn.ExpenditureColumn: intResult = m_IncomeExpensesSummaryExpenditureColumnWidth; break; 
				}
			}
			return intResult;
		}
        /// <summary>
        /// This is the last overload. Like the others, a null result can mean an undefined member,
        /// an invalid instance, or a width that was never found.
        /// </summary>
        public int? GetGridColumnWidth(PrintMonthlyStatementsGridColumn gridColumnType)
		{
			int? intResult = null;
            if (gridColumnType != PrintMonthlyStatementsGridColumn.None && Enum.IsDefined(typeof(PrintMonthlyStatementsGridColumn), gridColumnType))
			{
				this.GetGridColumnWidthSettings();
				switch(gridColumnType)
				{
                    case PrintMonthlyStatementsGridColumn.ClientNameColumn: intResult = m_PrintMonthlyStatementsClientNameColumnWidth; break; 
                    case PrintMonthlyStatementsGridColumn.PriceColumn: intResult = m_PrintMonthlyStatementsPriceColumnWidth; break; 
                    case PrintMonthlyStatementsGridColumn.BalanceBroughtForword: intResult = m_PrintMonthlyStatementsBroughtForwordColumnWidth; break; 
                    case PrintMonthlyStatementsGridColumn.AmountDueColumn: intResult = m_PrintMonthlyStatementsAmountDueColumnWidth; break; 
				}
			}
			return intResult;
		}
		#endregion
		#region Data Grid Width Private Methods
        /// <summary>
        /// Cached widths, one per grid column. Null means no single matching row has been found.
        /// The loader fills them and the setters change them, and neither ResetSettings nor Dispose
        /// clears them.
        /// </summary>
        private int? m_ViewJourneyDateGridColumnWidth = null;
        private int? m_ViewJourneyClientNameGridColumnWidth = null;
        private int? m_ViewJourneyPassengersGridColumnWidth = null;
        private int? m_ViewJourneyFromGridColumnWidth = null;
        private int? m_ViewJourneyToGridColumnWidth = null;
        private int? m_ViewJourneyPriceGridColumnWidth = null;
        private int? m_ViewJourneyPaidGridColumnWidth = null;
        private int? m_ViewJourneyOccGridColumnWidth = null;
        private int? m_ViewJourneyTotalPriceGridColumnWidth = null;
        private int? m_ViewJourneyRemarksGridColumnWidth = null;
        private int? m_ReceivePaymentsDateGridColumnWidth = null;
        private int? m_ReceivePaymentsAmountGridColumnWidth = null;
        private int? m_PayBillsDateGridColumnWidth = null;
        private int? m_PayBillsInvoiceAmountGridColumnWidth = null;
        private int? m_PayBillsAmountDueGridColumnWidth = null;
        private int? m_ViewPaymentsDateGridColumnWidth = null;
        private int? m_ViewPaymentsAmountPaidGridColumnWidth = null;
        private int? m_ViewPaymentsPaymentMethodColumnWidth = null;
        private int? m_ViewPaymentsClientNameColumnWidth = null;
        private int? m_ViewExpensesDateColumnWidth = null;
        private int? m_ViewExpensesAmountPayableColumnWidth = null;
        private int? m_ViewExpensesPaidColumnWidth = null;
        private int? m_ViewExpensesNarrativeColumnWidth = null;
        private int? m_ViewExpensesCategoryColumnWidth = null;
        private int? m_ViewExpensesSupplierColumnWidth = null;
        private int? m_ClientReportInvoiceNumberColumnWidth = null;
        private int? m_ClientReportInvoiceDateColumnWidth = null;
        private int? m_ClientReportPaymentDateColumnWidth = null;
        private int? m_ClientReportInvoiceAmountColumnWidth = null;
        private int? m_ClientReportPaidColumnWidth = null;
        private int? m_ClientReportPaymentMethodColumnWidth = null;
        private int? m_IncomeExpensesListDateColumnWidth = null;
        private int? m_IncomeExpensesListIncomeColumnWidth = null;
        private int? m_IncomeExpensesListExpenseColumnWidth = null;
        private int? m_IncomeExpensesListClientSupplierColumnWidth = null;
        private int? m_IncomeExpensesListDetailsColumnWidth = null;
        private int? m_IncomeExpensesSummaryCategoryColumnWidth = null;
        private int? m_IncomeExpensesSummaryExpenditureColumnWidth = null;
        private int? m_PrintMonthlyStatementsClientNameColumnWidth = null;
        private int? m_PrintMonthlyStatementsPriceColumnWidth = null;
        private int? m_PrintMonthlyStatementsBroughtForwordColumnWidth = null;
        private int? m_PrintMonthlyStatementsAmountDueColumnWidth = null;

		/// <summary>
		/// Runs one query for all rows under the 'GRID_COLUMN_WIDTH' header and copies the
		/// ITEM_VALUE of each known NAME into its field. It does nothing once the tables have been
		/// kept.
		/// </summary>
		private void GetGridColumnWidthSettings()
		{
			// The load is triggered only while m_GridSettingsTables is null. After Dispose the
			// handler is null, so nothing is queried.
			if( this.IsValid && m_DataHandler != null && m_GridSettingsTables == null)
			{
				// The left join alone would keep items with no header, but the filter on
				// HI.ITEM_ID then drops them, so only items under the width header come back, with
				// all of their columns.
				DataRequest oDataRequest = new DataRequest( new string[]{"VIEW_JOURNEYS_GRID_COLUMN_WIDTHS"},
					new string[] { "COMMON_ITEMS AS I LEFT JOIN COMMON_ITEM_HEADER AS HI ON HI.ID = I.ITEM_TYPE_HEADER_ID" },
					new string[][] {new string[]{"I.*"}}, null,
					new string[][] {new string[]{"HI.ITEM_ID = 'GRID_COLUMN_WIDTH'"}}, null, false);
				try
				{
					DataTable[] tables = m_DataHandler.GetDetails( oDataRequest );
					// The setting rows are in the second table. With fewer than two tables,
					// nothing is read and nothing is kept, so the next call queries again.
					if( tables != null && tables.Length > 1)
					{
						DataRow[] rows = null;
						// Each lookup filters the setting rows by one exact NAME.
						rows = tables[1].Select("NAME = 'View Journey Date Width'");
						// A width is taken only when exactly one row matches. With no match or
						// with duplicates, the field keeps its previous value, which is null on a
						// first load.
						if( rows != null && rows.Length == 1 )
						{
                            // Convert.ToInt32 turns a stored number, or a string such as "120",
                            // into 120. A non-numeric string or DBNull throws, which ends the load
                            // before the tables are kept, while fields read earlier keep their new
                            // values.
                            m_ViewJourneyDateGridColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;

						rows = tables[1].Select("NAME = 'View Journey Client Name Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_ViewJourneyClientNameGridColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;
						rows = tables[1].Select("NAME = 'View Journey Passengers Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_ViewJourneyPassengersGridColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;

						rows = tables[1].Select("NAME = 'View Journey From Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_ViewJourneyFromGridColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;

						rows = tables[1].Select("NAME = 'View Journey To Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_ViewJourneyToGridColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;

						rows = tables[1].Select("NAME = 'View Journey Price Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_ViewJourneyPriceGridColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;

						rows = tables[1].Select("NAME = 'View Journey Paid Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_ViewJourneyPaidGridColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;

						rows = tables[1].Select("NAME = 'View Journey OCC Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_ViewJourneyOccGridColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;

						rows = tables[1].Select("NAME = 'View Journey TotalPrice Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_ViewJourneyTotalPriceGridColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;
						rows = tables[1].Select("NAME = 'View Journey Remarks Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_ViewJourneyRemarksGridColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;

						rows = tables[1].Select("NAME = 'Receive Payments Date Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_ReceivePaymentsDateGridColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;

						rows = tables[1].Select("NAME = 'Receive Payments Amount Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_ReceivePaymentsAmountGridColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;
						rows = tables[1].Select("NAME = 'Pay Bills Date Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_PayBillsDateGridColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;

						rows = tables[1].Select("NAME = 'Pay Bills Invoice Amount Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_PayBillsInvoiceAmountGridColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;

						rows = tables[1].Select("NAME = 'Pay Bills Amount Due Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_PayBillsAmountDueGridColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;

						rows = tables[1].Select("NAME = 'View Payments Date Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_ViewPaymentsDateGridColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;

						rows = tables[1].Select("NAME = 'View Payments Amount Paid Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_ViewPaymentsAmountPaidGridColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;

						rows = tables[1].Select("NAME = 'View Payments Payment Method Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_ViewPaymentsPaymentMethodColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;

						rows = tables[1].Select("NAME = 'View Payments Client Name Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_ViewPaymentsClientNameColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;

						rows = tables[1].Select("NAME = 'View Expenses Date Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_ViewExpensesDateColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;
						rows = tables[1].Select("NAME = 'View Expenses Amount Payable Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_ViewExpensesAmountPayableColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;
						rows = tables[1].Select("NAME = 'View Expenses Paid Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_ViewExpensesPaidColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;
						rows = tables[1].Select("NAME = 'View Expenses Narrative Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_ViewExpensesNarrativeColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;

						rows = tables[1].Select("NAME = 'View Expenses Category Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_ViewExpensesCategoryColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;

						rows = tables[1].Select("NAME = 'View Expenses Supplier Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_ViewExpensesSupplierColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;

						rows = tables[1].Select("NAME = 'Client Report Invoice Number Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_ClientReportInvoiceNumberColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;

						rows = tables[1].Select("NAME = 'Client Report Invoice Date Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_ClientReportInvoiceDateColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;

						rows = tables[1].Select("NAME = 'Client Report Payment Date Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_ClientReportPaymentDateColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;

						rows = tables[1].Select("NAME = 'Client Report Invoice Amount Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_ClientReportInvoiceAmountColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;

						rows = tables[1].Select("NAME = 'Client Report Paid Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_ClientReportPaidColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;
						rows = tables[1].Select("NAME = 'Client Report Payment Method Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_ClientReportPaymentMethodColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;

						rows = tables[1].Select("NAME = 'Income Expenses List Date Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_IncomeExpensesListDateColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;

						rows = tables[1].Select("NAME = 'Income Expenses List Income Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_IncomeExpensesListIncomeColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;
						rows = tables[1].Select("NAME = 'Income Expenses List Expense Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_IncomeExpensesListExpenseColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;

						rows = tables[1].Select("NAME = 'Income Expenses List ClientSupplier Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_IncomeExpensesListClientSupplierColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;

						rows = tables[1].Select("NAME = 'Income Expenses List Details Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_IncomeExpensesListDetailsColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;

						rows = tables[1].Select("NAME = 'Income Expenses Summary Category Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_IncomeExpensesSummaryCategoryColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;
						rows = tables[1].Select("NAME = 'Income Expenses Summary Expenditure Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_IncomeExpensesSummaryExpenditureColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;

						rows = tables[1].Select("NAME = 'Print Monthly Statements Client Name Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_PrintMonthlyStatementsClientNameColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;

						rows = tables[1].Select("NAME = 'Print Monthly Statements Price Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_PrintMonthlyStatementsPriceColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;
						rows = tables[1].Select("NAME = 'Print Monthly Statements Brought Forword Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_PrintMonthlyStatementsBroughtForwordColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;

						rows = tables[1].Select("NAME = 'Print Monthly Statements Amount Due Width'");
						if( rows != null && rows.Length == 1 )
						{
                            m_PrintMonthlyStatementsAmountDueColumnWidth = Convert.ToInt32(rows[0]["ITEM_VALUE"]);
						}
						rows = null;

						// The tables are kept only after every name has been read, so a failure
						// above leaves them null and the next GetGridColumnWidth call queries
						// again. The setters and SaveGridColumnWidthSettings work on this same
						// table object.
						m_GridSettingsTables = tables;
					}
				}
				finally
				{
					// The request is disposed whether the query succeeds or a conversion throws;
					// the exception still reaches the caller.
					oDataRequest.Dispose();
				}
			}
		}
		/// <summary>
		/// Writes the kept tables back through the handler when a width has changed since the last
		/// load or save.
		/// </summary>
		private void SaveGridColumnWidthSettings()
		{
			// Every condition must hold: a valid instance, an open handler, a pending change, and
			// a kept result of exactly two tables. The loader keeps any result with more than one
			// table, so a longer result loads but is not written here.
			if( this.IsValid && m_DataHandler != null && m_GridSettingsModified && m_GridSettingsTables!= null && m_GridSettingsTables.Length == 2)
			{
				// Builds one operation entry per setting row, each the string "ID", and passes
				// them to Save with the tables. For example, 42 setting rows give 42 entries.
				string[] strOperations = new string[m_GridSettingsTables[1].Rows.Count];
				for( int i=0; i < strOperations.Length; i++)
				{
					strOperations[i] = "ID";
				}
				try
				{
					m_DataHandler.Save( m_GridSettingsTables, null, strOperations );
				}
				catch(Exception ex)
				{
					// A failed save is logged and not rethrown, so the caller of SaveSettings sees
					// no error.
					CommonUtilities.WriteLog(ex);
				}
				strOperations = null;
				// The flag is cleared even after a failed save. The same tables are written again
				// only after another setter changes a value before the next save.
				m_GridSettingsModified = false;
			}
		}
		/// <summary>
		/// Sets ITEM_VALUE on the kept setting row whose NAME equals the key. It never adds a row,
		/// so a key with no stored row changes only the cached field.
		/// </summary>
		private void UpdateDataGridColumnWidthInTable(string strColumnFullNameKey, int intWidth)
		{
			// Nothing happens before the tables are loaded, on an invalid instance, when the kept
			// result is not exactly two tables, or when the key is null or empty.
			if( this.IsValid && m_GridSettingsTables != null && m_GridSettingsTables.Length == 2 && strColumnFullNameKey != null && strColumnFullNameKey.Length > 0)
			{
				// The key is placed inside single quotes in the filter expression; every setter
				// passes a fixed literal.
				DataRow[] rows = m_GridSettingsTables[1].Select(string.Format("NAME = '{0}'", strColumnFullNameKey));
				// As in the loader, a row is updated only on a single match. No match or duplicate
				// rows leave the table unchanged.
				if( rows != null && rows.Length == 1)
				{
					// The new width goes into the kept DataRow, which marks the row as modified in
					// memory. Nothing reaches the database until SaveSettings runs.
					rows[0]["ITEM_VALUE"] = intWidth;
				}
				rows = null;
			}
		}
		#endregion
    }
}
