using System;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S40_G10_10_002_006 : SxxDonnee
    {
        public S40_G10_10_002_006(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
            Controles.Add(new CCH11(this));
        }
        [Serializable]
        class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, 
                bool pourEclatement)
            {
                if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) < 2017)
                {
                    // Rubrique 4002e : '90' si le type d’activité de service est différent de '401', '403', '404' ou '405' (données non pertinentes du logiciel précédent : type d’activité 2) ;
                    if (valeur == "90")
                    {
                        // The sibling is read from the rubriques filtered for this item and the
                        // current action.
                        string activiteServices = rubrique.FindValeurDonneeSoeur_AsString("S40.G10.10.002.002", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                        // A sibling of "401", "403", "404" or "405" exempts "90". Any other
                        // sibling, including an empty or missing one, goes on to the group test.
                        if (activiteServices != "401" && activiteServices != "403" && activiteServices != "404" && activiteServices != "405")
                        {
                            RubriqueGroupe rubriqueParent = rubrique.FindAncetre("S40.G01.00");
                            if (rubriqueParent != null)
                                if (rubriqueParent.ExistsGroupeDescendantContenantValeur("S43.G05.05", "S43.G05.05.001.001", "01", message, SxxBase.InitRubriquesFiltrees(rubrique), action))
                                {
                                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                                    return false;
                                }
                        }
                    }
                }
                else
                {
                    // From 2017 the sibling and the ancestor groups are no longer consulted.
                    if (valeur == "90")
                    {
                        FSalariePeriodeActivite salariePeriodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                        if (salariePeriodeActivite != null)
                        {
                            string statutFonctionPublique = salariePeriodeActivite.CodeStatutFonctionPublique;
                            string statutJuridique = salariePeriodeActivite.StatutJuridique;
                            // Both statuses must match: a public service status of "22" or "23"
                            // together with a legal status of "011" or "012". For example, "22"
                            // with "013" passes.
                            if (statutFonctionPublique == "22" || statutFonctionPublique == "23")
                                if (statutJuridique == "011" || statutJuridique == "012")
                                {
                                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                                    return false;
                                }
                        }
                    }
                }
                return true;
            }
        }
    }
}
