/*
 * Declares the abstract contract for building screens. It defines a list of user actions and a
 * list of screen kinds, plus one abstract method. A concrete subclass implements that method to
 * return a BaseControl for a given screen kind and CommonUtilities.Mode. Callers then depend only
 * on this base type and the enums, not on any concrete control class.
 */
using EvmeNia.Common.CompoundControls;

namespace EvmeNia.Common.Utilities
{
    public abstract class UIControlFactory
    {
        #region PUBLIC ENUMS

        /// <summary>
        /// None is first, so it has the value zero and is what an uninitialised ActionType field
        /// holds.
        /// </summary>
        public enum ActionType
        {
            None,
            SaveAndNew,
            SaveAndClose,
            Amend,
            Cancel,
            Close,
            Print,
            OpenMenu,
            CloseMenu,
            Reset,
            Delete,
            EvmeNiaExit,
            AudibleSelect,
            AudibleConfirmSelect,
            AudibleUnSelect
        }

        /// <summary>
        /// Members take values by position, so inserting one in the middle shifts the number of
        /// every later member.
        /// </summary>
        public enum ControlType
        {
            None,
            StartUpUI,
            ClientContact,
            SupplierContact,
            DriverContact,
            OtherContact,
            BusinessDetails,
            ApplicationSetting,
            Journey,
            ViewJourney,
            Expenses,
            ViewExpenses,
            ReceivePayments,
            ViewPayments,
            ClientReport,
            IncomeAndExpensesList,
            IncomeAndExpensesSummary,
            PayBills,
            ReportViewer,
            PrintMonthlyStatements,
            Summaryreport,
            DailyIncome,
            QuickInputScreen,
            ViewWeeklySheet,
            YearWiseSummary,
            RecallMemorisedTransactions,
            SubmittoAccountant,
            AddanAccountant,
            SubmittoAcc,
            DriverReport,
            DailyReport,
            AmendDetails
        }

        #endregion

        #region abstract members

        /// <summary>
        /// Each subclass chooses how to map the kind and mode to a control; this base class puts no
        /// rule on null results or unhandled kinds.
        /// </summary>
        public abstract BaseControl GetControl(ControlType controlType, CommonUtilities.Mode mode);

        #endregion

    }
}
