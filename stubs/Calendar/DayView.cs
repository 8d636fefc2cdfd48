// Part of the Calendar.DayView stand-in: the day view control. It shows the day of StartDate in
// half-hour rows with the hours down the left side, and draws each appointment the screen hands
// back through ResolveAppointments as a box from its start to its end time holding its title
// (appointments that overlap share the width). With a DrawTool as ActiveTool, clicking and
// dragging selects a time range (SelectionChanged); typing then opens a box for a title, and
// Enter gives the screen NewAppointment with that title and the selected range.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Calendar
{
    public class DayView : Control
    {
        private const int HourColumnWidth = 50;
        private const int SlotsPerDay = 48;
        /// <summary>
        /// Working hours are fixed here at rows 16 up to 36, so 8:00 to 18:00 (16 × 30 minutes is
        /// 8:00), drawn white with the rest shaded, while the library's DayView lets them be set
        /// through its WorkingHourStart and WorkingHourEnd properties.
        /// </summary>
        private const int WorkingDayStartSlot = 16;
        private const int WorkingDayEndSlot = 36;

        private readonly VScrollBar m_ScrollBar;
        private DateTime m_StartDate;
        private DateTime m_SelectionAnchor;
        private bool m_Selecting;
        private TextBox m_Editor;

        public DayView()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            m_StartDate = DateTime.Today;
            m_ScrollBar = new VScrollBar();
            m_ScrollBar.Dock = DockStyle.Right;
            m_ScrollBar.Scroll += delegate { Invalidate(); };
            Controls.Add(m_ScrollBar);
            UpdateScrollBar();
            m_ScrollBar.Value = WorkingDayStartSlot;
            UpdateScrollBar();
        }

        public event NewAppointmentEventHandler NewAppointment;

        public event EventHandler SelectionChanged;

        public event ResolveAppointmentsEventHandler ResolveAppointments;

        public DrawTool ActiveTool { get; set; }

        // The day shown.
        public DateTime StartDate
        {
            get { return m_StartDate; }
            set
            {
                m_StartDate = value.Date;
                Invalidate();
            }
        }

        public DateTime SelectionStart { get; set; }

        public DateTime SelectionEnd { get; set; }

        private int SlotHeight
        {
            get { return Font.Height + 8; }
        }

        private int HeaderHeight
        {
            get { return Font.Height * 2; }
        }

        private Rectangle Grid
        {
            get
            {
                return new Rectangle(HourColumnWidth, HeaderHeight,
                    Math.Max(0, ClientSize.Width - HourColumnWidth - m_ScrollBar.Width), Math.Max(0, ClientSize.Height - HeaderHeight));
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            UpdateScrollBar();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScrollBar();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics graphics = e.Graphics;
            Rectangle grid = Grid;
            graphics.Clear(SystemColors.Control);

            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                TextRenderer.DrawText(graphics, m_StartDate.ToString("D"), bold,
                    new Rectangle(0, 0, ClientSize.Width - m_ScrollBar.Width, HeaderHeight), ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }

            graphics.SetClip(new Rectangle(0, grid.Top, grid.Right, grid.Height));
            for (int slot = 0; slot < SlotsPerDay; slot++)
            {
                int y = SlotTop(slot);
                bool working = slot >= WorkingDayStartSlot && slot < WorkingDayEndSlot;
                using (Brush background = new SolidBrush(working ? Color.White : Color.FromArgb(230, 237, 247)))
                {
                    graphics.FillRectangle(background, grid.Left, y, grid.Width, SlotHeight);
                }
                graphics.DrawLine(slot % 2 == 0 ? Pens.DarkGray : Pens.Gainsboro, grid.Left, y, grid.Right, y);
                if (slot % 2 == 0)
                {
                    graphics.DrawLine(Pens.DarkGray, 4, y, HourColumnWidth - 4, y);
                    TextRenderer.DrawText(graphics, m_StartDate.AddMinutes(slot * 30).ToString("HH:mm"), Font,
                        new Rectangle(0, y + 2, HourColumnWidth - 6, SlotHeight), ForeColor, TextFormatFlags.Right);
                }
            }

            if (SelectionEnd > SelectionStart && SelectionStart.Date == m_StartDate)
            {
                int top = TimeTop(SelectionStart);
                using (Brush selection = new SolidBrush(SystemColors.Highlight))
                {
                    graphics.FillRectangle(selection, grid.Left + 1, top + 1, grid.Width - 1, TimeTop(SelectionEnd) - top - 1);
                }
            }

            DrawAppointments(graphics, grid);
            graphics.ResetClip();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (!SelectsWithMouse || e.Button != MouseButtons.Left || !Grid.Contains(e.Location))
            {
                return;
            }
            m_Selecting = true;
            m_SelectionAnchor = SlotTime(e.Y);
            SetSelection(m_SelectionAnchor, m_SelectionAnchor.AddMinutes(30));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (m_Selecting)
            {
                DateTime current = SlotTime(e.Y);
                if (current >= m_SelectionAnchor)
                {
                    SetSelection(m_SelectionAnchor, current.AddMinutes(30));
                }
                else
                {
                    SetSelection(current, m_SelectionAnchor.AddMinutes(30));
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            m_Selecting = false;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            m_ScrollBar.Value = Math.Max(0, Math.Min(LastFirstSlot, m_ScrollBar.Value - Math.Sign(e.Delta) * 2));
            Invalidate();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (m_Editor == null && !char.IsControl(e.KeyChar) && SelectionEnd > SelectionStart && SelectionStart.Date == m_StartDate)
            {
                StartEditing(e.KeyChar.ToString());
                e.Handled = true;
            }
        }

        private bool SelectsWithMouse
        {
            get { return ActiveTool != null && ActiveTool.DayView == this; }
        }

        private void SetSelection(DateTime start, DateTime end)
        {
            if (start == SelectionStart && end == SelectionEnd)
            {
                return;
            }
            SelectionStart = start;
            SelectionEnd = end;
            Invalidate();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        private void DrawAppointments(Graphics graphics, Rectangle grid)
        {
            DateTime dayEnd = m_StartDate.AddDays(1);
            ResolveAppointmentsEventArgs args = new ResolveAppointmentsEventArgs(m_StartDate, dayEnd.AddTicks(-1));
            ResolveAppointments?.Invoke(this, args);
            if (args.Appointments == null)
            {
                return;
            }

            List<Appointment> shown = args.Appointments
                .Where(a => a.StartDate < dayEnd && a.EndDate >= m_StartDate)
                .OrderBy(a => a.StartDate).ThenBy(a => a.EndDate).ToList();
            Dictionary<Appointment, int> lane = new Dictionary<Appointment, int>();
            Dictionary<Appointment, int> lanesBeside = new Dictionary<Appointment, int>();
            List<Appointment> group = new List<Appointment>();
            List<DateTime> laneEnds = new List<DateTime>();
            DateTime groupEnd = DateTime.MinValue;

            // Appointments that overlap, directly or through others, form a group; each gets the
            // first lane free at its start, and the group's lanes share the width.
            foreach (Appointment appointment in shown)
            {
                DateTime end = End(appointment);
                if (group.Count > 0 && appointment.StartDate >= groupEnd)
                {
                    group.ForEach(a => lanesBeside[a] = laneEnds.Count);
                    group.Clear();
                    laneEnds.Clear();
                }
                int free = laneEnds.FindIndex(laneEnd => laneEnd <= appointment.StartDate);
                if (free < 0)
                {
                    free = laneEnds.Count;
                    laneEnds.Add(end);
                }
                else
                {
                    laneEnds[free] = end;
                }
                lane[appointment] = free;
                groupEnd = group.Count == 0 ? end : (end > groupEnd ? end : groupEnd);
                group.Add(appointment);
            }
            group.ForEach(a => lanesBeside[a] = laneEnds.Count);

            foreach (Appointment appointment in shown)
            {
                int width = grid.Width / lanesBeside[appointment];
                int top = TimeTop(appointment.StartDate < m_StartDate ? m_StartDate : appointment.StartDate);
                int bottom = TimeTop(End(appointment) > dayEnd ? dayEnd : End(appointment));
                Rectangle box = new Rectangle(grid.Left + lane[appointment] * width + 2, top + 1, width - 4, bottom - top - 2);

                using (Brush fill = new SolidBrush(appointment.Color.IsEmpty ? Color.White : appointment.Color))
                {
                    graphics.FillRectangle(fill, box);
                }
                graphics.FillRectangle(Brushes.SteelBlue, box.Left, box.Top, 5, box.Height);
                graphics.DrawRectangle(Pens.DimGray, box);
                TextRenderer.DrawText(graphics, appointment.Title, Font,
                    new Rectangle(box.Left + 8, box.Top + 2, box.Width - 10, box.Height - 4), Color.Black,
                    TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
        }

        // An appointment is at least one row tall.
        private static DateTime End(Appointment appointment)
        {
            DateTime shortest = appointment.StartDate.AddMinutes(30);
            return appointment.EndDate > shortest ? appointment.EndDate : shortest;
        }

        private void StartEditing(string firstText)
        {
            int top = TimeTop(SelectionStart);
            m_Editor = new TextBox();
            m_Editor.Multiline = true;
            m_Editor.Bounds = new Rectangle(Grid.Left + 2, top + 1, Grid.Width - 4, Math.Max(SlotHeight, TimeTop(SelectionEnd) - top - 2));
            m_Editor.Text = firstText;
            m_Editor.KeyDown += Editor_KeyDown;
            Controls.Add(m_Editor);
            m_Editor.Focus();
            m_Editor.Select(m_Editor.Text.Length, 0);
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && !e.Shift)
            {
                e.SuppressKeyPress = true;
                string title = m_Editor.Text.Trim();
                StopEditing();
                if (title.Length > 0)
                {
                    NewAppointment?.Invoke(this, new EvmeNia.CompoundControls.NewAppointmentEventArgs(title, SelectionStart, SelectionEnd));
                }
                Invalidate();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.SuppressKeyPress = true;
                StopEditing();
            }
        }

        private void StopEditing()
        {
            TextBox editor = m_Editor;
            m_Editor = null;
            Controls.Remove(editor);
            editor.Dispose();
            Focus();
        }

        // The scroll bar counts in half-hour rows: its value is the first row shown.
        private int SlotTop(int slot)
        {
            return HeaderHeight + (slot - m_ScrollBar.Value) * SlotHeight;
        }

        private int TimeTop(DateTime time)
        {
            return SlotTop(0) + (int)((time - m_StartDate).TotalMinutes * SlotHeight / 30);
        }

        private DateTime SlotTime(int y)
        {
            int slot = (y - HeaderHeight) / SlotHeight + m_ScrollBar.Value;
            return m_StartDate.AddMinutes(Math.Max(0, Math.Min(SlotsPerDay - 1, slot)) * 30);
        }

        private int LastFirstSlot
        {
            get { return Math.Max(0, SlotsPerDay - m_ScrollBar.LargeChange); }
        }

        private void UpdateScrollBar()
        {
            if (m_ScrollBar == null)
            {
                return;
            }
            m_ScrollBar.Minimum = 0;
            m_ScrollBar.Maximum = SlotsPerDay - 1;
            m_ScrollBar.SmallChange = 1;
            m_ScrollBar.LargeChange = Math.Max(1, Math.Min(SlotsPerDay, (ClientSize.Height - HeaderHeight) / SlotHeight));
            m_ScrollBar.Value = Math.Min(m_ScrollBar.Value, LastFirstSlot);
        }
    }
}
