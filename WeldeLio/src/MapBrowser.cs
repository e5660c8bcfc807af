/*
 * Opens a map page for an address in an embedded browser. The constructor builds the page address
 * once from the "MapUrl" setting and the escaped place text. The Load handler then navigates
 * there, or shows a short notice when the setting is empty.
 */
using System;
using System.Windows.Forms;

namespace WeldeLio
{
    /// <summary>
    /// Shows an address on a map page.
    /// </summary>
    public class MapBrowser : Possible.UI.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private Possible.UI.Forms.WebBrowser wbMap;

        /// <summary>
        /// The page the form opens: the setting "MapUrl" with the address appended as the query;
        /// empty when the setting is empty, and then no page is opened.
        /// </summary>
        public readonly string MapUrl;

        /// <summary>
        /// Street and zip code are joined and trimmed, so a missing zip code leaves no trailing
        /// space.
        /// </summary>
        public MapBrowser(Data.Address address)
            : this(address.City, String.Format("{0} {1}", address.Street, address.ZipCode).Trim())
        {
        }

        public MapBrowser(string city, string street)
        {
            InitializeComponent();
            // Trimming spaces and commas drops an empty part: street "" and city "Gdansk" give ",
            // Gdansk", which trims to "Gdansk".
            string place = String.Format("{0}, {1}", street, city).Trim(' ', ',');
            string url = Data.Settings.Get("MapUrl");
            // Escaping makes the place valid in a query, so "Main 1, Town" becomes
            // "Main%201%2C%20Town".
            MapUrl = url.Length > 0 ? url + Uri.EscapeDataString(place) : "";
            Text = "Mapa: " + place;
        }

        private void MapBrowser_Load(object sender, EventArgs e)
        {
            if (MapUrl.Length > 0)
                wbMap.Navigate(MapUrl);
            else
                wbMap.DocumentText = "Nie ustawiono strony map (MapUrl) - mapa nie jest otwierana.";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.wbMap = new Possible.UI.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // wbMap
            // 
            this.wbMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbMap.Location = new System.Drawing.Point(0, 0);
            this.wbMap.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbMap.Name = "wbMap";
            this.wbMap.Size = new System.Drawing.Size(800, 600);
            this.wbMap.TabIndex = 0;
            // 
            // MapBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.wbMap);
            this.Name = "MapBrowser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mapa";
            this.Load += new System.EventHandler(this.MapBrowser_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
