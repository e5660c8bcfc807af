/*
 * Builds the dashboard panel. A news feed goes at the top right, meetings and expired events go in
 * the left vertical split, and a links-and-shortcuts manager goes at the bottom right. Only the
 * two event controls are kept in fields, so UpdateEvents can refresh them later. The other two
 * controls are owned solely by their split panels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Possible.UI.Forms;
using WeldeLio.AppModules.Calendar.Meetings;
using WeldeLio.AppModules.Pulpit;
using WeldeLio.AppModules.Pulpit.LinksShortcuts;
using WeldeLio.AppModules.Pulpit.MainWindowsEvents;

namespace WeldeLio
{
	public partial class MainWindowsPanel : PossibleUserControl
	{
		private Meetings mt;
		private ExpiredEvents exp;

		public void UpdateEvents()
		{
			try
			{
				// Both controls are assigned in the constructor. Neither is refreshed unless both
				// exist.
				if(mt!=null && exp!=null)
				{

					mt.UpdateEvents();
					exp.UpdateEvents();
				}
			}
			catch (Exception ex)
			{
				// Errors from either refresh are logged and swallowed, so a failing control never
				// stops the caller.
				Logging.Error("[MainWindowsPanel] Events error: ", ex);			
			}
			
		}
		
		public MainWindowsPanel(WeldeLioMain mainHandle)
		{
			InitializeComponent();
			
			News NewsAggregatorControl = new News();
			{
				NewsAggregatorControl.Dock = DockStyle.Fill;
				NewsAggregatorControl.Location = new Point(0, remainderPanel.Height);
				NewsAggregatorControl.Reloadable = true;
				NewsAggregatorControl.Show();
				rightSplit.Panel1.Controls.Add(NewsAggregatorControl);
			}
			// EVENTS
			mt = new Meetings();
			{
				// Gives the meetings control a reference to the main window passed in by the
				// caller. The expired-events control gets the same reference below.
				mt.MainParent = mainHandle;
				mt.Dock = DockStyle.Fill;
				mt.Location = new Point(0, remainderPanel.Height);
				mt.Reloadable = true;
				mt.Show();
				splitEvents.Panel1.Controls.Add(mt);

			}

            exp = new ExpiredEvents();
            {
                exp.MainParent = mainHandle;
                exp.Dock = DockStyle.Fill;
                exp.Reloadable = true;
                exp.Show();
                splitEvents.Panel2.Controls.Add(exp);
 
            }


			// Links and shortcuts
			LinksAndShortcutsManager lasm = new LinksAndShortcutsManager();
			{
				lasm.Dock = DockStyle.Fill;
				lasm.Reloadable = true;
				lasm.Show();
				rightSplit.Panel2.Controls.Add(lasm);
			}
		}
	}
}
