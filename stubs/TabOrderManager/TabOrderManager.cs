// A small replacement for Scott McMaster's TabOrderManager (namespace SMcMaster), which can't be had:
// only the members the data-entry forms call (WeldeLio CustomerData.cs, NewAddress.cs, NewFund.cs ...).
// It sets the TabIndex of a container's controls by their position on screen, container by container.
using System.Collections.Generic;
using System.Windows.Forms;

namespace SMcMaster
{
    public class TabOrderManager
    {
        /// <summary>The order in which the controls are visited.</summary>
        public enum TabScheme
        {
            /// <summary>Row by row: top to bottom, and left to right within a row.</summary>
            AcrossFirst
        }

        private readonly Control container;

        public TabOrderManager(Control container)
        {
            this.container = container;
        }

        /// <summary>Numbers the container's children 0, 1, 2 ... in the scheme's order, then does the
        /// same inside every child that holds controls.</summary>
        public void SetTabOrder(TabScheme scheme)
        {
            List<Control> controls = new List<Control>();
            foreach (Control c in container.Controls)
                controls.Add(c);
            // Controls at the same place keep their present order.
            controls.Sort(delegate(Control a, Control b)
            {
                int byPlace = a.Top != b.Top ? a.Top.CompareTo(b.Top) : a.Left.CompareTo(b.Left);
                return byPlace != 0 ? byPlace : a.TabIndex.CompareTo(b.TabIndex);
            });
            for (int i = 0; i < controls.Count; i++)
            {
                controls[i].TabIndex = i;
                if (controls[i].Controls.Count > 0)
                    new TabOrderManager(controls[i]).SetTabOrder(scheme);
            }
        }
    }
}
