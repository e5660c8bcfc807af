/*
 * Holds a list of Changes entries. When Invalidate is called, it gathers an old/new value pair for
 * every entry whose control has changed and passes the whole list to ValueChanged subscribers in
 * one call.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace WeldeLio.ChangesMonitor
{
    public class ChangesMonitorManager
    {
        private List<Changes> _changes = new List<Changes>();

        public delegate void OnStatusChangedHandler(object sender, List<ChangesResult> e);

        private OnStatusChangedHandler StatusChanged;

        /// <summary>
        /// Subscribing and unsubscribing both take lock(this), so handlers added or removed from
        /// different threads do not overwrite each other.
        /// </summary>
        public event OnStatusChangedHandler ValueChanged
        {
            add { lock (this) { StatusChanged += value; } }
            remove { lock (this) { StatusChanged -= value; } }
        }

        public ChangesMonitorManager()
        {
        }

        public List<Changes> ChangesColection
        {
            get { return _changes; }
            set { _changes = value; }
        }

        /// <summary>
        /// Returns true when at least one entry changed, even if nobody is subscribed. Baselines
        /// are not reset, so calling it again reports the same changes.
        /// </summary>
        public bool Invalidate()
        {
            List<ChangesResult> t = new List<ChangesResult>();

            foreach (Changes chd in _changes)
            {
                if (chd.Control != null)
                {
                    if (chd.StatusChanged)
                    {
                        ChangesResult cr = new ChangesResult();
                        cr.SetNewValue(AppUtils.ReadControlProperty(chd.Control, chd.PropertyName));
                        cr.SetOldValue(chd.InitialValue);
                        t.Add(cr);
                    }
                }
            }

            if (t.Count > 0)
            {
                // Raised only when at least one handler has subscribed.
                OnStatusChangedHandler handler = StatusChanged;
                if (handler != null) handler(this, t);
                return true;
            }
            return false;
        }
    }
}
