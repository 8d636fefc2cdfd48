using System.Data;
using System.Windows.Forms;
using EvmeNia.Common.EventArguments;
using EvmeNia.Common.Utilities;

namespace EvmeNia.Common.CompoundControls
{
    /// <summary>
    /// Base for the parts a screen hosts (such as a list's filter and totals strip). The host sets
    /// the kind of screen and hands data in; the part reports what the user changed.
    /// </summary>
    public class BaseSubControl : UserControl
    {
        public delegate void OnUserInputChangedDelegate(object sender, UIChangeEventArgs<string, object> e);
        public event OnUserInputChangedDelegate OnUserInputChanged;

        private UIControlFactory.ControlType m_ControlType = UIControlFactory.ControlType.None;

        public UIControlFactory.ControlType ControlType
        {
            get { return m_ControlType; }
        }

        public virtual void OnControlTypeChanged(UIControlFactory.ControlType controlType)
        {
            m_ControlType = controlType;
        }

        public virtual void SetDataToFilters(string propertyName, DataTable data)
        {
        }

        public virtual void SetData(string propertyName, object data)
        {
        }

        protected void OnUserInputChangedEvent(string propertyName, object value)
        {
            if (OnUserInputChanged != null)
            {
                OnUserInputChanged(this, new UIChangeEventArgs<string, object>(propertyName, value));
            }
        }
    }
}
