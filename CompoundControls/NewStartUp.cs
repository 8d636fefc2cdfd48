/*
 * Runs the start-up menu screen. Clicking a sub-menu picture clears the fields and raises
 * OnChangeControlTypeEvent with a screen type and a mode. Hovering a main-menu or sub-menu item,
 * whether its picture or its label, swaps in a highlighted bitmap and switches on a timer that
 * toggles the item's text color. Both menus share the name-keyed tables m_BlinkControlsList,
 * m_BlinkControlColorList and m_StaticControlColorList, and each menu keeps its own current-item
 * field and timer. Leaving a main item restores the plain bitmaps and stops its timer.
 * Get_Language reads the default language setting through OLE DB.
 */
using System;
using System.Drawing;

using System.Data.OleDb;

using System.Windows.Forms;
using System.Windows.Forms.Design;


using EvmeNia.Common;
using EvmeNia.Common.Utilities;
using EvmeNia.Common.CompoundControls;

namespace EvmeNia.CompoundControls
{
    public partial class NewStartUp : BaseControl
    {
        #region Event handlers

        /// <summary>
        /// Each sub-menu click handler follows the same two steps: ClearFields runs first, then
        /// OnChangeControlTypeEvent is raised with the target screen type and a mode, so this
        /// control's fields are cleared before another screen is requested.
        /// </summary>
        private void pctReceivePayments_Click(object sender, EventArgs e)
        {
            ClearFields();
            // New is passed for screens that create a record: receive payments, add expenses, and
            // add client, supplier or driver. The viewing, report and settings handlers pass Read
            // instead.
            OnChangeControlTypeEvent(UIControlFactory.ControlType.ReceivePayments, CommonUtilities.Mode.New);
        }

        private void pctViewPayments_Click(object sender, EventArgs e)
        {
            ClearFields();
            // View Payments follows the same flow but passes Read, so the mode, not the screen
            // type alone, tells the target how it is being opened.
            OnChangeControlTypeEvent(UIControlFactory.ControlType.ViewPayments, CommonUtilities.Mode.Read);
        }

        private void pctAddExpenses_Click(object sender, EventArgs e)
        {
            ClearFields();
            OnChangeControlTypeEvent(UIControlFactory.ControlType.Expenses, CommonUtilities.Mode.New);
        }

        private void pctPayBills_Click(object sender, EventArgs e)
        {
            ClearFields();
            // Pay Bills is requested in Read mode, the same mode as the view and report handlers.
            OnChangeControlTypeEvent(UIControlFactory.ControlType.PayBills, CommonUtilities.Mode.Read);
        }

        private void pctViewExpenses_Click(object sender, EventArgs e)
        {

            ClearFields();
            OnChangeControlTypeEvent(UIControlFactory.ControlType.ViewExpenses, CommonUtilities.Mode.Read);
        }

        /// <summary>
        /// The report handlers here and below (client report, income and expenses list and summary,
        /// monthly statements) all request their screen in Read mode.
        /// </summary>
        private void pctClientReport_Click(object sender, EventArgs e)
        {
            ClearFields();
            OnChangeControlTypeEvent(UIControlFactory.ControlType.ClientReport, CommonUtilities.Mode.Read);
        }

        private void pctIncomeExpensesList_Click(object sender, EventArgs e)
        {
            ClearFields();
            OnChangeControlTypeEvent(UIControlFactory.ControlType.IncomeAndExpensesList, CommonUtilities.Mode.Read);
        }

        private void pctIncomeExpensesSummary_Click(object sender, EventArgs e)
        {
            ClearFields();
            OnChangeControlTypeEvent(UIControlFactory.ControlType.IncomeAndExpensesSummary, CommonUtilities.Mode.Read);
        }

        private void pctPrintMonthlyStatements_Click(object sender, EventArgs e)
        {
            ClearFields();
            OnChangeControlTypeEvent(UIControlFactory.ControlType.PrintMonthlyStatements, CommonUtilities.Mode.Read);
        }

        private void pctAddClient_Click(object sender, EventArgs e)
        {
            ClearFields();
            // ClientContact is requested with New here, and the amend-client handler further down
            // passes the same type with Read. Changing the mode on either click changes which
            // behaviour the contact screen is asked for.
            OnChangeControlTypeEvent(UIControlFactory.ControlType.ClientContact, CommonUtilities.Mode.New);
        }

