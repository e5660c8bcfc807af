/*
 * Records a baseline value for one named property of a control and later reports whether the
 * property's current value differs from it. Values are read through AppUtils.ReadControlProperty
 * by reflection. The baseline is fixed once set, so StatusChanged keeps reporting a change until a
 * new Changes is made.
 */
using System.Windows.Forms;

namespace WeldeLio.ChangesMonitor
{
    public class Changes
    {
        private Control _control;
        private string _propertyName;
        private object _initialValue;
        
        /// <summary>
        /// Watches the Text property. This constructor and the next one take the current value as
        /// the baseline at construction time.
        /// </summary>
        public Changes(Control controlToMonit)
        {
            _control = controlToMonit;
            _propertyName = "Text";
            SetInitValueFromControl();
        }

        public Changes(Control controlToMonit, string propertyName)
        {
            _control = controlToMonit;
            _propertyName = propertyName;
            SetInitValueFromControl();
        }

        /// <summary>
        /// Uses the given baseline instead of reading the control, so a change can be reported
        /// before the user edits anything.
        /// </summary>
        public Changes(Control controlToMonit, string propertyName, object initialValueToMonit)
        {
            _control = controlToMonit;
            _propertyName = propertyName;
            _initialValue = initialValueToMonit;
        }

        public Control Control
        {
            get { return _control; }
        }

        public string PropertyName
        {
            get { return _propertyName; }
        }

        public object InitialValue
        {
            get { return _initialValue; }
        }

        public bool StatusChanged
        {
            get 
            {
                // A null current value, including one caused by a missing property or a null
                // control, never counts as a change.
                object currentValue = AppUtils.ReadControlProperty(_control, _propertyName);
                
                if (currentValue != null)
                {
                    // Values are compared by their ToString text, so 5 and "5" count as equal. A
                    // null baseline with a non-null current value counts as changed.
                    if (_initialValue == null || _initialValue.ToString() != currentValue.ToString())
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        private void SetInitValueFromControl()
        {
            if (_control != null)
            {
                _initialValue = AppUtils.ReadControlProperty(_control, _propertyName);
            }
        }
    }
}
