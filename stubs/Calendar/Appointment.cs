// Stand-in for the Calendar.DayView control library (namespace Calendar) used by the daily report
// screen: the appointment, the event data and delegates of the day view, and its drawing tool.
// The new-appointment event carries the program's own EvmeNia.CompoundControls.NewAppointmentEventArgs,
// which is the type the screen's handler takes.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Calendar
{
    public delegate void NewAppointmentEventHandler(object sender, EvmeNia.CompoundControls.NewAppointmentEventArgs args);

    public delegate void ResolveAppointmentsEventHandler(object sender, ResolveAppointmentsEventArgs args);

    public class Appointment
    {
        public Appointment()
        {
            Title = string.Empty;
            Color = Color.White;
        }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public string Title { get; set; }

        // A locked appointment may not be moved or edited; the day view changes no appointment.
        public bool Locked { get; set; }

        public Color Color { get; set; }
    }

    // Asked of the screen each time the view draws: the appointments from StartDate to EndDate.
    public class ResolveAppointmentsEventArgs : EventArgs
    {
        internal ResolveAppointmentsEventArgs(DateTime startDate, DateTime endDate)
        {
            StartDate = startDate;
            EndDate = endDate;
            Appointments = new List<Appointment>();
        }

        public DateTime StartDate { get; private set; }

        public DateTime EndDate { get; private set; }

        public List<Appointment> Appointments { get; set; }
    }

    // The tool that selects a time range with the mouse. A day view whose ActiveTool is a draw
    // tool bound to it lets the user select half-hour slots by clicking and dragging.
    public class DrawTool
    {
        public DayView DayView { get; set; }
    }
}
