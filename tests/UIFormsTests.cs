using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Possible.UI.Forms;
using Xunit;

namespace WeldeLio.Tests
{
    // The controls of Possible.UI.Forms, each on a shown form as the program's screens use them.
    public class UIFormsTests
    {
        public UIFormsTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
        }

        static System.Windows.Forms.Form Shown(params Control[] controls)
        {
            var f = new System.Windows.Forms.Form();
            f.Controls.AddRange(controls);
            f.Show();
            Application.DoEvents();
            return f;
        }

        [Fact]
        public void MoneyTextBoxReadsAndFormatsPolishAmount()
        {
            var mb = new MoneyTextBox();
            var next = new System.Windows.Forms.TextBox { Top = 40 };
            using (Shown(mb, next))
            {
                mb.Focus();
                mb.Text = "1 234.5";
                Assert.Equal(1234.5f, mb.Value);
                next.Focus();
                Application.DoEvents();
                Assert.Equal("1\u00a0234,50", mb.Text);
                Assert.Equal(1234.5f, mb.Value);
            }
        }

        [Fact]
        public void MoneyTextBoxGivesMinusOneWhenEmptyOrUnreadable()
        {
            var mb = new MoneyTextBox { Text = "12zł" };
            Assert.Equal(-1f, mb.Value);
            mb.Text = "";
            Assert.Equal(-1f, mb.Value);
        }

        [Fact]
        public void DatePickerStartsEmptyAndGivesBackTypedDate()
        {
            // As NewDrivingPolicy: the designer's 1900-01-01 means empty, Load puts today instead.
            var dp = new DatePicker { Value = new DateTime(1900, 1, 1) };
            Assert.Equal("", dp.Controls[0].Text);
            dp.Load += (s, e) => { if (dp.Value.Year == 1900) dp.Value = DateTime.Today; };
            using (Shown(dp))
            {
                Assert.Equal(DateTime.Today, dp.Value);
                dp.Controls[0].Text = "15.03.2008";
                Assert.Equal(new DateTime(2008, 3, 15), dp.Value);
                dp.Value = new DateTime(2008, 3, 15, 14, 30, 0);
                Assert.Equal("15.03.2008", dp.Controls[0].Text);
                Assert.Equal(14, dp.Value.Hour);
                dp.Controls[0].Text = "";
                Assert.Equal(1900, dp.Value.Year);
            }
        }

        [Fact]
        public void DayMonthYearGivesBackChosenPartsAndMinusOneForBlank()
        {
            var dmy = new DayMonthYear { Day = -1, Month = -1, Year = -1 };
            using (Shown(dmy))
            {
                ((System.Windows.Forms.ComboBox)dmy.Controls[2]).SelectedIndex = 14;
                ((System.Windows.Forms.ComboBox)dmy.Controls[1]).SelectedItem = "marzec";
                Assert.Equal(14, dmy.Day);
                Assert.Equal(3, dmy.Month);
                Assert.Equal(-1, dmy.Year);
                dmy.Year = 1975;
                Assert.Equal("1975", dmy.Controls[0].Text);
                dmy.Day = -1;
                Assert.Equal(-1, dmy.Day);
            }
        }

        [Fact]
        public void MailListRefusesDuplicateAddressThroughIsMailExists()
        {
            var ml = new MailList();
            using (Shown(ml))
            {
                // As WeldeLioMain.SetActiveCustomersMailing: add only addresses not yet listed.
                foreach (string mail in new[] { "jan@example.pl", "JAN@example.pl ", "ewa@example.pl" })
                    if (!ml.IsMailExists(mail))
                        ml.Add(new MailListItem { Text = mail, Mode = MailListItem.ModeType.To });
                List<MailList.RecipientList> mails = ml.Mails;
                Assert.Equal(2, mails.Count);
                Assert.Equal("jan@example.pl", mails[0].Address);
                Assert.Equal(MailListItem.ModeType.To, mails[1].ToId);
            }
        }

