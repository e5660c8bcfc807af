/*
 * Carries one old/new value pair produced by ChangesMonitorManager.Invalidate. The setters are
 * internal, so only code in this assembly fills them and subscribers only read them.
 */
namespace WeldeLio.ChangesMonitor
{
    public class ChangesResult
    {
        private object _oldValue;
        private object _newValue;

        public ChangesResult()
        {
        }

        public object OldValue
        {
            get { return _oldValue; }
        }

        public object NewValue
        {
            get { return _newValue; }
        }

        internal void SetOldValue(object value)
        {
            _oldValue = value;
        }

        internal void SetNewValue(object value)
        {
            _newValue = value;
        }
    }
}
