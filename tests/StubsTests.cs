// Tests of the working replacements in stubs/ whose rules the program's own tests don't reach, through
// the calls the program makes.
extern alias DayViewLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DayViewLib::Calendar;
using LumenWorks.Framework.IO.Csv;
using SMcMaster;
using Xunit;

namespace WeldeLio.Tests
{
    public class StubsTests
    {
        private static string TempFile(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "stubs-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        private static List<string[]> ReadAsCsvImport(string path)
        {
            // As CsvImport.cs reads the file: windows-1250, no header line.
            List<string[]> rows = new List<string[]>();
            StreamReader reader = new StreamReader(path, Encoding.GetEncoding("windows-1250"));
            using (CsvReader csv = new CsvReader(reader, false))
            {
                csv.MissingFieldAction = MissingFieldAction.ReplaceByNull;
                int fieldCount = csv.FieldCount;
                csv.GetFieldHeaders();
                while (csv.ReadNextRecord())
                {
                    string[] row = new string[fieldCount];
                    for (int i = 0; i < fieldCount; ++i)
                        row[i] = csv[i];
                    rows.Add(row);
                }
            }
            return rows;
        }

        [Fact]
        public void CsvOfTwoCustomersIsReadAsTheImportReadsIt()
        {
            string path = TempFile("klienci.csv");
            File.WriteAllText(path, "Jan,Kowalski,Łódź,\"ul. Źródlana 5, m. 2\",601100200\r\n\r\n Anna , Żak,Gdańsk\r\n", Encoding.GetEncoding("windows-1250"));

            List<string[]> rows = ReadAsCsvImport(path);

            Assert.Equal(2, rows.Count);
            Assert.Equal(new[] { "Jan", "Kowalski", "Łódź", "ul. Źródlana 5, m. 2", "601100200" }, rows[0]);
            Assert.Equal(new[] { "Anna", "Żak", "Gdańsk", null, null }, rows[1]);
        }

        [Fact]
        public void TabOrderFollowsRowsThenColumnsInsideEveryContainer()
        {
            Panel form = new Panel();
            TextBox right = new TextBox { Location = new Point(200, 10) }, left = new TextBox { Location = new Point(10, 10) };
            TextBox below = new TextBox { Location = new Point(10, 40) };
            Panel group = new Panel { Location = new Point(10, 80) };
            TextBox inRight = new TextBox { Location = new Point(100, 5) }, inLeft = new TextBox { Location = new Point(5, 5) };
            group.Controls.AddRange(new Control[] { inRight, inLeft });
            form.Controls.AddRange(new Control[] { group, below, right, left });

            new SMcMaster.TabOrderManager(form).SetTabOrder(SMcMaster.TabOrderManager.TabScheme.AcrossFirst);

            Assert.Equal(new[] { 0, 1, 2, 3 }, new[] { left.TabIndex, right.TabIndex, below.TabIndex, group.TabIndex });
            Assert.Equal(new[] { 0, 1 }, new[] { inLeft.TabIndex, inRight.TabIndex });
        }

        private class PressableDayView : DayView
        {
            public void Drag(int x, int y, int toY)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
                OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x, toY, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, toY, 0));
            }
        }

        [Fact]
        public void DayViewResolvesDrawsAndResizesTheWeeksAppointments()
        {
            // Set up as Events.InitializeComponent and InitializeCalendar set up the calendar panel.
            PressableDayView view = new PressableDayView { Size = new Size(700, 500) };
            view.ActiveTool = new DrawTool { DayView = view };
            view.DaysToShow = 7;
            view.StartWithHour = DayView.Hours.FourAM;
            view.StartDate = new DateTime(2026, 12, 7, 15, 30, 0);
            Appointment meeting = new Appointment { StartDate = new DateTime(2026, 12, 8, 9, 0, 0), EndDate = new DateTime(2026, 12, 8, 10, 30, 0), Title = "Spotkanie", Color = Color.LightGreen };
            Appointment nextWeek = new Appointment { StartDate = new DateTime(2026, 12, 15, 9, 0, 0), EndDate = new DateTime(2026, 12, 15, 10, 0, 0), Title = "Za tydzień" };
            List<Appointment> all = new List<Appointment> { meeting, nextWeek };
            List<DateTime> asked = new List<DateTime>();
            view.ResolveAppointments += delegate (object sender, ResolveAppointmentsEventArgs args)
            {
                asked.Add(args.StartDate);
                asked.Add(args.EndDate);
                args.Appointments = all.FindAll(a => a.StartDate >= args.StartDate && a.StartDate <= args.EndDate);
            };
            int resized = 0;
            view.ResizedAppointment += delegate (object sender, EventArgs e) { resized++; };

            Bitmap bmp = new Bitmap(700, 500);
            view.DrawToBitmap(bmp, new Rectangle(0, 0, 700, 500));

            Assert.Equal(new[] { new DateTime(2026, 12, 7), new DateTime(2026, 12, 14) }, asked.GetRange(0, 2));
            Rectangle hit = Rectangle.Empty;
            for (int x = 0; x < 700; x++)
                for (int y = 0; y < 500; y++)
                {
                    Appointment a = view.GetAppointmentAt(x, y);
                    Assert.True(a == null || a == meeting);
                    if (a != null)
                        hit = hit.IsEmpty ? new Rectangle(x, y, 1, 1) : Rectangle.Union(hit, new Rectangle(x, y, 1, 1));
                }
            Assert.False(hit.IsEmpty);
            Assert.Equal(Color.LightGreen.ToArgb(), bmp.GetPixel(hit.Right - 4, hit.Bottom - 4).ToArgb());

            // Dragging the bottom edge down by two half-hour rows ends the meeting an hour later.
            view.Drag(hit.X + hit.Width / 2, hit.Bottom - 1, hit.Bottom - 1 + 2 * (hit.Height / 3));

            Assert.Same(meeting, view.SelectedAppointment);
            Assert.Equal(new DateTime(2026, 12, 8, 11, 30, 0), meeting.EndDate);
            Assert.Equal(new DateTime(2026, 12, 8, 9, 0, 0), meeting.StartDate);
            Assert.Equal(1, resized);
        }
    }
}
