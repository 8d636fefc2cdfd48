/*
 * Maps each requested control type to a new screen and hands the type to its constructor. Screens
 * shared by several types can then tell which one they serve: ViewDetails serves seven kinds,
 * ContactDetails four and Transactions two. After construction the requested mode is set on the
 * screen, and types with no case leave the result null and skip that step.
 */
using EvmeNia.Common.CompoundControls;
using EvmeNia.Common.Utilities;
using EvmeNia.CompoundControls;

namespace EvmeNia.Factory
{
    /// <summary>
    /// Builds the screen for each kind the menu and the screens ask for, then sets the mode it is
    /// opened in. Kinds with no screen give null, which the main window ignores.
    /// </summary>
    public class ControlFactory : UIControlFactory
    {
        public override BaseControl GetControl(ControlType controlType, CommonUtilities.Mode mode)
        {
            BaseControl control = null;
            switch (controlType)
            {
                case ControlType.StartUpUI:
                    control = new NewStartUp(controlType);
                    break;
                case ControlType.ViewJourney:
                case ControlType.ViewExpenses:
                case ControlType.ViewPayments:
                case ControlType.ClientReport:
                case ControlType.IncomeAndExpensesList:
                case ControlType.IncomeAndExpensesSummary:
                // PrintMonthlyStatements builds a ViewDetails screen; Summaryreport reacts to this
                // type only when it arrives as information.
                case ControlType.PrintMonthlyStatements:
                    control = new ViewDetails(controlType);
                    break;
                case ControlType.ReportViewer:
                    control = new EvmeNia.Reports.ReportViewer(controlType);
                    break;
                case ControlType.Summaryreport:
                    // The Summaryreport constructor reads and clears the print flags of other
                    // screens, so building it here uses them up.
                    control = new Summaryreport(controlType);
                    break;
                case ControlType.DailyReport:
                    control = new DailyReport(controlType);
                    break;
                case ControlType.DriverReport:
                    control = new DriverReport(controlType);
                    break;
                case ControlType.QuickInputScreen:
                    control = new QuickInputScreen(controlType);
                    break;
                case ControlType.Journey:
                    control = new Journey(controlType);
                    break;
                case ControlType.ClientContact:
                case ControlType.SupplierContact:
                case ControlType.DriverContact:
                case ControlType.OtherContact:
                    control = new ContactDetails(controlType);
                    break;
                case ControlType.RecallMemorisedTransactions:
                    control = new RecallJourneys(controlType);
                    break;
                case ControlType.Expenses:
                    control = new Expenses(controlType);
                    break;
                case ControlType.ReceivePayments:
                case ControlType.PayBills:
                    control = new Transactions(controlType);
                    break;
                case ControlType.BusinessDetails:
                    control = new BusinessDetails(controlType);
                    break;
                case ControlType.ApplicationSetting:
                    control = new ApplicationSettings(controlType);
                    break;
                case ControlType.AddanAccountant:
                    control = new AddAccountant(controlType);
                    break;
                case ControlType.SubmittoAccountant:
                    control = new SubmittoAccountant(controlType);
                    break;
                case ControlType.SubmittoAcc:
                    control = new SubmittoAcc(controlType);
                    break;
            }
            // The mode is assigned only after the constructor has run, so any data a constructor
            // loads is loaded before the mode is set.
            if (control != null)
            {
                control.InformationMode = mode;
            }
            return control;
        }
    }
}
