/*
 * Carries a new appointment's title, start and end as event data, set once by the constructor and
 * then readable only through get-only properties.
 */
using System;

namespace EvmeNia.CompoundControls
{
    public class NewAppointmentEventArgs : EventArgs
    {
        private string m_Title;
        private DateTime m_StartDate;
        private DateTime m_EndDate;

        /// <summary>
        /// Stores the arguments as given, so callers get no check that start precedes end or that
        /// title is non-null.
        /// </summary>
        public NewAppointmentEventArgs(string title, DateTime start, DateTime end)
        {
            m_Title = title;
            m_StartDate = start;
            m_EndDate = end;
        }

        public string Title
        {
            get
            {
                return m_Title;
            }
        }

        public DateTime StartDate
        {
            get
            {
                return m_StartDate;
            }
        }
        

        public DateTime EndDate
        {
            get
            {
                return m_EndDate;
            }
        }
    }
}
