/*
 * Declares item S40.G25.00.028 with one check that ties a single trigger value of the item to
 * fixed codes in its siblings S40.G25.00.025 and S40.G25.00.026. The raw value is parsed to a
 * nullable decimal. The trigger is 999.99 from cahier version V01X06 onward and 99.99 before it.
 * When the trigger is met, both siblings must hold the expected codes or the check fails. Any
 * other value, or one that does not parse, passes.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable()]
    public class S40_G25_00_028 : SxxDonnee
    {
        public S40_G25_00_028(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            this.Controles.Add(new CCH11(this));
        }

        [Serializable()]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
            { }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // DADSUDecimalHelper returns a nullable decimal; the branches below treat a null
                // result as nothing to check.
                Nullable<decimal> tauxAt = DADSUDecimalHelper.StringToNullableDecimal(valeur);
                // The two branches differ only in the trigger value; the sibling requirements are
                // the same. For example, 99.99 in a V01X06 declaration matches neither trigger and
                // passes.
                if (rubrique.Dadsu.Version >= VersionDADSU_Cahier.V01X06)
                {
                    if (tauxAt.HasValue)
                    {
                        // taux AT = 999.99 ==> S40.G25.00.025 doit valoir 99 et S40.G25.00.026 doit valoir 99999
                        if (tauxAt == 999.99M)
                        {
                            // Sibling 025 is checked first, so when both siblings are wrong only
                            // one error is recorded and 026 is never looked up. An empty sibling
                            // differs from the required code and also fails.
                            string natureActivite = rubrique.FindValeurDonneeSoeur_AsString("S40.G25.00.025", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                            if (natureActivite != "99")
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                            string naf = rubrique.FindValeurDonneeSoeur_AsString("S40.G25.00.026", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                            if (naf != "99999")
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                    }
                }
                else
                {
                    if (tauxAt.HasValue)
                    {
                        // taux AT = 99.99 ==> S40.G25.00.025 doit valoir 99 et S40.G25.00.026 doit valoir 99999
                        if (tauxAt == 99.99M)
                        {
                            string natureActivite = rubrique.FindValeurDonneeSoeur_AsString("S40.G25.00.025", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                            if (natureActivite != "99")
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                            string naf = rubrique.FindValeurDonneeSoeur_AsString("S40.G25.00.026", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                            if (naf != "99999")
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                    }
                }
                // No trigger value was met, or both siblings held the required codes.
                return true;
            }
        }
    }
}
