using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace WeldeLioPDA.Properties
{
    // Klasa została automatycznie wygenerowana przez program StronglyTypedResourceBuilder
    // klasa została wygenerowana za pomocą narzędzia, takiego jak ResGen lub Visual Studio.
    // Aby dodać lub usunąć składową, edytuj plik ResX, a następnie ponownie uruchom narzędzie ResGen
    // z opcją /str lub ponownie uruchom Visual Studio.
    /// <summary>
    ///   Klasa zasobów typu ciąg wyszukiwania do wyszukiwania zlokalizowanych ciągów itd.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {

        /// <summary>
        /// Created lazily on first use of ResourceManager and then reused for every lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Null by default, which makes lookups follow the current thread's UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        /// <summary>
        ///   Zwraca buforowane wystąpienie elementu ResourceManager używanego przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Not locked, so two threads could each create a manager; both would give the same
                // lookups.
                if ((object.ReferenceEquals(resourceMan, null)))
                {
                    // The name must match the embedded .resources name, or every GetObject returns
                    // null.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("WeldeLioPDA.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Przesłania bieżącą właściwość CurrentUICulture bieżącego wątku dla wszystkich
        ///   przypadków Resource Lookup, które używają tej klasy wyszukiwania zasobów.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }


        /// <summary>
        /// Returns null when no logo_small entry exists, as the cast of null succeeds.
        /// </summary>
        internal static global::System.Drawing.Bitmap logo_small
        {
            get
            {
                object obj = ResourceManager.GetObject("logo_small", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
