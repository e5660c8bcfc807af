// A small replacement for the HTML editor control Design.Editor, which can't be had: only the members
// the mailing body and the mail footer use (WeldeLio Mailing.cs, Settings.cs). The HTML is edited as source
// text; the tool bar wraps the selected text in bold, italic, underline, paragraph or link tags, and
// inserts an image from a file as <img src="file:///..."> (the mailing embeds such images).
using System;
using System.Windows.Forms;

namespace Design
{
    public class Editor : UserControl
    {
        private readonly TextBox source = new TextBox();

        public Editor()
        {
            ToolStrip bar = new ToolStrip();
            bar.GripStyle = ToolStripGripStyle.Hidden;
            bar.Items.Add(Button("B", "Pogrubienie", "<b>", "</b>"));
            bar.Items.Add(Button("I", "Kursywa", "<i>", "</i>"));
            bar.Items.Add(Button("U", "Podkreślenie", "<u>", "</u>"));
            bar.Items.Add(Button("¶", "Akapit", "<p>", "</p>"));
            bar.Items.Add(Button("↵", "Nowy wiersz", "<br>", ""));
            bar.Items.Add(new ToolStripButton("Link", null, delegate { Wrap("<a href=\"" + Link() + "\">", "</a>"); }) { ToolTipText = "Odnośnik" });
            bar.Items.Add(new ToolStripButton("Obraz", null, delegate { InsertImage(); }) { ToolTipText = "Wstaw obraz z pliku" });
            source.Multiline = true;
            source.AcceptsReturn = true;
            source.AcceptsTab = true;
            source.ScrollBars = ScrollBars.Both;
            source.WordWrap = true;
            source.Dock = DockStyle.Fill;
            Controls.Add(source);
            bar.Dock = DockStyle.Top;
            Controls.Add(bar);
        }

        /// <summary>The edited HTML.</summary>
        public string BodyHtml
        {
            get { return source.Text; }
            set { source.Text = value ?? ""; }
        }

        /// <summary>Replaces the content with plain text (HTML-encoded, line breaks as &lt;br&gt;).</summary>
        public string BodyText
        {
            set { source.Text = (value ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\r\n", "<br>").Replace("\n", "<br>"); }
        }

        private ToolStripButton Button(string text, string tip, string open, string close)
        {
            return new ToolStripButton(text, null, delegate { Wrap(open, close); }) { ToolTipText = tip };
        }

        private void Wrap(string open, string close)
        {
            int start = source.SelectionStart;
            string selected = source.SelectedText;
            source.SelectedText = open + selected + close;
            source.Select(start + open.Length, selected.Length);
            source.Focus();
        }

        private string Link()
        {
            string text = source.SelectedText.Trim();
            return text.StartsWith("http://") || text.StartsWith("https://") ? text : "http://";
        }

        private void InsertImage()
        {
            using (OpenFileDialog d = new OpenFileDialog())
            {
                d.Filter = "Obrazy|*.gif;*.jpg;*.jpeg;*.png;*.bmp|Wszystkie pliki|*.*";
                if (d.ShowDialog(this) == DialogResult.OK)
                    Wrap("<img src=\"file:///" + d.FileName.Replace('\\', '/') + "\">", "");
            }
        }
    }
}