        private void pctAddSupplier_Click(object sender, EventArgs e)
        {
            ClearFields();
            OnChangeControlTypeEvent(UIControlFactory.ControlType.SupplierContact, CommonUtilities.Mode.New);
        }

        private void pctAddDriver_Click(object sender, EventArgs e)
        {
            ClearFields();
            OnChangeControlTypeEvent(UIControlFactory.ControlType.DriverContact, CommonUtilities.Mode.New);
        }

        /// <summary>
        /// Business details and application settings are both requested in Read mode.
        /// </summary>
        private void pctBusinessDetails_Click(object sender, EventArgs e)
        {
            ClearFields();
            OnChangeControlTypeEvent(UIControlFactory.ControlType.BusinessDetails, CommonUtilities.Mode.Read);
        }

        private void pctAmendClient_Click(object sender, EventArgs e)
        {
            ClearFields();
            // Amend reuses the add-client screen type. Only the Read mode tells it apart from
            // Add Client.
            OnChangeControlTypeEvent(UIControlFactory.ControlType.ClientContact, CommonUtilities.Mode.Read);
        }

        private void pctAmendSupplier_Click(object sender, EventArgs e)
        {
            ClearFields();
            // Amend Supplier opens the add-supplier screen in Read mode.
            OnChangeControlTypeEvent(UIControlFactory.ControlType.SupplierContact, CommonUtilities.Mode.Read);
        }

        private void pctAmendDriver_Click(object sender, EventArgs e)
        {
            ClearFields();
            // Amend Driver opens the add-driver screen in Read mode.
            OnChangeControlTypeEvent(UIControlFactory.ControlType.DriverContact, CommonUtilities.Mode.Read);
        }

        private void pctApplicationSettings_Click(object sender, EventArgs e)
        {
            ClearFields();
            OnChangeControlTypeEvent(UIControlFactory.ControlType.ApplicationSetting, CommonUtilities.Mode.Read);
        }


        /// <summary>
        /// Unlike the menu pictures, the About label calls neither ClearFields nor
        /// OnChangeControlTypeEvent. It only shows a separate form over this control.
        /// </summary>
        private void lblAbout_Click(object sender, EventArgs e)
        {
            Form aboutForm = new AboutForm();
            // ShowDialog is modal, with this control as owner, so the handler waits here until the
            // About form is closed.
            aboutForm.ShowDialog(this);
            // Setting the variable to null only drops the local reference. It does not close or
            // dispose the form.
            aboutForm = null;
        }



        #endregion

        #region Control behaviour

        #region Menu item hovering

