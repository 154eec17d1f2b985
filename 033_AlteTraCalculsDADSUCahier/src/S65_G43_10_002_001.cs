using System;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S65_G43_10_002_001 : SxxDonnee
    {
        public S65_G43_10_002_001(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            this.Controles.Add(new CCH11(this));
        }

        [Serializable]
        class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite
            {
                get { return 1; }
            }

            protected override int Indice
            {
                get { return 1; }
            }

            protected override bool Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // référence 4.2.1.2.12 => N/A pour la version 2
                if ((short)rubrique.Dadsu.Version >= 2)
                    return true;

                // Converted once and reused by both branches, which treat null and 0 alike.
                decimal? nombre = DADSUDecimalHelper.StringToNullableDecimal(valeur);

                // condition partielle
                if (rubrique.FindValeurDonneeSoeur_AsString(SxxTools.NODE_PATH_S65_G43_10_001, message, SxxBase.InitRubriquesFiltrees(rubrique), action) == "10" &&
                    rubrique.FindValeurDonneeSoeur_AsString(SxxTools.NODE_PATH_S65_G43_10_005, message, SxxBase.InitRubriquesFiltrees(rubrique), action) == "03")
                {
                    // 2ème condition pour le passage en erreur
                    if (nombre != null && nombre != 0)
                    {
                        // Branch for S65.G43.10.001 "10" together with S65.G43.10.005 "03": a
                        // value such as 5 fails, while an empty value or 0 passes.
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                else // 1ère condition pour le passage en erreur
                    if (nombre == null || nombre == 0)
                    {
                        // Every other combination needs a non-zero number. For example, code "20"
                        // with 0 or an empty value fails, and with 5 passes. A negative number
                        // also passes, because only null and 0 are tested.
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }

                return true;
            }
        }
    }
}
