/*
 * Splits a DADSU text stream into parts by message and joins them into one string, with each part
 * wrapped in a start and end tag chosen from its key. Loading skips validation.
 */
using System.Text;
using System.IO;
using AlteTra.CalculsDADSU.SourceTxt;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Cahier;

namespace AlteTra.CalculsDADSU.WelviRix
{
    public static class WelviRixDADSUHelper
    {
        /// <summary>
        /// Converts the key to a message and maps it to a tag; TDS and HonorairesSeuls share the
        /// TDS tag. Other messages get an empty string, and since AppendLine is used, that still
        /// leaves an empty line around the part.
        /// </summary>
        private static string _addTag(string message, bool debut)
        {
            if (SxxBase.MessageStringToEnum(message) == MessageDADSU_Cahier.TDS || SxxBase.MessageStringToEnum(message) == MessageDADSU_Cahier.HonorairesSeuls)
            {
                return debut ? "<DADSU_TDS>" : "</DADSU_TDS>";
            }
            else if (SxxBase.MessageStringToEnum(message) == MessageDADSU_Cahier.IRC)
            {
                return debut ? "<DADSU_IRC>" : "</DADSU_IRC>";
            }
            else if (SxxBase.MessageStringToEnum(message) == MessageDADSU_Cahier.IP)
            {
                return debut ? "<DADSU_IP>" : "</DADSU_IP>";
            }
            else if (SxxBase.MessageStringToEnum(message) == MessageDADSU_Cahier.CaissesCongesIntemperiesBTP)
            {
                return debut ? "<DADSU_BTP>" : "</DADSU_BTP>";
            }
            else if (SxxBase.MessageStringToEnum(message) == MessageDADSU_Cahier.MSA)
            {
                return debut ? "<DADSU_MSA>" : "</DADSU_MSA>";
            }

            return "";
        }

        public static string Eclater(StreamReader stream)
        {
            var dadsu = new DADSUTxtManager();
            dadsu.Charger(stream, true);
            var retVal = new StringBuilder();
            var tampon = dadsu.Eclater();
            // Parts come out in the Hashtable's key enumeration order, which does not follow
            // insertion order.
            foreach (string cle in tampon.Keys)
            {
                retVal.AppendLine(_addTag(cle, true));
                // Each value is cast to string and written between its start and end tags.
                retVal.AppendLine((string)tampon[cle]);
                retVal.AppendLine(_addTag(cle, false));
            }

            return retVal.ToString();
        }
    }
}