        /// <summary>
        /// Handles mouse entry for both the main-menu pictures and their labels. Whichever was
        /// entered, it swaps the matching picture to its hover bitmap, whose resource name ends in
        /// 1. It then decides whether the item's label should start blinking. Wire this handler
        /// only to PictureBox or Label controls: any other sender leaves currItem null, and reading
        /// its Text throws.
        /// </summary>
        private void MainMenuItem_MouseEnter(object sender, EventArgs e)
        {
            // The as-cast gives null for a Label sender, and that is how the code chooses between
            // the two branches below.
            Control currItem = sender as PictureBox;
            if (currItem != null)
            {
                // A picture is mapped to its blinking counterpart by looking up its Name in
                // m_BlinkControlsList, so every main-menu picture name must be a key there or the
                // indexer fails. The result goes into m_CurrentMainMenuItem at once, even if the
                // blink condition below later fails.
                currItem = m_CurrentMainMenuItem = m_BlinkControlsList[(sender as Control).Name];
                // The branches compare the item's Text with the caption fields, and the first
                // match wins. Text that matches none of the eight captions changes no picture but
                // still reaches the blink check.
                if (currItem.Text == Journeys)
                {
                    pctJournyes.BackgroundImage = GetResource("EVMENIA_JOURNEY1") as Bitmap;
                }
                else if (currItem.Text == Income)
                {
                    pctIncome.BackgroundImage = GetResource("EVMENIA_INCOME1") as Bitmap;
                }
                else if (currItem.Text == Expenses)
                {
                    pctExpenses.BackgroundImage = GetResource("EVMENIA_EXPENSES1") as Bitmap;
                }
                else if (currItem.Text == ReportsEnquiries)
                {
                    pctReports.BackgroundImage = GetResource("EVMENIA_REPORTS_ENQUIRIES1") as Bitmap;
                }
                else if (currItem.Text == Management)
                {
                    pctManagement.BackgroundImage = GetResource("EVMENIA_MANAGEMENT1") as Bitmap;
                }
                else if (currItem.Text == Exit)
                {
                    pctExit.BackgroundImage = GetResource("EVMENIA_EXIT1") as Bitmap;
                }
                else if (currItem.Text == Activate)
                {
                    pctActivate.BackgroundImage = GetResource("EVMENIA_ACTIVATE1") as Bitmap;
                }
                else if (currItem.Text == QuickInputScreen)
                {
                    pctQIS.BackgroundImage = GetResource("EVMENIA_QUICKINPUT1") as Bitmap;
                }

            }
            else
            {
                // A label sender is used as it is, with no lookup, so its own Text and Name drive
                // both the picture swap and the color tables.
                currItem = sender as Label;
                if (currItem.Text == Journeys)
                {
                    pctJournyes.BackgroundImage = GetResource("EVMENIA_JOURNEY1") as Bitmap;
                }
                else if (currItem.Text == Income)
                {
                    pctIncome.BackgroundImage = GetResource("EVMENIA_INCOME1") as Bitmap;
                }
                else if (currItem.Text == Expenses)
                {
                    pctExpenses.BackgroundImage = GetResource("EVMENIA_EXPENSES1") as Bitmap;
                }
                else if (currItem.Text == ReportsEnquiries)
                {
                    pctReports.BackgroundImage = GetResource("EVMENIA_REPORTS_ENQUIRIES1") as Bitmap;
                }
                else if (currItem.Text == Management)
                {
                    pctManagement.BackgroundImage = GetResource("EVMENIA_MANAGEMENT1") as Bitmap;
                }
                else if (currItem.Text == Exit)
                {
                    pctExit.BackgroundImage = GetResource("EVMENIA_EXIT1") as Bitmap;
                }
                else if (currItem.Text == Activate)
                {
                    pctActivate.BackgroundImage = GetResource("EVMENIA_ACTIVATE1") as Bitmap;
                }
                else if (currItem.Text == QuickInputScreen)
                {
                    pctQIS.BackgroundImage = GetResource("EVMENIA_QUICKINPUT1") as Bitmap;
                }

            }
            // Blinking starts only for the Exit, Activate and quick-input labels, which are
            // checked by reference, or for an item whose Tag holds a hidden control. Every other
            // item must therefore carry a Control in Tag, because a null Tag makes the Visible
            // read throw. While the Tag control is shown, the item gets its hover picture but does
            // not blink.
            if (currItem == lblExit || currItem == lblActivate || currItem == lblQIS || !(currItem.Tag as Control).Visible)
            {
                m_CurrentMainMenuItem = currItem;
                // Enabling the timer starts the ForeColor toggling in tmrMainMenuBlink_Tick, and
                // it stays on until MainMenuItem_MouseLeave turns it off.
                tmrMainMenuBlink.Enabled = true;
            }
        }

        /// <summary>
        /// On each tick, flips the current main-menu item's ForeColor between the two colors stored
        /// for its Name. For example, a label drawn in its blink color gets the static color, and
        /// the next tick gives it the blink color again. A color that matches neither table also
        /// gets the blink color. Both color tables need an entry for the item's Name.
        /// </summary>
        private void tmrMainMenuBlink_Tick(object sender, EventArgs e)
        {
            if (m_CurrentMainMenuItem != null)
            {
                Color foreColor = m_CurrentMainMenuItem.ForeColor;

                if (foreColor == m_BlinkControlColorList[m_CurrentMainMenuItem.Name])
                {
                    foreColor = m_StaticControlColorList[m_CurrentMainMenuItem.Name];
                }
                else
                {
                    foreColor = m_BlinkControlColorList[m_CurrentMainMenuItem.Name];
                }

                m_CurrentMainMenuItem.ForeColor = foreColor;
            }
        }

