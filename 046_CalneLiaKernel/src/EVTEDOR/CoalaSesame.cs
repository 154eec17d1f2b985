/*
 * Provides a fixed network name for the Sesame server through a static property that stores the
 * value on first read. A private routine can also derive a name from the machine's network setup.
 * It asks WMI for every adapter configuration and takes the first enabled adapter whose first
 * address starts with one of two private prefixes. It then builds a name from that address and its
 * subnet mask. Errors are reported through ErrorHelper, and no match or any failure gives an empty
 * string.
 */
using CalneLia.Kernel.Core.Common;
using System;
using System.Management;

namespace EVTEDOR
{
    public class CoalaSesame
    {
        private static string adresseSesame;

        public static string AdresseSesame
        {
            get
            {
                // The name is assigned once on the first read and reused for the rest of the
                // process; no network lookup happens here.
                if (adresseSesame == null)
                {
                    adresseSesame = "svsesame.site";
                }

                return adresseSesame;
            }
        }

        private static string ResolveSesameServer()
        {
            try
            {
                //get server's IP adress and subnet information
                string ipStart = null;
                string subnet = null;
                ManagementClass objectManagementClass = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection ipAdress = objectManagementClass.GetInstances();
                foreach (ManagementObject ip in ipAdress)
                {
                    if ((bool)ip["IpEnabled"] == true)
                    {
                        // Only the first address of each adapter is tested, and the first mask is
                        // taken from the same adapter.
                        string ipAddress = ((string[])ip["IPAddress"])[0];
                        if (ipAddress.StartsWith("192.168") || ipAddress.StartsWith("172.20"))
                        {
                            ipStart = ipAddress;
                            subnet = ((string[])ip["IPSubnet"])[0];
                            var mac = (string)ip["MACAddress"];
                            // For any user other than "devuser" (compared in lower case), the
                            // first matching adapter ends the search; for that user the loop goes
                            // on, so the last matching adapter wins.
                            if (Environment.UserName.ToLower() != "devuser")
                                break;
                        }
                    }
                }

                if (ipStart == null)
                {
                    // Aucun sesame détecté
                    return "";
                }

                var ipadress = ipStart.Split('.');

                var subnetnumber = subnet.Split('.');
                if (subnetnumber.Length > 3)
                {
                    if (subnetnumber[2] == "255")
                    {
                        return string.Format("{0}-{1}-{2}-SESAME", ipadress[0], ipadress[1], ipadress[2]);
                    }
                    else
                    {
                        return string.Format("{0}-{1}-SESAME", ipadress[0], ipadress[1]);
                    }
                }

                return "";
            }
            catch (Exception e)
            {
                // The exception message is passed on to the error helper, and callers get an empty
                // string, as when nothing is found.
                ErrorHelper.SignalerErreurGrave("Impossible de résoudre l'adresse du serveur Sesame " + e.Message);
                return "";
            }
        }

    }
}
