/*
 * A settings row for one event type. The name lives in the text box, the colour in the swatch
 * panel's background and the reminder hours in a spin box, while the id is held only in a field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WeldeLio
{
    /// <summary>
    /// Jeden typ zdarzenia na liście typów w ustawieniach: kolor, nazwa i liczba godzin
    /// przypomnienia.
    /// </summary>
    public partial class EventTypeItem : UserControl
    {
        /// <summary>
        /// Kept here alone and never shown on screen.
        /// </summary>
        private int _eventTypeId;

        public EventTypeItem()
        {
            InitializeComponent();
        }

        public int EventTypeId
        {
            get { return _eventTypeId; }
            set { _eventTypeId = value; }
        }

        public string EventTypeName
        {
            get { return tbName.Text; }
            set { tbName.Text = value; }
        }

        public Color EventTypeColor
        {
            get { return pColor.BackColor; }
            set { pColor.BackColor = value; }
        }

        public int EventRemindHours
        {
            get { return (int)nRemindHours.Value; }
            // A value outside 0 to 10000 (the spin box's default minimum and its designer maximum)
            // makes this setter throw.
            set { nRemindHours.Value = value; }
        }

        /// <summary>
        /// Locks the name and the hours together; the colour swatch is left as it is.
        /// </summary>
        public bool EventReadOnly
        {
            get { return tbName.ReadOnly; }
            set
            {
                tbName.ReadOnly = value;
                nRemindHours.Enabled = !value;
            }
        }
    }
}
