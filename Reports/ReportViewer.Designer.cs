using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Net.Mail;
using System.Net.Mime;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using EvmeNia.Common.CompoundControls;
using EvmeNia.Common.EventArguments;
using EvmeNia.Common.Utilities;
using EvmeNia.CompoundControls;

namespace EvmeNia.Reports
{
	public class ReportViewer : BaseControl
	{
		public static string l = string.Empty;

		#region Private DataMembers
		string Ok;
		string Applicationnotinitializedproperly;
		string AttachedMonthlyStatement;
		string ClientReport;
		string Mailiddoesnotexist;
		string MonthlyStatements;
		string EvmeNiaMonthlyStatement;
		string Reportfilenotfound;
		string reportGenerated;
		string ReportPaidRecords;
		string Reportsentsuccessfully;
		string selectPrinter;
		string Unabletogenertreport;
		string ViewExpenses;
		string ViewPayments;
		string whilereportgeneration;
		string SReports;
		private ResourceManager m_ResourceManager = new ResourceManager("EvmeNia.Forms.ReportViewer", System.Reflection.Assembly.GetEntryAssembly());
		private void UpdateUI()
		{
			try
			{
				btnClose.Text = m_ResourceManager.GetString("btnClose");
				btnPrintAllReports.Text = m_ResourceManager.GetString("btnPrintAllReports");
				btnsendmail.Text = m_ResourceManager.GetString("btnsendmail");
				chkFooterInALine.Text = m_ResourceManager.GetString("chkFooterInALine");
				lblFooterMessage.Text = m_ResourceManager.GetString("lblFooterMessage");
				lblPreviewTitle.Text = m_ResourceManager.GetString("lblPreviewTitle");
				lblPrinters.Text = m_ResourceManager.GetString("lblPrinters");
                Ok = m_ResourceManager.GetString("Ok");
                Applicationnotinitializedproperly = m_ResourceManager.GetString("Applicationnotinitializedproperly");
                AttachedMonthlyStatement = m_ResourceManager.GetString("AttachedMonthlyStatement");
                ClientReport = m_ResourceManager.GetString("ClientReport");
                Mailiddoesnotexist = m_ResourceManager.GetString("Mailiddoesnotexist");
                MonthlyStatements = m_ResourceManager.GetString("MonthlyStatements");
                EvmeNiaMonthlyStatement = m_ResourceManager.GetString("EvmeNiaMonthlyStatement");
                Reportfilenotfound = m_ResourceManager.GetString("Reportfilenotfound");
                reportGenerated = m_ResourceManager.GetString("reportGenerated");
                ReportPaidRecords = m_ResourceManager.GetString("ReportPaidRecords");
                Reportsentsuccessfully = m_ResourceManager.GetString("Reportsentsuccessfully");
                selectPrinter = m_ResourceManager.GetString("selectPrinter");
                Unabletogenertreport = m_ResourceManager.GetString("Unabletogenertreport");
                ViewExpenses = m_ResourceManager.GetString("ViewExpenses");
                ViewPayments = m_ResourceManager.GetString("ViewPayments");
                whilereportgeneration = m_ResourceManager.GetString("whilereportgeneration");
				linkLabelBuy.Text = m_ResourceManager.GetString("linkLabelBuy");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		private CultureInfo Lang = System.Threading.Thread.CurrentThread.CurrentUICulture;
		private bool c_blnDoOnce = true;
		private List<ReportParameter> c_SpecificReportParameters = new List<ReportParameter>();
		private List<Stream> c_LocalReportStreams = new List<Stream>();
		private static string strFilter;
		private static string[] dataItems;
        public string fromdate_payTerms = string.Empty;
        public string todate_payTerms = string.Empty;

		AlertMessageDialog c_AlertMessageDialog = null;

		PageSettings c_PageSettings = null;
		int c_CurrentReportPageIndex = 0;
		UIControlFactory.ControlType m_ReportType;

		public static string occ;
		public string c_id;

        #endregion

		#region Constructors
		public ReportViewer()
		{
			InitializeComponent();
			UpdateUI();
		}

		public ReportViewer(UIControlFactory.ControlType controlType)
			: base(controlType)
		{
			InitializeComponent();
			switch (Lang.ToString())
			{
				case "en-US":
					SReports = "Reports";
					break;
				case "fr-FR":
					SReports = "Reports_FR";
					break;
				case "de-DE":
					SReports = "Reports_DE";
					break;
				default:
					SReports = "Reports";
					break;
			}
			UpdateUI();
			this.ControlType = controlType;
			LoadInstalledPrinterNames();
            DisableActivatebutton newobj = new DisableActivatebutton();
            newobj.meth1(lblTrialDuration, linkLabelBuy);
		}
		#endregion

		#region Private Properties

		private string BusinessAddress
		{
			get
			{
				StringBuilder businessAddress = new StringBuilder();
				if ((BusinessAddress1 != null) && (BusinessAddress1.Length > 0) && (IncludeBusinessAddress1InReports.Value == true))
				{
					businessAddress.Append(BusinessAddress1.Trim());
				}
				if ((BusinessAddress2 != null) && (BusinessAddress2.Length > 0) && (IncludeBusinessAddress2InReports.Value == true))
				{
					if (businessAddress.Length > 0)
					{
						businessAddress.Append(", ");
					}
					businessAddress.Append(BusinessAddress2.Trim());
				}
				if ((BusinessAddress3 != null) && (BusinessAddress3.Length > 0) && (IncludeBusinessAddress3InReports.Value == true))
				{
					if (businessAddress.Length > 0)
					{
						businessAddress.Append(", ");
					}
					businessAddress.Append(BusinessAddress3.Trim());
				}
				if ((BusinessAddress4 != null) && (BusinessAddress4.Length > 0) && (IncludeBusinessAddress4InReports.Value == true))
				{
					if (businessAddress.Length > 0)
					{
						businessAddress.Append(", ");
					}
					businessAddress.Append(BusinessAddress4.Trim());
				}

				return businessAddress.ToString();
			}
		}

		#endregion

		private void LoadInstalledPrinterNames()
		{
			cmbPrinterNames.Items.Clear();
			foreach (string printerName in PrinterSettings.InstalledPrinters)
			{
				if (printerName.Equals("Microsoft Office Document Image Writer", StringComparison.CurrentCultureIgnoreCase) == false)
				{
					cmbPrinterNames.Items.Add(printerName);
				}
			}
			if (cmbPrinterNames.Items.Count > 0)
			{
				cmbPrinterNames.SelectedIndex = 0;
			}
		}

		private List<ReportParameter> GetDefaultParameters(List<ReportParameter> reportParamters)
		{
			List<ReportParameter> listReportParameters = new List<ReportParameter>();
			if (reportViewerHandler.LocalReport != null)
			{
				ReportParameter reportParamter = null;

				// Add "prmBusinessName"
				reportParamter = new ReportParameter("prmBusinessName");
				reportParamter.Values.Add(BusinessName);
				listReportParameters.Add(reportParamter);

				// Add "prmBusinessAddress"
				reportParamter = new ReportParameter("prmBusinessAddress");
				reportParamter.Values.Add(BusinessAddress);
				listReportParameters.Add(reportParamter);

				// Add "prmTelephone" & prmTelephoneLabel
				reportParamter = new ReportParameter("prmTelephone");
				if (BusinessTelephone == string.Empty)
				{
					reportParamter.Values.Add("");
				}
				else
				{
					reportParamter.Values.Add(BusinessTelephone);
				}
				listReportParameters.Add(reportParamter);

				reportParamter = new ReportParameter("prmTelephoneLabel");
				if (BusinessTelephone == string.Empty)
				{
					reportParamter.Values.Add("");
				}
				else
				{
					reportParamter.Values.Add("Telephone : ");
				}
				listReportParameters.Add(reportParamter);
				// END Add "prmTelephone"

				// Add "prmMobile" & prmMobileLabel
				reportParamter = new ReportParameter("prmMobile");
				if (BusinessMobile == string.Empty)
				{
					reportParamter.Values.Add("");
				}
				else
				{
					reportParamter.Values.Add(BusinessMobile);
				}
				listReportParameters.Add(reportParamter);

				reportParamter = new ReportParameter("prmMobileLabel");
				if (BusinessMobile == string.Empty)
				{
					reportParamter.Values.Add("");
				}
				else
				{
					reportParamter.Values.Add("Mobile : ");
				}
				listReportParameters.Add(reportParamter);
				// END Add "prmMobile"

				// Add "prmFAX" & prmFAXLabel
				reportParamter = new ReportParameter("prmFAX");
				if (BusinessFAX == string.Empty)
				{
					reportParamter.Values.Add("");
				}
				else
				{
					reportParamter.Values.Add(BusinessFAX);
				}
				listReportParameters.Add(reportParamter);

				reportParamter = new ReportParameter("prmFAXLabel");
				if (BusinessFAX == string.Empty)
				{
					reportParamter.Values.Add("");
				}
				else
				{
					reportParamter.Values.Add("FAX : ");
				}
				listReportParameters.Add(reportParamter);
				// END Add "prmFAX"

				// Add "prmEMailAddress" & prmEmailLabel
				reportParamter = new ReportParameter("prmEMailAddress");
				if (BusinessEMail == string.Empty)
				{
					reportParamter.Values.Add("");
				}
				else
				{
					reportParamter.Values.Add(BusinessEMail);
				}
				listReportParameters.Add(reportParamter);

				reportParamter = new ReportParameter("prmEmailLabel");
				if (BusinessEMail == string.Empty)
				{
					reportParamter.Values.Add("");
				}
				else
				{
					reportParamter.Values.Add("E-mail : ");
				}
				listReportParameters.Add(reportParamter);
				// END Add "prmEmail"

				// Add "prmWebSite" & prmWebsiteLabel
				reportParamter = new ReportParameter("prmWebSite");
				if (BusinessWebSite == string.Empty)
				{
					reportParamter.Values.Add("");
				}
				else
				{
					reportParamter.Values.Add(BusinessWebSite);
				}
				listReportParameters.Add(reportParamter);

				reportParamter = new ReportParameter("prmWebsiteLabel");
				if (BusinessWebSite == string.Empty)
				{
					reportParamter.Values.Add("");
				}
				else
				{
					reportParamter.Values.Add("Website : ");
				}
				listReportParameters.Add(reportParamter);
				// END Add "prmWebSite"

				// Add "prmPostCode"
				reportParamter = new ReportParameter("prmPostCode");
				reportParamter.Values.Add(BusinessPostCode);
				listReportParameters.Add(reportParamter);

				// Add "prmIncludePostCode"
				reportParamter = new ReportParameter("prmIncludePostCode");
				reportParamter.Values.Add(Convert.ToString(IncludeBusinessPostCodeInReports));
				listReportParameters.Add(reportParamter);

				// Add "prmIncludeFAX"
				reportParamter = new ReportParameter("prmIncludeFAX");
				reportParamter.Values.Add(Convert.ToString(IncludeBusinessFAX));
				listReportParameters.Add(reportParamter);

				// Add "prmIncludeTelephone"
				reportParamter = new ReportParameter("prmIncludeTelephone");
				reportParamter.Values.Add(Convert.ToString(IncludeBusinessTelephone));
				listReportParameters.Add(reportParamter);

				// Add "prmIncludeMobileNumber"
				reportParamter = new ReportParameter("prmIncludeMobileNumber");
				reportParamter.Values.Add(Convert.ToString(IncludeBusinessMobile));
				listReportParameters.Add(reportParamter);

				// Add "prmIncludeWebSite"
				reportParamter = new ReportParameter("prmIncludeWebSite");
				reportParamter.Values.Add(Convert.ToString(IncludeBusinessWebSite));
				listReportParameters.Add(reportParamter);

				// Add "prmIncludeEMail"
				reportParamter = new ReportParameter("prmIncludeEMail");
				reportParamter.Values.Add(Convert.ToString(IncludeBusinessEMail));
				listReportParameters.Add(reportParamter);

				// Add "prmCurrencySymbol"
				reportParamter = new ReportParameter("prmCurrencySymbol");
				reportParamter.Values.Add(CurrencySymbol);
				listReportParameters.Add(reportParamter);

				// Add "prmReportFooterMessage"
				reportParamter = new ReportParameter("prmReportFooterMessage");
				reportParamter.Values.Add(InvoiceFooterMessage);
				listReportParameters.Add(reportParamter);

				// Add "prmDateFormat"
				reportParamter = new ReportParameter("prmDateFormat");
				reportParamter.Values.Add(DateFormat);
				listReportParameters.Add(reportParamter);

				// Add "prmIncludeLogo"
				reportParamter = new ReportParameter("prmIncludeLogo");
				reportParamter.Values.Add(Convert.ToString(IncludeBusinessLogo));
				listReportParameters.Add(reportParamter);
				if (chkFooterInALine.Checked)
				{
					string strAdditionalReportFooterMessage = "\r\n" + txtFooterMessage.Text;

					// Add "prmAdditionalFooterMessage"
					reportParamter = new ReportParameter("prmAdditionalFooterMessage");
					reportParamter.Values.Add(strAdditionalReportFooterMessage);
					listReportParameters.Add(reportParamter);
				}
				else
				{
					string strAdditionalReportFooterMessage = string.Empty;

					// Add "prmAdditionalFooterMessage"
					reportParamter = new ReportParameter("prmAdditionalFooterMessage");
					reportParamter.Values.Add(strAdditionalReportFooterMessage);
					listReportParameters.Add(reportParamter);
				}
				EvmeNia.CompoundControls.ViewDetails viewDetails = new EvmeNia.CompoundControls.ViewDetails();
				string startpath = viewDetails.GetStartUpPath();
				OleDbConnection cnn = new OleDbConnection(startpath);
				OleDbCommand objcmd = new OleDbCommand("SELECT item_value FROM common_items WHERE NAME='Invoice Name'", cnn);
				OleDbDataReader objrd;
				string invoicename = string.Empty;
				if (cnn.State == ConnectionState.Closed)
					cnn.Open();
				objrd = objcmd.ExecuteReader();
				if (objrd.Read())
				{
					invoicename = objrd[0].ToString();
				}
				cnn.Close();
				reportParamter = new ReportParameter("prmInvoiceName");
				reportParamter.Values.Add(invoicename);
				listReportParameters.Add(reportParamter);

				OleDbConnection connn = new OleDbConnection(startpath);
				string query = "select item_value from common_items where name='Default Logo' and item_type_header_id=1";
				OleDbDataAdapter adp = new OleDbDataAdapter(query, connn);
				connn.Open();
				DataSet ds = new DataSet();
				adp.Fill(ds, "a");
				l = ds.Tables[0].Rows[0][0].ToString();
				connn.Close();
				reportParamter = new ReportParameter("Path");
				reportParamter.Values.Add("file:" + GetStartUpPath1() + l);
				listReportParameters.Add(reportParamter);
                if (reportParamters != null)
                {
                    foreach (ReportParameter parameter in reportParamters)
                    {
                        listReportParameters.Add(parameter);
                    }
                }
				reportViewerHandler.LocalReport.SetParameters(listReportParameters);
				reportParamter = null;
			}
			return listReportParameters;
		}

		private void SetDefaultParameters(List<ReportParameter> reportParameters)
		{
			if (reportViewerHandler.LocalReport != null)
			{
				List<ReportParameter> listReportParameters = GetDefaultParameters(reportParameters);
				if (reportParameters != null)
				{
					foreach (ReportParameter parameter in reportParameters)
					{
						listReportParameters.Add(parameter);
					}
				}
				reportViewerHandler.LocalReport.SetParameters(listReportParameters);
				listReportParameters.Clear();
				listReportParameters = null;
			}
		}

		private void FilterSelectedRows(DataTable table)
		{
			if ((table != null) && (table.Columns.Count > 0)
					&& (table.Columns.Contains("PRINT_DETAILS")) && (table.Rows.Count > 0))
			{
				DataRow[] rows = table.Select("PRINT_DETAILS = FALSE");
				if ((rows != null) && (rows.Length > 0))
				{
					foreach (DataRow row in rows)
					{
						table.Rows.Remove(row);
					}
				}
				rows = null;
			}
		}

		private void AdjustUIForViewPayments()
		{
			lblDetailsName.Text = ViewPayments;
			pctIcon.BackgroundImage = GetResource("EVMENIA_VIEW_PAYMENTS_DETAILS") as System.Drawing.Bitmap;
			btnsendmail.Visible = false;
			btnsendmail.Enabled = false;
		}

		private void AdjustUIForViewExpenses()
		{
			lblDetailsName.Text = ViewExpenses;
			pctIcon.BackgroundImage = GetResource("EVMENIA_VIEW_EXPENSES_DETAILS") as System.Drawing.Bitmap;
			btnsendmail.Visible = false;
			btnsendmail.Enabled = false;
		}

		private void AdjustUIForClientReport()
		{
			lblDetailsName.Text = ClientReport;
			pctIcon.BackgroundImage = GetResource("EVMENIA_CLIENT_REPORTS") as System.Drawing.Bitmap;
			btnsendmail.Visible = false;
			btnsendmail.Enabled = false;
		}

		private void AdjustUIForDriverReport()
		{
			lblDetailsName.Text = "Driver Report";
			pctIcon.BackgroundImage = GetResource("EVMENIA_CLIENT_REPORTS") as System.Drawing.Bitmap;
			btnsendmail.Visible = false;
			btnsendmail.Enabled = false;
		}

		private void AdjustUIForPrintMonthlyStatements()
		{
			lblDetailsName.Text = MonthlyStatements;
			pctIcon.BackgroundImage = GetResource("EVMENIA_AMEND_DRIVER") as System.Drawing.Bitmap;
			btnsendmail.Visible = false;
			btnsendmail.Enabled = true;
		}

		protected void BuildGroupingData(DataTable sourceTable, string strIDColumn, string strNameColumn, string strItemsTitle)
		{
			tvwGroupDetails.Nodes.Clear();
			if ((strItemsTitle == null) || (strItemsTitle.Length == 0))
			{
				strItemsTitle = "Items";
			}
			if ((sourceTable != null) && (sourceTable.Rows.Count > 0) && (strIDColumn != null) && (strIDColumn.Length > 0)
					&& (strNameColumn != null) && (strNameColumn.Length > 0))
			{
				SortedDictionary<long, string[]> groupData = new SortedDictionary<long, string[]>();
				long id = 0;
				string name = null;
				string address = null;
				string toAddressName = null;
				foreach (DataRow row in sourceTable.Rows)
				{
					id = Convert.ToInt64(row[strIDColumn]);
					name = Convert.ToString(row[strNameColumn]);
					if (groupData.ContainsKey(id) == false)
					{
						if (sourceTable.Columns.Contains("TO_ADDRESS_NAME"))
						{
							toAddressName = Convert.ToString(row["TO_ADDRESS_NAME"]);
						}
						if (sourceTable.Columns.Contains("ADDRESS_1"))
						{
							address = Convert.ToString(row["ADDRESS_1"]);
						}
						if (sourceTable.Columns.Contains("ADDRESS_2"))
						{
							if ((address != null) && (address.Length > 0))
							{
								address += "\r\n";
							}
							address += Convert.ToString(row["ADDRESS_2"]);
						}
						if (sourceTable.Columns.Contains("ADDRESS_3"))
						{
							if ((address != null) && (address.Length > 0))
							{
								address += "\r\n";
							}
							address += Convert.ToString(row["ADDRESS_3"]);
						}
						if (sourceTable.Columns.Contains("ADDRESS_4"))
						{
							if ((address != null) && (address.Length > 0))
							{
								address += "\r\n";
							}
							address += Convert.ToString(row["ADDRESS_4"]);
						}
						if (sourceTable.Columns.Contains("POST_CODE"))
						{
							if ((address != null) && (address.Length > 0))
							{
								address += "\r\n";
							}
							address += Convert.ToString(row["POST_CODE"]);
						}
						groupData.Add(id, new string[3] {
													name,
													toAddressName,
													address 
												});
						toAddressName = null;
						address = null;
					}
					name = null;
				}
				address = null;

				if ((groupData != null) && (groupData.Count > 0))
				{
					TreeNode parentNode = null;
					TreeNode childNode = null;
					parentNode = new TreeNode(strItemsTitle);
					tvwGroupDetails.Nodes.Add(parentNode);
					foreach (long key in groupData.Keys)
					{
						childNode = new TreeNode(groupData[key][0]);
						childNode.Tag = new string[3] {
                                                    string.Format("{0} = {1}", strIDColumn, key),
                                                    groupData[key][1],
                                                    groupData[key][2]
                                                };
						parentNode.Nodes.Add(childNode);
						childNode = null;
					}
					parentNode.ExpandAll();
					parentNode = null;
					tvwGroupDetails.Tag = sourceTable;
					EnableSettings(true);
					groupData.Clear();
				}
				groupData = null;
			}
		}

		/// <summary>
		/// Control the enable/disable status of group settings... prevents usage if data not loaded properly
		/// </summary>
		protected void EnableSettings(bool blnEnable)
		{
			tvwGroupDetails.Enabled = lblFooterMessage.Enabled = blnEnable;
			txtFooterMessage.Enabled = blnEnable;
		}

		#region Base Control Overriding Events

		public override void AttachEvents()
		{
			base.AttachEvents();
			OnReceiveInformation += new OnReceiveInformationDelegate(ReportViewer_OnReceiveInformation);
		}
		public override void DetachEvents()
		{
			base.DetachEvents();
			OnReceiveInformation -= new OnReceiveInformationDelegate(ReportViewer_OnReceiveInformation);
		}

		#endregion

		#region Events

		private void reportViewerHandler_RenderingComplete(object sender, RenderingCompleteEventArgs e)
		{
			int uiOption = 0;
			if ((object)c_AlertMessageDialog != null)
			{
				if (c_blnDoOnce == true)
				{
					uiOption = 0;
					c_blnDoOnce = false;
					reportViewerHandler.Refresh();
				}
				else
				{
					uiOption = 1;
					c_AlertMessageDialog.Close();
					c_AlertMessageDialog.Dispose();
					c_AlertMessageDialog = null;
				}
				switch (uiOption)
				{
					case 0:
						c_AlertMessageDialog.Close();
						c_AlertMessageDialog.Dispose();
						break;
					default:
						break;
				}
				reportViewerHandler.ShowPrintButton = true;
			}
		}

		private void reportViewerHandler_RenderingBegin(object sender, CancelEventArgs e)
		{
			reportViewerHandler.ShowPrintButton = false;
			btnPrintAllReports.Enabled = true;
			if ((object)c_AlertMessageDialog == null)
			{
				Form formOwner = FindForm();
				c_AlertMessageDialog = new AlertMessageDialog(reportGenerated);
				c_AlertMessageDialog.Show(formOwner);
				c_AlertMessageDialog.Left = Math.Abs(formOwner.Left + ((formOwner.Width - c_AlertMessageDialog.Width) / 2));
				c_AlertMessageDialog.Top = Math.Abs(formOwner.Top + ((formOwner.Height - c_AlertMessageDialog.Height) / 2));
				c_AlertMessageDialog.Refresh();
				formOwner = null;
			}
		}

		private void btnPrintAllReports_Click(object sender, EventArgs e)
		{
			LoadAndPrintReports();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			OnDoActionType(UIControlFactory.ActionType.Close);
		}

		private void tvwGroupDetails_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (reportViewerHandler.LocalReport != null)
			{
				reportViewerHandler.LocalReport.DataSources.Clear();
				reportViewerHandler.Clear();
			}
			if ((e.Node != null) && (e.Node.Parent != null) && (e.Node.Tag != null))
			{
				DataTable sourceTable = tvwGroupDetails.Tag as DataTable;
				dataItems = e.Node.Tag as string[];
				strFilter = dataItems[0];
                c_id = strFilter.Split('=')[1];
				if ((sourceTable != null) && (strFilter != null) && (strFilter.Length > 0))
				{
					ReportDataSource reportDataSource = new ReportDataSource(sourceTable.TableName, sourceTable);
					sourceTable.DefaultView.RowFilter = strFilter;
					reportDataSource.Value = sourceTable.DefaultView;
					if (m_ReportType == UIControlFactory.ControlType.PrintMonthlyStatements)
					{
						ReportParameter reportParamter = new ReportParameter("prmClientName");
						reportParamter.Values.Add(dataItems[1]);
						c_SpecificReportParameters.Add(reportParamter);
						reportParamter = null;
						reportParamter = new ReportParameter("prmClientAddress");
						reportParamter.Values.Add(dataItems[2]);
						c_SpecificReportParameters.Add(reportParamter);
						reportParamter = null;
						string count_fterms;
						string count_sterms;
						string count_tterms;
						string count_frterms;
						string count_curterms;
						count_fterms = GetCountFirstTerm(dataItems[0], "between 1 and 30", "payment_terms_date");
						count_sterms = GetCountFirstTerm(dataItems[0], "between 31 and 60", "payment_terms_date");
						count_tterms = GetCountFirstTerm(dataItems[0], "between 61 and 90", "payment_terms_date");
						count_frterms = GetCountFirstTerm(dataItems[0], ">90", "payment_terms_date");
						count_curterms = GetCountFirstTerm(dataItems[0], "<1", "payment_terms_date");

						reportParamter = new ReportParameter("prmPaymentFirstTerms");
						reportParamter.Values.Add(count_fterms);
						c_SpecificReportParameters.Add(reportParamter);
						reportParamter = null;

						reportParamter = new ReportParameter("prmPaymentSecondTerms");
						reportParamter.Values.Add(count_sterms);
						c_SpecificReportParameters.Add(reportParamter);
						reportParamter = null;

						reportParamter = new ReportParameter("prmPaymentThirdTerms");
						reportParamter.Values.Add(count_tterms);
						c_SpecificReportParameters.Add(reportParamter);
						reportParamter = null;

						reportParamter = new ReportParameter("prmPaymentFourthTerms");
						reportParamter.Values.Add(count_frterms);
						c_SpecificReportParameters.Add(reportParamter);
						reportParamter = null;

						reportParamter = new ReportParameter("prmPaymentCurrentTerms");
						reportParamter.Values.Add(count_curterms);
						c_SpecificReportParameters.Add(reportParamter);
						reportParamter = null;
					}
					try
					{
						reportViewerHandler.LocalReport.DataSources.Add(reportDataSource);
						SetDefaultParameters(c_SpecificReportParameters);
						c_SpecificReportParameters.Clear();
						reportViewerHandler.RefreshReport();
					}
					catch (Exception ex)
					{
						CommonUtilities.WriteLog(ex);
						MessageBox.Show(this, Unabletogenertreport, "EvmeNia", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					}
					reportDataSource = null;
				}
				dataItems = null;
				strFilter = null;
				sourceTable = null;
			}
		}

		private void txtFooterMessage_TextChanged(object sender, EventArgs e)
		{
			chkFooterInALine.Enabled = (txtFooterMessage.Text.Length > 0);
			if ((chkFooterInALine.Checked == true) && (chkFooterInALine.Enabled == false))
			{
				chkFooterInALine.Checked = false;
			}
		}

		private void CheckBoxOptions_CheckedChanged(object sender, EventArgs e)
		{
			if ((tvwGroupDetails.SelectedNode != null) && (tvwGroupDetails.Nodes.Count > 0) && (tvwGroupDetails.SelectedNode.Equals(tvwGroupDetails.Nodes[0]) == false) && (tvwGroupDetails.Nodes[0].Nodes.Count > 0))
			{
				TreeNode curreNode = tvwGroupDetails.SelectedNode;
				tvwGroupDetails.SelectedNode = tvwGroupDetails.Nodes[0];
				tvwGroupDetails.SelectedNode = curreNode;
				curreNode = null;
			}
		}

		private Stream CreateReportStream_EventHandler(string name, string extension, Encoding encoding, string mimeType, bool willSeek)
		{
			MemoryStream stream = new MemoryStream();
			c_LocalReportStreams.Add(stream);
			return stream;
		}

		private void PrintPage_EventHandler(object sender, PrintPageEventArgs e)
		{
			try
			{
				Metafile pageImage = new Metafile(c_LocalReportStreams[c_CurrentReportPageIndex++]);
				e.Graphics.DrawImage(pageImage, e.PageBounds);
				e.HasMorePages = (c_CurrentReportPageIndex < c_LocalReportStreams.Count);
				pageImage = null;
			}
			catch (Exception ex)
			{
				CommonUtilities.WriteLog(ex);
                MessageBox.Show(this, ex.Message, "EvmeNia", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
		}

		private void ReportViewer_OnReceiveInformation(object sender, UIChangeEventArgs<UIControlFactory.ControlType, CommonUtilities.InformationContainer> e)
		{
            btnsendmail.Visible = false;
			c_SpecificReportParameters.Clear();
            c_PageSettings = null;
			if ((e.SecondParamenter.DataList != null) && (e.SecondParamenter.DataList.Length > 0))
			{
				CommonUtilities commonUtilities = CommonUtilities.GetCommonUtilities();
				DataTable sourceTable = null;
				if (commonUtilities != null)
				{
					try
					{
						reportViewerHandler.LocalReport.ReportPath = commonUtilities.GetReportFilePath(e.FirstParamenter);
					}
					catch (Exception ex)
					{
						CommonUtilities.WriteLog(ex);
						MessageBox.Show(this, Reportfilenotfound, "EvmeNia", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
						return;
					}
					m_ReportType = e.FirstParamenter;
					switch (e.FirstParamenter)
					{
						case UIControlFactory.ControlType.PrintMonthlyStatements:
							AdjustUIForPrintMonthlyStatements();
							sourceTable = e.SecondParamenter.DataList[0].Copy();
							sourceTable.TableName = string.Format("DataProvider_{0}", e.SecondParamenter.DataList[0].TableName);
							BuildGroupingData(sourceTable, "CLIENT_CONTACT_ID", "CONTACT_NAME", "Clients");

							if (e.SecondParamenter.Items != null && e.SecondParamenter.Items.Length == 2)
							{

								if (e.SecondParamenter.Items[0] is DateTime && e.SecondParamenter.Items[1] is DateTime)
								{
									ReportParameter reportParamter = new ReportParameter("prmStartDate");
									reportParamter.Values.Add(Convert.ToDateTime(e.SecondParamenter.Items[0]).ToString(this.DateFormat));
									c_SpecificReportParameters.Add(reportParamter);
									reportParamter = null;

									reportParamter = new ReportParameter("prmEndDate");
									reportParamter.Values.Add(Convert.ToDateTime(e.SecondParamenter.Items[1]).ToString(this.DateFormat));
									c_SpecificReportParameters.Add(reportParamter);
									reportParamter = null;

                                    fromdate_payTerms = Convert.ToDateTime(e.SecondParamenter.Items[0]).ToString("dd/MM/yyyy");
                                    todate_payTerms = Convert.ToDateTime(e.SecondParamenter.Items[1]).AddDays(1).ToString("dd/MM/yyyy");
								}
							}
							break;
						case UIControlFactory.ControlType.ViewPayments:
							AdjustUIForViewPayments();
							sourceTable = e.SecondParamenter.DataList[0].Copy();
							sourceTable.TableName = string.Format("DataProvider_{0}", e.SecondParamenter.DataList[0].TableName);
							FilterSelectedRows(sourceTable);
							BuildGroupingData(sourceTable, "CLIENT_CONTACT_ID", "CONTACT_NAME", "Clients");
							break;
						case UIControlFactory.ControlType.ViewExpenses:
							AdjustUIForViewExpenses();
							sourceTable = e.SecondParamenter.DataList[4].Copy();
							sourceTable.TableName = string.Format("DataProvider_{0}", e.SecondParamenter.DataList[4].TableName);
							DataRow[] unpaidRows = sourceTable.Select("PAYMENT_DATE IS NULL", string.Empty, DataViewRowState.CurrentRows);
							float totalExpAmount = 0f;
							float totalPaidAmount = 0f;
							if (e.SecondParamenter.DataList.Length > 1)
							{
								if (e.SecondParamenter.DataList[1].Rows.Count > 0)
								{
									if (e.SecondParamenter.DataList[1].Rows[0][0] != DBNull.Value)
									{
										totalExpAmount = Convert.ToSingle(e.SecondParamenter.DataList[1].Rows[0][0]);
									}
								}
							}
							if (e.SecondParamenter.DataList.Length > 2)
							{
								if (e.SecondParamenter.DataList[2].Rows.Count > 0)
								{
									if (e.SecondParamenter.DataList[2].Rows[0][0] != DBNull.Value)
									{
										totalPaidAmount = Convert.ToSingle(e.SecondParamenter.DataList[2].Rows[0][0]);
									}
								}
							}
							if (unpaidRows != null)
							{
								foreach (DataRow row in unpaidRows)
								{
									sourceTable.Rows.Remove(row);
								}
							}
							ReportParameter reportParamterExpAmount = new ReportParameter("prmTotalExpensesAmount");
							reportParamterExpAmount.Values.Add(Convert.ToString(totalExpAmount));
							c_SpecificReportParameters.Add(reportParamterExpAmount);
							reportParamterExpAmount = null;
							ReportParameter reportParamterExpPaidAmount = new ReportParameter("prmTotalExpensesePaid");
							reportParamterExpPaidAmount.Values.Add(Convert.ToString(totalPaidAmount));
							c_SpecificReportParameters.Add(reportParamterExpPaidAmount);
							reportParamterExpPaidAmount = null;
							BuildGroupingData(sourceTable, "SUPPLIER_ID", "FULL_NAME", "Suppliers");
							if (sourceTable.Rows.Count == 0)
							{
								MessageBox.Show(ReportPaidRecords);
								OnDoActionType(UIControlFactory.ActionType.Close);
							}
							break;
						case UIControlFactory.ControlType.ClientReport:
							AdjustUIForClientReport();
							CommonUtilities.InformationContainer infoSecondParam1 = e.SecondParamenter;
							sourceTable = infoSecondParam1.DataList[3].Copy();
							sourceTable.TableName = string.Format("DataProvider_{0}", e.SecondParamenter.DataList[3].TableName);
							BuildGroupingData(sourceTable, "CLIENT_CONTACT_ID", "FULL_NAME", "Clients");
							break;
						case UIControlFactory.ControlType.DriverReport:
							AdjustUIForDriverReport();
							sourceTable = e.SecondParamenter.DataList[0].Copy();
							sourceTable.TableName = string.Format("DataProvider_{0}", e.SecondParamenter.DataList[0].TableName);
							BuildGroupingData(sourceTable, "DRIVER_CONTACT_ID", "FULL_NAME", "Drivers");
							break;
						default:
							break;
					}
					if ((tvwGroupDetails.Enabled == true) && (tvwGroupDetails.Nodes.Count > 0) && (tvwGroupDetails.Nodes[0].Nodes.Count > 0))
					{
						tvwGroupDetails.Focus();
						tvwGroupDetails.SelectedNode = tvwGroupDetails.Nodes[0].Nodes[0];
					}
					sourceTable = null;
				}
				else
				{
					MessageBox.Show(this, Applicationnotinitializedproperly, "EvmeNia", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
				commonUtilities = null;
			}
		}

		private void LoadAndPrintReports()
		{
			CloseStreams(c_LocalReportStreams);
			string printerName = null;
			if (cmbPrinterNames.SelectedItem != null)
			{
				printerName = Convert.ToString(cmbPrinterNames.SelectedItem);
			}
			if ((printerName != null) && (printerName.Length > 0))
			{
				if (((tvwGroupDetails.Nodes.Count > 0) && (tvwGroupDetails.Nodes[0].Nodes.Count > 0))
						&& (tvwGroupDetails.Tag is DataTable) && (reportViewerHandler.LocalReport != null) && (reportViewerHandler.LocalReport.ReportPath != null)
						&& (reportViewerHandler.LocalReport.ReportPath.Length > 0) && (c_SpecificReportParameters != null))
				{
					DataTable sourceTable = tvwGroupDetails.Tag as DataTable;
					LocalReport localReport = null;
					ReportDataSource reportDataSource = null;
					string[] dataItems = null;

					ReportParameter reportParamterClientName = new ReportParameter("prmClientName");
					ReportParameter reportParamterClientAddress = new ReportParameter("prmClientName");

					ReportParameterInfoCollection localReportParameterInfo = reportViewerHandler.LocalReport.GetParameters();
					String reportParamterValue;
					ReportParameter reportParameterItem;

					for (int i = 0; i < tvwGroupDetails.Nodes[0].Nodes.Count; i++)
					{
						dataItems = tvwGroupDetails.Nodes[0].Nodes[i].Tag as string[];
						c_SpecificReportParameters.Clear();

						if (localReportParameterInfo != null && localReportParameterInfo.Count > 0)
						{
							// Add the Start Date and End Date if publish in report collection
							if (localReportParameterInfo["prmStartDate"] != null &&
								localReportParameterInfo["prmStartDate"].Values.Count > 0)
							{
								reportParamterValue = localReportParameterInfo["prmStartDate"].Values[0];
								reportParameterItem = new ReportParameter("prmStartDate");
								reportParameterItem.Values.Add(reportParamterValue);
								c_SpecificReportParameters.Add(reportParameterItem);
								reportParameterItem = null;
							}
							if (localReportParameterInfo["prmEndDate"] != null &&
								localReportParameterInfo["prmEndDate"].Values.Count > 0)
							{
								reportParamterValue = localReportParameterInfo["prmEndDate"].Values[0];
								reportParameterItem = new ReportParameter("prmEndDate");
								reportParameterItem.Values.Add(reportParamterValue);
								c_SpecificReportParameters.Add(reportParameterItem);
								reportParameterItem = null;
							}
							reportParameterItem = null;
							reportParamterValue = null;
						}

						// Add the Client Name and Client Address if publish in report collection
						if (m_ReportType == UIControlFactory.ControlType.PrintMonthlyStatements)
						{
							// Add client name and client address
							reportParamterClientName = new ReportParameter("prmClientName");
							reportParamterClientName.Values.Clear();
							reportParamterClientName.Values.Add(dataItems[1]);
							c_SpecificReportParameters.Add(reportParamterClientName);

							reportParamterClientAddress = new ReportParameter("prmClientAddress");
							reportParamterClientAddress.Values.Clear();
							reportParamterClientAddress.Values.Add(dataItems[2]);
							c_SpecificReportParameters.Add(reportParamterClientAddress);
						}

						localReport = new LocalReport();
						localReport.ReportPath = reportViewerHandler.LocalReport.ReportPath;
						localReport.SetParameters(GetDefaultParameters(c_SpecificReportParameters));
						reportDataSource = new ReportDataSource(sourceTable.TableName, sourceTable);
						sourceTable.DefaultView.RowFilter = dataItems[0];
						reportDataSource.Value = sourceTable.DefaultView;
						localReport.DataSources.Add(reportDataSource);
						if (c_PageSettings == null)
						{
							ReportPageSettings pageSetting = localReport.GetDefaultPageSettings();
							c_PageSettings = new PageSettings();
							c_PageSettings.Margins = (Margins)pageSetting.Margins;
							c_PageSettings.PaperSize = (PaperSize)pageSetting.PaperSize;
							pageSetting = null;
						}
						GenerateLocalReport(localReport);
						reportDataSource = null;
						localReport = null;
						reportParamterClientAddress = null;
						reportParamterClientName = null;
					}
					dataItems = null;
					sourceTable = null;
					PrintReports();
				}
			}
			else
			{
				MessageBox.Show(this, selectPrinter, "EvmeNia", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				cmbPrinterNames.Focus();
			}
			printerName = null;
		}

		private void PrintReports()
		{
			string printerName = null;
			if (cmbPrinterNames.SelectedItem != null)
			{
				printerName = Convert.ToString(cmbPrinterNames.SelectedItem);
			}
			if ((c_LocalReportStreams != null) && (c_LocalReportStreams.Count > 0) && (printerName != null)
					&& (printerName.Length > 0) && (c_PageSettings != null))
			{
				Form formOwner = FindForm();
				c_AlertMessageDialog = new AlertMessageDialog("Please wait while report generation and printing...");
				c_AlertMessageDialog.Show(formOwner);
				c_AlertMessageDialog.Left = Math.Abs(formOwner.Left + ((formOwner.Width - c_AlertMessageDialog.Width) / 2));
				c_AlertMessageDialog.Top = Math.Abs(formOwner.Top + ((formOwner.Height - c_AlertMessageDialog.Height) / 2));
				c_AlertMessageDialog.Refresh();
				formOwner = null;
				PrintDocument printDocument = new PrintDocument();
				printDocument.PrinterSettings.PrinterName = printerName;
				printDocument.DefaultPageSettings = c_PageSettings;
				if (printDocument.PrinterSettings.IsValid == true)
				{
					printDocument.PrintPage += new PrintPageEventHandler(PrintPage_EventHandler);
					c_CurrentReportPageIndex = 0;
					printDocument.Print();
					printDocument.Dispose();
				}
				printDocument = null;
				c_AlertMessageDialog.Close();
				c_AlertMessageDialog.Dispose();
				c_AlertMessageDialog = null;
			}
		}

		private void CloseStreams(List<Stream> streams)
		{
			if ((streams != null) && (streams.Count > 0))
			{
				for (int i = 0; i < streams.Count; i++)
				{
					if (streams[i] != null)
					{
						streams[i].Flush();
						streams[i].Close();
					}
					streams[i] = null;
				}
				streams.Clear();
			}
		}

		private string GetDeviceInformation(LocalReport report)
		{
			string deviceInfo = null;
			if (report != null)
			{
				StringBuilder deviceInfoBuilder = new StringBuilder();
				ReportPageSettings reportPageSettings = report.GetDefaultPageSettings();
				deviceInfoBuilder.Append("<DeviceInfo>");
				deviceInfoBuilder.Append(" <OutputFormat>EMF</OutputFormat>");
				deviceInfoBuilder.Append(string.Format(" <PageWidth>{0:N2}in</PageWidth>", reportPageSettings.PaperSize.Width / 100.0f));
				deviceInfoBuilder.Append(string.Format(" <PageHeight>{0:N2}in</PageHeight>", reportPageSettings.PaperSize.Height / 100.0f));
				deviceInfoBuilder.Append(string.Format(" <MarginTop>{0:N2}in</MarginTop>", reportPageSettings.Margins.Top / 100.0f));
				deviceInfoBuilder.Append(string.Format(" <MarginLeft>{0:N2}in</MarginLeft>", reportPageSettings.Margins.Left / 100.0f));
				deviceInfoBuilder.Append(string.Format(" <MarginRight>{0:N2}in</MarginRight>", reportPageSettings.Margins.Right / 100.0f));
				deviceInfoBuilder.Append(string.Format(" <MarginBottom>{0:N2}in</MarginBottom>", reportPageSettings.Margins.Bottom / 100.0f));
				deviceInfoBuilder.Append("</DeviceInfo>");
				deviceInfo = deviceInfoBuilder.ToString();
				deviceInfoBuilder.Remove(0, deviceInfoBuilder.Length);
				deviceInfoBuilder = null;
				reportPageSettings = null;
			}
			return deviceInfo;
		}

		private void GenerateLocalReport(LocalReport report)
		{
			if ((report != null) && (report.ReportPath != null) && (report.ReportPath.Length > 0)
					&& (report.DataSources.Count > 0))
			{
				Warning[] warnings = null;
				try
				{
					report.Render("Image", GetDeviceInformation(report), CreateReportStream_EventHandler, out warnings);
				}
				catch (Exception ex)
				{
					CommonUtilities.WriteLog(ex);
					MessageBox.Show(this, ex.Message, "EvmeNia", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
				warnings = null;
				foreach (Stream stream in c_LocalReportStreams)
				{
					stream.Position = 0;
				}
			}
		}

		#endregion

		private void reportViewerHandler_Load(object sender, EventArgs e)
		{
			this.reportViewerHandler.RefreshReport();
			this.reportViewerHandler.LocalReport.EnableExternalImages = true;
			List<ReportParameter> reportParameters = new List<ReportParameter>();
			reportParameters.Add(new ReportParameter("Path1", "file:" + GetStartUpPath1() + l));
		}

		private void reportViewerHandler_ReportExport(object sender, ReportExportEventArgs e)
		{
		}

		private void txtFooterMessage_KeyPress(object sender, KeyPressEventArgs e)
		{
			int count = 0;
			count = this.txtFooterMessage.Text.Split('\n').Length - 1;
			if (e.KeyChar == 13)
			{
				if (count >= 3)
				{
					e.Handled = true;
					return;
				}
			}
			else
				e.Handled = false;
		}
		private string ExportReport()
		{
			Warning[] warnings;
			String[] streamids;

			String mimeType, encoding, extension;
			String deviceInfo = null;

			Byte[] pdfBytes = reportViewerHandler.LocalReport.Render("PDF", deviceInfo, out mimeType, out encoding, out extension, out streamids, out warnings);

			string path = GetStartUpPath1();
			Directory.CreateDirectory(path + "\\Monthly-Statements");
			string[] filePaths = Directory.GetFiles(path + "\\Monthly-Statements");
			foreach (string filePath in filePaths)
			{
				try
				{
					File.Delete(filePath);
				}
				catch (Exception)
				{
				}
			}
			string savepath = path + "\\Monthly-Statements";
			String fileName = System.IO.Path.Combine(savepath, BusinessName + "-" + "Monthly Statement" + DateTime.Now.Year.ToString() + string.Format("{0:MMM}", DateTime.Now) + DateTime.Now.Day + "_" + DateTime.Now.Hour.ToString("00") + DateTime.Now.Minute.ToString("00") + DateTime.Now.Second.ToString("00") + ".pdf");
			FileInfo f = new FileInfo(fileName);
			var fs = new FileStream(fileName, FileMode.Create);
			fs.Write(pdfBytes, 0, pdfBytes.Length);
			fs.Close();
			return fileName;

		}
		private void btnsendmail_Click(object sender, EventArgs e)
		{
			string email = this.getemail(c_id);
			if (email != string.Empty)
			{
				try
				{
					string fileName = ExportReport();
					sendMail(email, fileName);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "Send email", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else
				MessageBox.Show(Mailiddoesnotexist);
		}
		protected void sendMail(string email, string slip_title)
		{
			try
			{
				MailMessage mailmessage = new MailMessage();
				mailmessage.Body = AttachedMonthlyStatement;
				mailmessage.IsBodyHtml = true;
				mailmessage.Attachments.Add(new Attachment(slip_title));
				mailmessage.From = new MailAddress("sender@statements.example", "Admin");
				mailmessage.To.Add(new MailAddress(email));
				mailmessage.Subject = EvmeNiaMonthlyStatement;
				SmtpClient smtp = new SmtpClient("smtp.statements.example");
				smtp.Credentials = new System.Net.NetworkCredential("sender@statements.example", System.Configuration.ConfigurationManager.AppSettings["StatementMailPassword"]);
				smtp.Send(mailmessage);
				MessageBox.Show(Reportsentsuccessfully);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		public string cstr()
		{
            string path = GetStartUpPath1();
			string cnstr = (path + "\\evmenia.mdb");
			string cstring = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + cnstr + ";Jet OLEDB:Database Password=<DB_PASSWORD>";
			return cstring;
		}

		private string getemail(string cid)
		{
			string email = string.Empty;
			string cstring = cstr();
			OleDbConnection con = new OleDbConnection(cstring);
			if (con.State == ConnectionState.Closed)
				con.Open();
			OleDbCommand cmde = new OleDbCommand("select E_MAIL from contacts where id=?", con);
			OleDbDataReader read = null;
			try
			{
				cmde.Parameters.AddWithValue("@id", Convert.ToInt64(cid));
				read = cmde.ExecuteReader();
				if (read.Read())
				{
					email = read[0].ToString();
				}
				return email;
			}
			catch (Exception e)
			{
				throw e;
			}
			finally
			{
				con.Close();
			}
		}

		public static string GetStartUpPath1()
		{
			string basedir = Application.StartupPath;
			basedir = basedir.Split(new string[] { "\\bin" }, StringSplitOptions.None)[0];
			return basedir;
		}

		public string GetCountFirstTerm(string clientid, string bt_date, string payment_terms_date)
		{
			String clid = clientid;
			string client_id = clid.Split('=')[1];

			OleDbConnection conne = new OleDbConnection(cstr());
			String query = "SELECT sum(Total), invoice_to_contact_id FROM (select Invoice_to_contact_id,Total,PAYMENT_FULLY_PAID,datediff('d',iif(isnull({0}),null,cvdate(cdbl(datevalue({0})))),date()) as dt  FROM journey where PAYMENT_FULLY_PAID=False and invoice_to_contact_id=? and datediff('d',iif(isnull({0}),null,cvdate(cdbl(datevalue({0})))),date()) " + bt_date + " and  (JOURNEY_DATE Between DATEVALUE(FORMAT(?, 'DD/MM/YYYY'))And DATEVALUE(FORMAT(?, 'DD/MM/YYYY')))) AS a GROUP BY invoice_to_contact_id";

            query = String.Format(query, payment_terms_date);
           
			OleDbCommand cmd = new OleDbCommand(query, conne);
			cmd.Parameters.AddWithValue("@clientId", Convert.ToInt64(client_id));
			cmd.Parameters.AddWithValue("@fromDate", fromdate_payTerms);
			cmd.Parameters.AddWithValue("@toDate", todate_payTerms);
			OleDbDataReader reader = null;
			if (conne.State == ConnectionState.Closed)
				conne.Open();
			try
			{
				reader = cmd.ExecuteReader();
				if (reader.Read())
				{
					return Convert.ToDouble(reader[0]).ToString("N2");
				}
				else
					return "0.00";
			}
			catch (Exception e)
			{
				throw e;
			}
			finally
			{
				conne.Close();
			}
		}

		#region Component Designer generated code

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btnClose;
		private Microsoft.Reporting.WinForms.ReportViewer reportViewerHandler;
		private System.Windows.Forms.TreeView tvwGroupDetails;
		private System.Windows.Forms.Label lblFooterMessage;
		private System.Windows.Forms.TextBox txtFooterMessage;
		private System.Windows.Forms.Button btnPrintAllReports;
		private System.Windows.Forms.Label lblPrinters;
		private System.Windows.Forms.ComboBox cmbPrinterNames;
		private System.Windows.Forms.CheckBox chkFooterInALine;
		private System.Windows.Forms.Label lblPreviewTitle;
		private System.Windows.Forms.Button btnsendmail;
		private System.Windows.Forms.LinkLabel linkLabelBuy;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				CloseStreams(c_LocalReportStreams);
				c_LocalReportStreams = null;
				if ((c_SpecificReportParameters != null) && (c_SpecificReportParameters.Count > 0))
				{
					c_SpecificReportParameters.Clear();
				}
				c_SpecificReportParameters = null;
				if ((object)c_AlertMessageDialog != null)
				{
					c_AlertMessageDialog.Dispose();
				}
				c_AlertMessageDialog = null;
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.btnClose = new System.Windows.Forms.Button();
			this.reportViewerHandler = new Microsoft.Reporting.WinForms.ReportViewer();
			this.tvwGroupDetails = new System.Windows.Forms.TreeView();
			this.lblFooterMessage = new System.Windows.Forms.Label();
			this.txtFooterMessage = new System.Windows.Forms.TextBox();
			this.btnPrintAllReports = new System.Windows.Forms.Button();
			this.lblPrinters = new System.Windows.Forms.Label();
			this.cmbPrinterNames = new System.Windows.Forms.ComboBox();
			this.chkFooterInALine = new System.Windows.Forms.CheckBox();
			this.lblPreviewTitle = new System.Windows.Forms.Label();
			this.btnsendmail = new System.Windows.Forms.Button();
			this.linkLabelBuy = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.pctIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.BackColor = System.Drawing.Color.FromArgb(255, 255, 210);
			this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClose.Location = new System.Drawing.Point(633, 619);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(81, 24);
			this.btnClose.TabIndex = 66;
			this.btnClose.Text = "Clos&e";
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// reportViewerHandler
			// 
			this.reportViewerHandler.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.reportViewerHandler.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.reportViewerHandler.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.reportViewerHandler.Location = new System.Drawing.Point(186, 129);
			this.reportViewerHandler.Name = "reportViewerHandler";
			this.reportViewerHandler.ShowPrintButton = false;
			this.reportViewerHandler.Size = new System.Drawing.Size(544, 403);
			this.reportViewerHandler.TabIndex = 67;
			this.reportViewerHandler.RenderingComplete += new Microsoft.Reporting.WinForms.RenderingCompleteEventHandler(this.reportViewerHandler_RenderingComplete);
			this.reportViewerHandler.Load += new System.EventHandler(this.reportViewerHandler_Load);
			this.reportViewerHandler.RenderingBegin += new System.ComponentModel.CancelEventHandler(this.reportViewerHandler_RenderingBegin);
			this.reportViewerHandler.ReportExport += new Microsoft.Reporting.WinForms.ExportEventHandler(this.reportViewerHandler_ReportExport);
			// 
			// tvwGroupDetails
			// 
			this.tvwGroupDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.tvwGroupDetails.Enabled = false;
			this.tvwGroupDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tvwGroupDetails.HideSelection = false;
			this.tvwGroupDetails.Location = new System.Drawing.Point(1, 112);
			this.tvwGroupDetails.Name = "tvwGroupDetails";
			this.tvwGroupDetails.ShowNodeToolTips = true;
			this.tvwGroupDetails.Size = new System.Drawing.Size(182, 539);
			this.tvwGroupDetails.TabIndex = 68;
			this.tvwGroupDetails.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwGroupDetails_AfterSelect);
			// 
			// lblFooterMessage
			// 
			this.lblFooterMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblFooterMessage.AutoSize = true;
			this.lblFooterMessage.Enabled = false;
			this.lblFooterMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFooterMessage.Location = new System.Drawing.Point(186, 538);
			this.lblFooterMessage.Name = "lblFooterMessage";
			this.lblFooterMessage.Size = new System.Drawing.Size(97, 13);
			this.lblFooterMessage.TabIndex = 69;
			this.lblFooterMessage.Text = "Footer Message";
			// 
			// txtFooterMessage
			// 
			this.txtFooterMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtFooterMessage.Enabled = false;
			this.txtFooterMessage.Location = new System.Drawing.Point(188, 556);
			this.txtFooterMessage.MaxLength = 287;
			this.txtFooterMessage.Multiline = true;
			this.txtFooterMessage.Name = "txtFooterMessage";
			this.txtFooterMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtFooterMessage.Size = new System.Drawing.Size(232, 57);
			this.txtFooterMessage.TabIndex = 71;
			this.txtFooterMessage.TextChanged += new System.EventHandler(this.txtFooterMessage_TextChanged);
			this.txtFooterMessage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFooterMessage_KeyPress);
			// 
			// btnPrintAllReports
			// 
			this.btnPrintAllReports.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPrintAllReports.BackColor = System.Drawing.Color.FromArgb(255, 255, 210);
			this.btnPrintAllReports.Enabled = false;
			this.btnPrintAllReports.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPrintAllReports.Location = new System.Drawing.Point(339, 619);
			this.btnPrintAllReports.Name = "btnPrintAllReports";
			this.btnPrintAllReports.Size = new System.Drawing.Size(81, 22);
			this.btnPrintAllReports.TabIndex = 72;
			this.btnPrintAllReports.Text = "Print &All";
			this.btnPrintAllReports.UseVisualStyleBackColor = false;
			this.btnPrintAllReports.Click += new System.EventHandler(this.btnPrintAllReports_Click);
			// 
			// lblPrinters
			// 
			this.lblPrinters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblPrinters.AutoSize = true;
			this.lblPrinters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPrinters.Location = new System.Drawing.Point(424, 595);
			this.lblPrinters.Name = "lblPrinters";
			this.lblPrinters.Size = new System.Drawing.Size(84, 13);
			this.lblPrinters.TabIndex = 73;
			this.lblPrinters.Text = "Select Printer";
			// 
			// cmbPrinterNames
			// 
			this.cmbPrinterNames.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbPrinterNames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPrinterNames.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbPrinterNames.FormattingEnabled = true;
			this.cmbPrinterNames.Location = new System.Drawing.Point(529, 592);
			this.cmbPrinterNames.Name = "cmbPrinterNames";
			this.cmbPrinterNames.Size = new System.Drawing.Size(201, 21);
			this.cmbPrinterNames.TabIndex = 74;
			// 
			// chkFooterInALine
			// 
			this.chkFooterInALine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.chkFooterInALine.Enabled = false;
			this.chkFooterInALine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkFooterInALine.Location = new System.Drawing.Point(444, 556);
			this.chkFooterInALine.Name = "chkFooterInALine";
			this.chkFooterInALine.Size = new System.Drawing.Size(277, 33);
			this.chkFooterInALine.TabIndex = 75;
			this.chkFooterInALine.Text = "Add footer message after default footer message.";
			this.chkFooterInALine.UseVisualStyleBackColor = true;
			this.chkFooterInALine.CheckedChanged += new System.EventHandler(this.CheckBoxOptions_CheckedChanged);
			// 
			// lblPreviewTitle
			// 
			this.lblPreviewTitle.AutoSize = true;
			this.lblPreviewTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPreviewTitle.Location = new System.Drawing.Point(186, 112);
			this.lblPreviewTitle.Name = "lblPreviewTitle";
			this.lblPreviewTitle.Size = new System.Drawing.Size(94, 13);
			this.lblPreviewTitle.TabIndex = 76;
			this.lblPreviewTitle.Text = "Report Preview";
			// 
			// btnsendmail
			// 
			this.btnsendmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnsendmail.BackColor = System.Drawing.Color.FromArgb(255, 255, 210);
			this.btnsendmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnsendmail.Location = new System.Drawing.Point(239, 618);
			this.btnsendmail.Name = "btnsendmail";
			this.btnsendmail.Size = new System.Drawing.Size(94, 23);
			this.btnsendmail.TabIndex = 77;
			this.btnsendmail.Text = "Send Mail";
			this.btnsendmail.UseVisualStyleBackColor = false;
			this.btnsendmail.Click += new System.EventHandler(this.btnsendmail_Click);
			// 
			// linkLabelBuy
			// 
			this.linkLabelBuy.BackColor = System.Drawing.Color.FromArgb(253, 181, 19);
			this.linkLabelBuy.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkLabelBuy.LinkColor = System.Drawing.Color.FromArgb(64, 0, 0);
			this.linkLabelBuy.Location = new System.Drawing.Point(307, 77);
			this.linkLabelBuy.Name = "linkLabelBuy";
			this.linkLabelBuy.Size = new System.Drawing.Size(69, 20);
			this.linkLabelBuy.TabIndex = 78;
			this.linkLabelBuy.TabStop = true;
			this.linkLabelBuy.Text = "Buy Now";
			// 
			// ReportViewer
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(253, 181, 19);
			this.Controls.Add(this.linkLabelBuy);
			this.Controls.Add(this.btnsendmail);
			this.Controls.Add(this.reportViewerHandler);
			this.Controls.Add(this.lblPreviewTitle);
			this.Controls.Add(this.chkFooterInALine);
			this.Controls.Add(this.cmbPrinterNames);
			this.Controls.Add(this.lblPrinters);
			this.Controls.Add(this.btnPrintAllReports);
			this.Controls.Add(this.txtFooterMessage);
			this.Controls.Add(this.lblFooterMessage);
			this.Controls.Add(this.tvwGroupDetails);
			this.Controls.Add(this.btnClose);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ImeMode = System.Windows.Forms.ImeMode.On;
			this.Name = "ReportViewer";
			this.Controls.SetChildIndex(this.pctIcon, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.tvwGroupDetails, 0);
			this.Controls.SetChildIndex(this.lblFooterMessage, 0);
			this.Controls.SetChildIndex(this.txtFooterMessage, 0);
			this.Controls.SetChildIndex(this.btnPrintAllReports, 0);
			this.Controls.SetChildIndex(this.lblPrinters, 0);
			this.Controls.SetChildIndex(this.cmbPrinterNames, 0);
			this.Controls.SetChildIndex(this.chkFooterInALine, 0);
			this.Controls.SetChildIndex(this.lblPreviewTitle, 0);
			this.Controls.SetChildIndex(this.reportViewerHandler, 0);
			this.Controls.SetChildIndex(this.btnsendmail, 0);
			this.Controls.SetChildIndex(this.linkLabelBuy, 0);
			((System.ComponentModel.ISupportInitialize)(this.pctIcon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
