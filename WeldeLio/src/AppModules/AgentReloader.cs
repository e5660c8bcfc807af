/*
 * Restarts the whole Windows Forms application through Application.Restart, launching a fresh
 * instance.
 */
using System.Windows.Forms;

namespace WeldeLio.AppModules
{
    class AgentReloader
    {
        public static void Reload()
        {
            Application.Restart();
        }
    }
}
