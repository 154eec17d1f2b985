namespace AlteTra.LienDirect
{
    public static class DADSUDirectHelper
    {
        /// <summary>
        /// Sends a DADS-U flux as an EdiDads declaration; any failure, including a missing filing
        /// client, comes back as the exception message instead of being thrown.
        /// </summary>
        public static string EnvoiFluxDirect(string dadsu, string encodingName, string message, string siretDeclarant, string raisonSocialeDeclarant, System.DateTime debutPeriode, System.DateTime finPeriode, InfosProduitDirectDeclaration infosProduit, bool test)
        {
            string ret;
            try
            {
                // encodingName is not used here; the flux string is passed as is.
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
    }
}
