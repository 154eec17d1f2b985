/*
 * Models the declaration block of a DSN message and turns its nature code and declared month into
 * a display label.
 */
using System;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Fiches.DSN
{
    [SerializableAttribute()]
    public class FDSNDeclaration : FDSNAncetre
    {
        #region Valeurs
        public string Nature { get { return GetValeur("S20.G00.05.001"); } }
        public string MoisDeclare { get { return GetValeur("S20.G00.05.005"); } }
        public string NumeroOrdreAffichage { get { return GetValeur("S20.G00.05.004"); } }
        #endregion

        #region Surcharge
        public override string Label
        {
            get
            {
                // Codes "11" and "14" are labelled directly in the else branch; every other code
                // goes through the nature enum conversion.
                if (Nature != "11" && Nature != "14")
                {
                    var nature = Cahier.SxxBase.NatureDSNStringToEnum(Nature);
                    if (nature == NatureDSN_Cahier.DSNMensuelle)
                    {
                        string label = "DSN Mensuelle";
                        // The month suffix is appended only when the declared month parses; the
                        // format writes the current culture's full month name followed by the
                        // four-digit year.
                        DateTime? dt = Cahier.DADSUDateHelper.StringToNullableDateTime(MoisDeclare);
                        if (dt.HasValue)
                            label += string.Format(" de {0:MMMM yyyy}", dt.Value);
                        return label;
                    }
                    else if (nature == NatureDSN_Cahier.FinContrat)
                        return string.Format("Signalement Fin du contrat de travail");
                    else if (nature == NatureDSN_Cahier.FinContratUnique)
                        return string.Format("Signalement Fin du contrat de travail unique");
                    else if (nature == NatureDSN_Cahier.Chomage)
                        return string.Format("Signalement Chômage sans rupture de contrat de travail");
                    else if (nature == NatureDSN_Cahier.ArretTravail)
                        return string.Format("Signalement Arrêt de travail");
                    else if (nature == NatureDSN_Cahier.RepriseSuiteArretTravail)
                        return string.Format("Signalement Reprise suite à arrêt de travail");
                    else if (nature == NatureDSN_Cahier.SignalAmorcage)
                        return string.Format("Signalement d'amorçage des données variables");
                }
                else
                {
                    string nature = null;
                    // Only "11" and "14" reach this branch, so "11" gives the transitional PASRAU
                    // label and "14" the monthly one, with the same month suffix rule as above.
                    if (Nature == "11")
                        nature = "Déclaration PASRAU transitoire";
                    else
                        nature = "Déclaration PASRAU mensuelle";

                    DateTime? d = Cahier.DADSUDateHelper.StringToNullableDateTime(MoisDeclare);
                    if (d.HasValue)
                        return nature += string.Format(" de {0:MMMM yyyy}", d.Value);
                    else
                        return nature;
                }

                // Reached only for codes other than "11" and "14" whose enum value matches none of
                // the seven branches above.
                return "Déclaration Inconnue";
            }
        }
        #endregion

        /// <summary>
        /// Builds a declaration fiche without linking it to any other fiche.
        /// </summary>
        public FDSNDeclaration(DSNBase dsn, RubriqueGroupe groupe) : base(dsn, groupe) { }
    }
}