        [Fact]
        public void MailListTakesTypedRowAndKeepsAnEmptyOne()
        {
            var ml = new MailList();
            using (Shown(ml))
            {
                // As Emails: a stored list replaces the rows, then the user types one more address.
                ml.Mails = new List<MailList.RecipientList> { new MailList.RecipientList { Address = "a@example.pl", ToId = MailListItem.ModeType.Bcc } };
                var rows = new List<MailListItem>();
                foreach (Control c in ml.Controls) rows.Add((MailListItem)c);
                MailListItem empty = rows.Find(r => r.Text == "");
                empty.Text = "b@example.pl";
                Assert.Equal(3, ml.Controls.Count);
                Assert.Equal(MailListItem.ModeType.Bcc, ml.Mails[0].ToId);
                Assert.Equal("b@example.pl", ml.Mails[1].Address);
                // As Mailing.ClearData.
                ml.Controls.Clear();
                ml.Reset();
                Assert.Empty(ml.Mails);
                Assert.Single(ml.Controls);
            }
        }

        [Fact]
        public void ComboCheckBoxReportsTicksMadeInOpenList()
        {
            var ccb = new ComboCheckBox();
            int reports = 0;
            CheckState reported = CheckState.Indeterminate;
            ccb.OnChange += (s, list) => { reports++; reported = ((ComboCheckBox)s).GetItemCheckState(1); };
            using (Shown(ccb))
            {
                // As CategoriesFilter.LoadCategories: filling the closed list reports nothing.
                ccb.Items.Add("Klienci", true);
                ccb.Items.Add("Firmy", false);
                Application.DoEvents();
                Assert.Equal(0, reports);
                ((System.Windows.Forms.Button)ccb.Controls[0]).PerformClick();
                var list = (System.Windows.Forms.CheckedListBox)typeof(ComboCheckBox).GetField("list", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ccb);
                list.SetItemChecked(1, true);
                Application.DoEvents();
                Assert.Equal(1, reports);
                Assert.Equal(CheckState.Checked, reported);
            }
        }

        [Fact]
        public void CheckItemGivesAmountAndPrintsWithMadeDate()
        {
            // As Checks.SetupRows and CollectData.
            DateTime printed = DateTime.MinValue;
            var panel = new System.Windows.Forms.TableLayoutPanel { RowCount = 1, ColumnCount = 1, Size = new Size(800, 40) };
            panel.Controls.Add(new CheckItem(250.5, true, new DateTime(2008, 5, 31), d => printed = d, new DateTime(2008, 5, 2)), 0, 0);
            using (Shown(panel))
            {
                var item = (CheckItem)panel.Controls[0];
                Assert.Equal(250.5, item.Height);
                Assert.True(item.Paid);
                Assert.Equal(new DateTime(2008, 5, 31), item.To);
                ((System.Windows.Forms.Button)item.Controls[0].Controls[7]).PerformClick();
                Assert.Equal(new DateTime(2008, 5, 2), printed);
            }
        }

        static Color Pixel(Viewer v, int x, int y)
        {
            using (var bmp = new Bitmap(v.Width, v.Height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    foreach (string paint in new[] { "OnPaintBackground", "OnPaint" })
                        typeof(Control).GetMethod(paint, BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(v, new object[] { new PaintEventArgs(g, v.ClientRectangle) });
                return bmp.GetPixel(x, y);
            }
        }

        [Fact]
        public void ViewerStretchesKeepingRatioOrShowsImageAsIs()
        {
            var img = new Bitmap(50, 20);
            using (Graphics g = Graphics.FromImage(img)) g.Clear(Color.Red);
            var v = new Viewer { BackColor = Color.Black, Size = new Size(100, 100), Image = img, ImageSizeMode = Possible.UI.Forms.SizeMode.RatioStretch };
            using (Shown(v))
            {
                // 50x20 fits as 100x40, centred: rows 30..69 are the image.
                Assert.Equal(Color.Red.ToArgb(), Pixel(v, 50, 50).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), Pixel(v, 50, 10).ToArgb());
                v.ImageSizeMode = Possible.UI.Forms.SizeMode.Normal;
                Assert.Equal(Color.Red.ToArgb(), Pixel(v, 10, 10).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), Pixel(v, 60, 10).ToArgb());
            }
        }

        [Fact]
        public void EventTypeListShowsItemsInOrderAdded()
        {
            var list = new EventTypeList { Size = new Size(300, 200) };
            var first = new UserControl { Height = 30 };
            var second = new UserControl { Height = 30 };
            using (Shown(list))
            {
                list.Add(first);
                list.Add(second);
                Assert.Equal(2, list.Get().Count);
                Assert.True(second.Top > first.Top);
            }
        }
    }
}
