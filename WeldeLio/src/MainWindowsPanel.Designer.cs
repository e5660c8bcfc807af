namespace WeldeLio
{
	partial class MainWindowsPanel
	{
		private System.ComponentModel.IContainer components = null;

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
			this.remainderPanel = new System.Windows.Forms.SplitContainer();
			this.splitEvents = new Possible.UI.Forms.SplitContainer();
			this.rightSplit = new System.Windows.Forms.SplitContainer();
			this.remainderPanel.Panel1.SuspendLayout();
			this.remainderPanel.Panel2.SuspendLayout();
			this.remainderPanel.SuspendLayout();
			this.splitEvents.SuspendLayout();
			this.rightSplit.SuspendLayout();
			this.SuspendLayout();
			// 
			// remainderPanel
			// 
			this.remainderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.remainderPanel.Location = new System.Drawing.Point(0, 0);
			this.remainderPanel.Name = "remainderPanel";
			this.remainderPanel.Panel1.Controls.Add(this.splitEvents);
			this.remainderPanel.Panel2.Controls.Add(this.rightSplit);
			this.remainderPanel.Size = new System.Drawing.Size(820, 400);
			this.remainderPanel.SplitterDistance = 370;
			this.remainderPanel.TabIndex = 0;
			// 
			// splitEvents
			// 
			this.splitEvents.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitEvents.Location = new System.Drawing.Point(0, 0);
			this.splitEvents.Name = "splitEvents";
			this.splitEvents.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitEvents.Size = new System.Drawing.Size(370, 400);
			this.splitEvents.SplitterDistance = 266;
			this.splitEvents.TabIndex = 0;
			// 
			// rightSplit
			// 
			this.rightSplit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rightSplit.Location = new System.Drawing.Point(0, 0);
			this.rightSplit.Name = "rightSplit";
			this.rightSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.rightSplit.Panel2.AutoScroll = true;
			this.rightSplit.Size = new System.Drawing.Size(446, 400);
			this.rightSplit.SplitterDistance = 267;
			this.rightSplit.TabIndex = 0;
			// 
			// MainWindowsPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.remainderPanel);
			this.Name = "MainWindowsPanel";
			this.Size = new System.Drawing.Size(820, 400);
			this.remainderPanel.Panel1.ResumeLayout(false);
			this.remainderPanel.Panel2.ResumeLayout(false);
			this.remainderPanel.ResumeLayout(false);
			this.splitEvents.ResumeLayout(false);
			this.rightSplit.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.SplitContainer remainderPanel;
		private System.Windows.Forms.SplitContainer rightSplit;
		private Possible.UI.Forms.SplitContainer splitEvents;
	}
}
