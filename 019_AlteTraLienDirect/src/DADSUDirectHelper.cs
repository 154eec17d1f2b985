/*
 * Posts DADS-U data to the declaration client as EdiDads declarations, opening one AppelDirect per
 * call. EnvoiFluxDirect sends the data exactly as given. EnvoiFluxDirect_V4 first wraps it with
 * AEDMultipleHelper.Formate and reports the transfer flag. Both return the client's answer or an
 * exception's message as text.
 */
namespace AlteTra.LienDirect
{
    public static class DADSUDirectHelper
    {
        /// <summary>
        /// The dadsu text is posted without any envelope, and no transfer flag is reported, so
        /// success must be read from the returned text.
        /// </summary>
        public static string EnvoiFluxDirect(string dadsu, string encodingName, string message, string siretDeclarant, string raisonSocialeDeclarant, System.DateTime debutPeriode, System.DateTime finPeriode, InfosProduitDirectDeclaration infosProduit, bool test)
        {
            string ret;
            try
            {
                using (var appelDirect = new AppelDirect(infosProduit, debutPeriode, finPeriode, DeclarationTypeEnum.EdiDads, test: test, libelleDeclaration: string.Format("DADS-U nature : {0}", message), siretDeclarant: siretDeclarant, raisonSocialeDeclarant: raisonSocialeDeclarant))
                {
                    ret = appelDirect.PostDeclaration(infosProduit.Marque, dadsu);
                }

            }
            catch (System.Exception exc)
            {
                ret = exc.Message;
            }

            return ret;
        }

        /// <summary>
        /// Sends a DADS-U flux in the EDIDADSUSAGE envelope (Recipient "ALL") as an EdiDads
        /// declaration; no batch information is given.
        /// </summary>
        public static string EnvoiFluxDirect_V4(string dadsu, string encodingName, string message, string version, string mode, string type, string siretDeclarant, string raisonSocialeDeclarant, System.DateTime debutPeriode, System.DateTime finPeriode, string currentVersionDS, string nomApplication, InfosProduitDirectDeclaration infosProduit, bool test, ref bool transfertOK)
        {
            try
            {
                // If this constructor or Formate throws, transfertOK keeps the value the caller
                // passed in, because PostDeclaration is never reached to reset it.
                using (var appelDirect = new AppelDirect(infosProduit, debutPeriode, finPeriode, DeclarationTypeEnum.EdiDads, test, string.Format("DADS-U nature : {0}", message), siretDeclarant, raisonSocialeDeclarant))
                {
                    // The six nulls fill the parameters between TypeN4DSEnum.DADSU and
                    // currentVersionDS.
                    var xml = AEDMultipleHelper.Formate(dadsu, siretDeclarant, raisonSocialeDeclarant, debutPeriode, finPeriode, version, message, mode, type, AEDMultipleHelper.TypeN4DSEnum.DADSU, null, null, null, null, null, null, currentVersionDS, nomApplication);
                    return appelDirect.PostDeclaration(infosProduit.Marque, xml, out transfertOK);
                }
            }
            catch (System.Exception exc)
            {
                return exc.Message;
            }
        }
    }
}
