/*
 * Opens the picker's popup calendar and finds on screen the cell of the target day. It clicks that
 * cell with a mouse down and up, then checks that DateSelected reports that day as e.Start. The
 * calendar is a private field, read by reflection after ShowDialog.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CalreVo.Controls;
using Xunit;

namespace Tests.Controls
{
    public class VSPickerCalendarTests
    {
        [Fact]
        public void Clicking_a_day_of_the_popup_calendar_selects_that_date()
        {
            ControlTestHelper.FrenchCulture();
            using (var picker = new VSPickerCalendar { CurrentDate = new DateTime(2026, 3, 10), MinDate = new DateTime(2000, 1, 1), MaxDate = new DateTime(2100, 1, 1) })
            {
                DateTime? picked = null;
                picker.DateSelected += (s, e) => picked = e.Start;
                picker.ShowDialog();

                var calendar = (Calrevo.Controls.MonthCalendar)typeof(VSPickerCalendar).GetField("_oCalendar", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(picker);
                Point day = Point.Empty;
                // Scans the calendar on a two-pixel grid, asking HitTest which area each point
                // falls in, and stops at the first point inside the target date's cell.
                for (int y = 0; y < calendar.Height && day.IsEmpty; y += 2)
                    for (int x = 0; x < calendar.Width && day.IsEmpty; x += 2)
                    {
                        var hit = calendar.HitTest(x, y);
                        if (hit.HitArea == System.Windows.Forms.MonthCalendar.HitArea.Date && hit.Time == new DateTime(2026, 3, 18))
                            day = new Point(x, y);
                    }
                // An empty point means no date cell matched, so the click below would land
                // nowhere.
                Assert.False(day.IsEmpty);
                var click = new MouseEventArgs(MouseButtons.Left, 1, day.X, day.Y, 0);
                // Both OnMouseDown and OnMouseUp are raised, as a real click sends both.
                ControlTestHelper.Raise(calendar, "OnMouseDown", click);
                ControlTestHelper.Raise(calendar, "OnMouseUp", click);
                Assert.Equal(new DateTime(2026, 3, 18), picked);
            }
        }
    }
}
