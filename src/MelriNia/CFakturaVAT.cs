/*
 * T returns the named string from the resources embedded as ObdaNor.MelriNia.CFakturaVAT, or null
 * when the name is missing.
 */
using System;
using System.Text;

using System.Data;
using System.Windows.Forms;

using System.Resources;

namespace ObdaNor.MelriNia
{
    class CFakturaVAT
    {
        static ResourceManager LocRM = new ResourceManager("ObdaNor.MelriNia.CFakturaVAT", typeof(CFakturaVAT).Assembly);
        public static String T(String nazwa)
        {
            return LocRM.GetString(nazwa);
        }
    }
}
