/*
 * Declares a serializable class exposed to COM through an automatically generated dual interface,
 * holding one boolean field.
 */
using System;
using System.Runtime.InteropServices;

namespace AlteTra.MutualisationProtocol
{
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class DS_V2
    {
        public Boolean Bidon;
        public DS_V2()
        {
        }
    }
}
