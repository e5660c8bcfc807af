/*
 * The money box is tested on a shown form, since its text is reformatted only once focus leaves
 * it; the date picker is tested unshown, through its first child control, which holds the date as
 * typed.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Possible.UI.Forms;
using Xunit;

namespace WeldeLio.Tests
{
    // The rules of Possible.UI.Forms the program's windows rest on: amounts and dates read in pl-PL.
    public class UIFormsTests
    {
        public UIFormsTests()
        {
            // xUnit builds a new instance for each test, so every test starts in pl-PL, with comma
            // decimals and day.month.year dates.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
        }

        static System.Windows.Forms.Form Shown(params Control[] controls)
        {
            var f = new System.Windows.Forms.Form();
            f.Controls.AddRange(controls);
            f.Show();
            // Pumps pending messages so the controls get their handles and the Focus calls take
            // effect.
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
                // as ContractAdditional reads it: an empty box is -1
                mb.Text = "";
                Assert.Equal(-1f, mb.Value);
            }
        }

        [Fact]
        public void DatePickerReadsTypedDateAndEmptyAs1900()
        {
            // 1900-01-01 stands for no date, as the policy windows test it (Value.Year == 1900)
            var dp = new DatePicker { Value = new DateTime(1900, 1, 1) };
            Assert.Equal("", dp.Controls[0].Text);
            dp.Controls[0].Text = "15.03.2008";
            Assert.Equal(new DateTime(2008, 3, 15), dp.Value);
            // A time of day survives in Value, though the text shows only the date.
            dp.Value = new DateTime(2008, 3, 15, 14, 30, 0);
            Assert.Equal("15.03.2008", dp.Controls[0].Text);
            Assert.Equal(14, dp.Value.Hour);
            dp.Controls[0].Text = "";
            Assert.Equal(1900, dp.Value.Year);
        }
    }
}
