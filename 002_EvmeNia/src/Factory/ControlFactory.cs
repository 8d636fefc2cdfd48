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
            }
            if (control != null)
            {
                control.InformationMode = mode;
            }
            return control;
        }
    }
}