        /// <summary>
        /// Undoes the hover only when the current item meets the same condition that started
        /// blinking in MainMenuItem_MouseEnter. Otherwise the hover picture and
        /// m_CurrentMainMenuItem are left as they are.
        /// </summary>
        private void MainMenuItem_MouseLeave(object sender, EventArgs e)
        {
            if (m_CurrentMainMenuItem != null)
            {
                if (m_CurrentMainMenuItem == lblExit || m_CurrentMainMenuItem == lblActivate || m_CurrentMainMenuItem == lblQIS || !(m_CurrentMainMenuItem.Tag as Control).Visible)
                {
                    // The static color is restored before the field is cleared, because the Name
                    // lookup needs the item. Clearing the field also makes any later tick do
                    // nothing.
                    m_CurrentMainMenuItem.ForeColor = m_StaticControlColorList[m_CurrentMainMenuItem.Name];
                    m_CurrentMainMenuItem = null;
                    // All eight main-menu pictures go back to their plain resources, not just the
                    // hovered one. Leaving an item therefore also clears a hover picture still
                    // showing on another.
                    pctJournyes.BackgroundImage = GetResource("EVMENIA_JOURNEY") as Bitmap;
                    pctIncome.BackgroundImage = GetResource("EVMENIA_INCOME") as Bitmap;
                    pctExpenses.BackgroundImage = GetResource("EVMENIA_EXPENSES") as Bitmap;
                    pctReports.BackgroundImage = GetResource("EVMENIA_REPORTS_ENQUIRIES") as Bitmap;
                    pctManagement.BackgroundImage = GetResource("EVMENIA_MANAGEMENT") as Bitmap;
                    pctActivate.BackgroundImage = GetResource("EVMENIA_ACTIVATE") as Bitmap;
                    pctExit.BackgroundImage =GetResource("EVMENIA_EXIT") as Bitmap;
                    pctQIS.BackgroundImage = GetResource("EVMENIA_QUICKINPUT") as Bitmap;

                    tmrMainMenuBlink.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Sub-menu counterpart of MainMenuItem_MouseEnter. It uses the same PictureBox or Label
        /// split, the same name lookup for pictures and a caption-based chain that picks each
        /// picture's hover resource. It has no visibility check, so entering any sub-menu item
        /// always makes that item current and starts tmrSubMenuBlink.
        /// </summary>
        private void SubMenuItem_MouseEnter(object sender, EventArgs e)
        {
            Control currItem = sender as PictureBox;
            if (currItem != null)
            {
                // As in the main menu, the picture's Name must be a key in m_BlinkControlsList.
                currItem = m_CurrentSubMenuItem = m_BlinkControlsList[(sender as Control).Name];
                // The chain is ordered and the first matching caption wins. A caption that matches
                // none still becomes the blinking item below.
                if (currItem.Text == AddJourney)
                {
                    pctAddJourney.BackgroundImage = GetResource("EVMENIA_JOURNEY_DETAILS") as Bitmap;
                    
                }
                else if (currItem.Text == ViewJourneys)
                {
                    pctViewJourneys.BackgroundImage = GetResource("EVMENIA_VIEW_JOURNEYS_DETAILS") as Bitmap;
                }
                else if (currItem.Text == ReceivePayments)
                {
                    pctReceivePayments.BackgroundImage = GetResource("EVMENIA_RECEIVE_PAYMENTS") as Bitmap;
                }
                else if (currItem.Text == ViewPayments)
                {
                    pctViewPayments.BackgroundImage = GetResource("EVMENIA_VIEW_PAYMENTS_DETAILS") as Bitmap;
                }
                else if (currItem.Text == AddExpenses)
                {
                    pctAddExpenses.BackgroundImage = GetResource("EVMENIA_ADD_EXPENSES") as Bitmap;
                }
                else if (currItem.Text == ViewExpenses)
                {
                    pctViewExpenses.BackgroundImage = GetResource("EVMENIA_VIEW_EXPENSES_DETAILS") as Bitmap;
                }
                else if (currItem.Text == PayBills)
                {
                    pctPayBills.BackgroundImage = GetResource("EVMENIA_PAY_BILLS") as Bitmap;
                }


                else if (currItem.Text == ClientReports)
                {
                    pctClientReport.BackgroundImage = GetResource("EVMENIA_CLIENT_REPORTS") as Bitmap;
                }
                else if (currItem.Text == IncomExpensesList)
                {
                    pctIncomeExpensesList.BackgroundImage = GetResource("EVMENIA_INCOME_EXPENSES_LIST") as Bitmap;
                }
                else if (currItem.Text == IncomeExpenseSummary)
                {
                    pctIncomeExpensesSummary.BackgroundImage = GetResource("EVMENIA_INCOME_EXPENSES_SUMMARY") as Bitmap;
                }
                else if (currItem.Text == PrintMonthlyStatements)
                {
                    pctPrintMonthlyStatements.BackgroundImage = GetResource("EVMENIA_PRINT_STATEMENTS") as Bitmap;
                }


                else if (currItem.Text == AddClient)
                {
                    pctAddClient.BackgroundImage = GetResource("EVMENIA_ADD_CLIENT") as Bitmap;
                }
                else if (currItem.Text == AddSupplier)
                {
                    pctAddSupplier.BackgroundImage = GetResource("EVMENIA_ADD_SUPPLIER") as Bitmap;
                }
                else if (currItem.Text == AmendDriver)
                {
                    pctAmendDriver.BackgroundImage = GetResource("EVMENIA_AMEND_DRIVER") as Bitmap;
                }
                else if (currItem.Text == AddDriver)
                {
                    pctAddDriver.BackgroundImage = GetResource("EVMENIA_ADD_DRIVER") as Bitmap;
                }
                else if (currItem.Text == AddContact)
                {
                    pctAddContact.BackgroundImage = GetResource("ADD_CONTACT_ON") as Bitmap;
                }
                else if (currItem.Text == BusinessDetails)
                {
                    pctBusinessDetails.BackgroundImage = GetResource("EVMENIA_BUSINESS_DETAILS") as Bitmap;
                }
                else if (currItem.Text == ApplicationSettings)
                {
                    pctApplicationSettings.BackgroundImage = GetResource("APPLICATION_SETTINGS") as Bitmap;
                }

                else if (currItem.Text == AmendClient)
                {
                    pctAmendClient.BackgroundImage = GetResource("EVMENIA_AMEND_CLIENT") as Bitmap;
                }
                else if (currItem.Text == AmendContact)
                {
                    pctAmendContact.BackgroundImage = GetResource("AMEND_CONTACT_ON") as Bitmap;
                }
                else if (currItem.Text == AmendSupplier)
                {
                    pctAmendSupplier.BackgroundImage = GetResource("EVMENIA_AMEND_SUPPLIER") as Bitmap;
                }
                else if (currItem.Text == Backup1)
                {
                    pctBackup.BackgroundImage = GetResource("EVMENIA_BACKUP_on_") as Bitmap;
                }
                else if (currItem.Text == Restore1)
                {
                    pctRestore.BackgroundImage = GetResource("EVMENIA_RESTORE_on_") as Bitmap;
                }
                else if (currItem.Text == QuickInputScreen1)
                {
                    pctQuickInput.BackgroundImage = GetResource("EVMENIA_RECEIVE_PAYMENTS") as Bitmap;
                }
                else if (currItem.Text == RecallJourneys)
                {
                    pctRecallTransactions.BackgroundImage = GetResource("RECALL_JOURNEY_ON") as Bitmap;
                }
                else if (currItem.Text == SubmittoAccountant)
                {
                    pctAccountant.BackgroundImage = GetResource("SUBMITACC_ON") as Bitmap;
                }
                else if (currItem.Text == AccountantManagement)
                {
                    pctAccMgt.BackgroundImage = GetResource("ACCOUNTANT_MGT_ON") as Bitmap;
                }
                else if (currItem.Text == AddAccountant)
                {
                    pctAddAccountant.BackgroundImage = GetResource("ACCOUNTANT_MGT_ON") as Bitmap;
                }
                else if (currItem.Text == AmendAccountant)
                {
                    pctAmendAccountant.BackgroundImage = GetResource("ACCOUNTANT_MGT_ON") as Bitmap;
                }
                else if (currItem.Text == Managecategories)
                {
                    pctCategories.BackgroundImage = GetResource("ADD_CATEGORY_FORM") as Bitmap;
                }
                else if (currItem.Text == DriverReports)
                {
                    pctDriverReports.BackgroundImage = GetResource("DAILYREPORT_ON") as Bitmap;
                }
                else if (currItem.Text == ExportData)
                {
                    pctAccountant.BackgroundImage = GetResource("SUBMITACC_ON") as Bitmap;
                }


                   
            }
            else
            {
                // The label branch holds the same caption-to-picture pairs as the picture branch.
                // A caption added to one must be added to the other, or hovering a picture and
                // hovering its label would show different results.
                currItem = sender as Label;
                if (currItem.Text == AddJourney)
                {
                    pctAddJourney.BackgroundImage = GetResource("EVMENIA_JOURNEY_DETAILS") as Bitmap;

                }
                else if (currItem.Text == ViewJourneys)
                {
                    pctViewJourneys.BackgroundImage = GetResource("EVMENIA_VIEW_JOURNEYS_DETAILS") as Bitmap;
                }
                else if (currItem.Text == ReceivePayments)
                {
                    pctReceivePayments.BackgroundImage = GetResource("EVMENIA_RECEIVE_PAYMENTS") as Bitmap;
                }
                else if (currItem.Text == ViewPayments)
                {
                    pctViewPayments.BackgroundImage = GetResource("EVMENIA_VIEW_PAYMENTS_DETAILS") as Bitmap;
                }
                else if (currItem.Text == AddExpenses)
                {
                    pctAddExpenses.BackgroundImage = GetResource("EVMENIA_ADD_EXPENSES") as Bitmap;
                }
                else if (currItem.Text == ViewExpenses)
                {
                    pctViewExpenses.BackgroundImage = GetResource("EVMENIA_VIEW_EXPENSES_DETAILS") as Bitmap;
                }
                else if (currItem.Text == PayBills)
                {
                    pctPayBills.BackgroundImage = GetResource("EVMENIA_PAY_BILLS") as Bitmap;
                }

                
                else if (currItem.Text == ClientReports)
                {
                    pctClientReport.BackgroundImage = GetResource("EVMENIA_CLIENT_REPORTS") as Bitmap;
                }
                else if (currItem.Text == IncomExpensesList)
                {
                    pctIncomeExpensesList.BackgroundImage = GetResource("EVMENIA_INCOME_EXPENSES_LIST") as Bitmap;
                }
                else if (currItem.Text == IncomeExpenseSummary)
                {
                    pctIncomeExpensesSummary.BackgroundImage = GetResource("EVMENIA_INCOME_EXPENSES_SUMMARY") as Bitmap;
                }
                else if (currItem.Text == PrintMonthlyStatements)
                {
                    pctPrintMonthlyStatements.BackgroundImage = GetResource("EVMENIA_PRINT_STATEMENTS") as Bitmap;
                }

                
                else if (currItem.Text == AddClient)
                {
                    pctAddClient.BackgroundImage = GetResource("EVMENIA_ADD_CLIENT") as Bitmap;
                }
                else if (currItem.Text == AddSupplier)
                {
                    pctAddSupplier.BackgroundImage = GetResource("EVMENIA_ADD_SUPPLIER") as Bitmap;
                }
                else if (currItem.Text == AmendDriver)
                {
                    pctAmendDriver.BackgroundImage = GetResource("EVMENIA_AMEND_DRIVER") as Bitmap;
                }
                else if (currItem.Text == AddDriver)
                {
                    pctAddDriver.BackgroundImage = GetResource("EVMENIA_ADD_DRIVER") as Bitmap;
                }
                else if(currItem.Text == AddContact)
                {
                    pctAddContact.BackgroundImage = GetResource("ADD_CONTACT_ON") as Bitmap;
                }
                else if (currItem.Text == BusinessDetails)
                {
                    pctBusinessDetails.BackgroundImage = GetResource("EVMENIA_BUSINESS_DETAILS") as Bitmap;
                }
                else if (currItem.Text == ApplicationSettings)
                {
                    pctApplicationSettings.BackgroundImage = GetResource("APPLICATION_SETTINGS") as Bitmap;
                }

                else if (currItem.Text == AmendClient)
                {
                    pctAmendClient.BackgroundImage = GetResource("EVMENIA_AMEND_CLIENT") as Bitmap;
                }
                else if (currItem.Text == AmendSupplier)
                {
                    pctAmendSupplier.BackgroundImage = GetResource("EVMENIA_AMEND_SUPPLIER") as Bitmap;
                }
                else if (currItem.Text == AmendContact)
                {
                    pctAmendContact.BackgroundImage = GetResource("AMEND_CONTACT_ON") as Bitmap;
                }
                else if (currItem.Text == Backup1)
                {
                    pctBackup.BackgroundImage = GetResource("EVMENIA_BACKUP_on_") as Bitmap;
                }
                else if (currItem.Text == Restore1)
                {
                    pctRestore.BackgroundImage = GetResource("EVMENIA_RESTORE_on_") as Bitmap;
                }
                else if (currItem.Text == QuickInputScreen1)
                {
                    pctQuickInput.BackgroundImage = GetResource("EVMENIA_RECEIVE_PAYMENTS") as Bitmap;
                }
                else if (currItem.Text == RecallJourneys)
                {
                    pctRecallTransactions.BackgroundImage = GetResource("RECALL_JOURNEY_ON") as Bitmap;
                }
                else if (currItem.Text == SubmittoAccountant)
                {
                    pctAccountant.BackgroundImage = GetResource("SUBMITACC_ON") as Bitmap;
                }
                else if (currItem.Text == AccountantManagement)
                {
                    pctAccMgt.BackgroundImage = GetResource("ACCOUNTANT_MGT_ON") as Bitmap;
                }
                else if (currItem.Text == AddAccountant)
                {
                    pctAddAccountant.BackgroundImage = GetResource("ACCOUNTANT_MGT_ON") as Bitmap;
                }
                else if (currItem.Text == AmendAccountant)
                {
                    pctAmendAccountant.BackgroundImage = GetResource("ACCOUNTANT_MGT_ON") as Bitmap;
                }
                else if (currItem.Text == Managecategories)
                {
                    pctCategories.BackgroundImage = GetResource("ADD_CATEGORY_FORM") as Bitmap;
                }
                else if (currItem.Text == DriverReports)
                {
                    pctDriverReports.BackgroundImage = GetResource("DAILYREPORT_ON") as Bitmap;
                }
                else if (currItem.Text == ExportData)
                {
                    pctAccountant.BackgroundImage = GetResource("SUBMITACC_ON") as Bitmap;
                }
            }
            // This assignment also covers the Label branch, which did not set the field earlier.
            m_CurrentSubMenuItem = currItem;
            // Each tick toggles whatever m_CurrentSubMenuItem holds, so moving to another item
            // switches the blinking to it straight away. The previous item keeps the color it had
            // at that moment.
            tmrSubMenuBlink.Enabled = true;
        }

        /// <summary>
        /// Does the same toggle as tmrMainMenuBlink_Tick, but on m_CurrentSubMenuItem and with the
        /// same two color tables, so sub-menu item names need entries in both.
        /// </summary>
        private void tmrSubMenuBlink_Tick(object sender, EventArgs e)
        {
            if (m_CurrentSubMenuItem != null)
            {
                Color foreColor = m_CurrentSubMenuItem.ForeColor;

                if (foreColor == m_BlinkControlColorList[m_CurrentSubMenuItem.Name])
                {
                    foreColor = m_StaticControlColorList[m_CurrentSubMenuItem.Name];
                }
                else
                {
                    foreColor = m_BlinkControlColorList[m_CurrentSubMenuItem.Name];
                }

                m_CurrentSubMenuItem.ForeColor = foreColor;
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Returns the value stored under the name 'Default Language' in COMMON_ITEMS, opening and
        /// closing its own connection on each call.
        /// </summary>
        public string Get_Language()
        {
          
            // GetStartUpPath is called first, before cstr is turned into the connection string on
            // the next line.
            GetStartUpPath();
            // Every call creates a new connection and stores it in the cn field, replacing any
            // earlier one.
            cn = new OleDbConnection(cstr.ToString());

            // A newly built connection starts closed, so this check always leads to Open here.
            if (cn.State == System.Data.ConnectionState.Closed)
            {
                cn.Open();
            }

            // Language Querry

            OleDbCommand command = new OleDbCommand("SELECT ITEM_VALUE FROM COMMON_ITEMS WHERE NAME='Default Language'", cn);
            // Only the first row is read. If several rows share the name, the rest are ignored.
            OleDbDataReader dataReader = command.ExecuteReader();
            if (dataReader.Read())
            {
                // A NULL ITEM_VALUE comes back as DBNull, whose ToString gives an empty string, so
                // the method returns an empty string in that case.
                Language_Query = dataReader[0].ToString();

            }
            // The reader is closed and the command disposed before the connection is closed, so a
            // normal call releases everything it opened.
            dataReader.Close();
            command.Dispose();
            cn.Close();
            // When no row matched, Language_Query is not assigned in this call and keeps whatever
            // value the field already held, possibly one from an earlier call.
            return Language_Query;
        }
    }
}
