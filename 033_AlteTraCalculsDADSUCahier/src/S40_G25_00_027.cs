/*
 * Declares data item S40.G25.00.027 with one consistency check that fails when the sibling item
 * S40.G25.00.026 holds a code from a refusal list chosen by cahier version. The constructor adds
 * the check to Controles. The check takes the item's raw string value, reads the sibling value,
 * picks the list that matches the declaration's version, and returns false with an error record on
 * the first exact match. An empty value on either item passes.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable()]
    public class S40_G25_00_027 : SxxDonnee
    {
        /// <summary>
        /// The parent group and XML element go straight to SxxDonnee; the only extra work is adding
        /// the CCH11 check to Controles.
        /// </summary>
        public S40_G25_00_027(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            this.Controles.Add(new CCH11(this));
        }

        /// <summary>
        /// Nested check bound to its owning item through the base constructor; it reports as a CCH
        /// control with severity 1 and index 1.
        /// </summary>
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
                // A null or empty value of this item skips the check, so absence is never an error
                // here.
                if (!string.IsNullOrEmpty(valeur))
                {
                    // The sibling lookup gets the same message and action as this validation, with
                    // a filter list built from this item.
                    string natureActivite = rubrique.FindValeurDonneeSoeur_AsString("S40.G25.00.026", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                    // An empty sibling leaves nothing to compare, so the item passes.
                    if (!string.IsNullOrEmpty(natureActivite))
                    {
                        string[] natureActiviteRefusees;
                        // Versions are tested from newest to oldest, so the first threshold the
                        // version reaches selects the list; a V01X09 declaration fails the V01X10
                        // test and takes the second list. Any version below V01X06 takes the last
                        // list.
                        if (rubrique.Dadsu.Version >= VersionDADSU_Cahier.V01X10)
                            natureActiviteRefusees = new string[] { "401ZE", "511TG", "511TH", "524RB", "526GA", "631AZ", "741GC", "745BD", "745BE", "751CA", "752EC", "752ED", "752EE", "753CA", "753CB", "753CC", "801ZA", "802AA", "802CA", "804CA", "853CA", "853HA", "853HB", "853KB", "853KC", "853KE", "853KF", "853KG", "853KH", "853KI", "853KJ", "853KL", "911AA", "911AE", "913EC", "913ED", "913EE", "913EF", "913EG", "923FC", "926CH", "926CI", "950ZA", "950ZB", "950ZC", "950ZD", "99999" };
                        else if (rubrique.Dadsu.Version >= VersionDADSU_Cahier.V01X09)
                            natureActiviteRefusees = new string[] { "401ZE", "511TG", "511TH", "524RB", "526GA", "631AB", "631AZ", "741GC", "745BD", "745BE", "751CA", "752EC", "752ED", "752EE", "753CA", "753CB", "753CC", "801ZA", "802AA", "802CA", "804CA", "853CA", "853HA", "853HB", "853KB", "853KC", "853KE", "853KF", "853KG", "853KH", "853KI", "853KJ", "853KL", "911AA", "911AE", "913EC", "913ED", "913EE", "913EF", "913EG", "923AC", "923FC", "926CH", "926CI", "950ZA", "950ZB", "950ZC", "950ZD", "99999" };
                        else if (rubrique.Dadsu.Version >= VersionDADSU_Cahier.V01X08)
                            natureActiviteRefusees = new string[] { "401ZE", "511TG", "511TH", "524RB", "526GA", "631AB", "631AZ", "741GC", "745BD", "745BE", "751CA", "752EA", "752EB", "752EC", "752ED", "753CA", "753CB", "753CC", "801ZA", "802AA", "802CA", "804CA", "853CA", "853HA", "853HB", "853KB", "853KC", "853KE", "853KF", "853KG", "853KH", "853KI", "853KJ", "853KL", "911AA", "911AE", "913EC", "913ED", "913EE", "913EF", "913EG", "923AC", "923FC", "926CH", "926CI", "950ZA", "950ZB", "950ZC", "950ZD", "99999" };
                        else if (rubrique.Dadsu.Version >= VersionDADSU_Cahier.V01X07)
                            natureActiviteRefusees = new string[] { "401ZE", "511TG", "511TH", "524RB", "526GA", "853HA", "853HB", "631AB", "631AZ", "741GC", "745BE", "745BD", "751CA", "752EA", "752EC", "752EB", "752ED", "753CA", "753CB", "753CC", "801ZA", "802AA", "802CA", "804CA", "853CA", "853KA", "853KB", "853KC", "853KE", "853KF", "853KG", "853KH", "853KI", "853KL", "911AA", "911AE", "913EC", "913ED", "913EE", "913EF", "913EG", "923AC", "923FC", "926CC", "926CH", "926CI", "950ZA", "950ZB", "950ZC", "950ZD", "99999" };
                        else if (rubrique.Dadsu.Version >= VersionDADSU_Cahier.V01X06)
                            natureActiviteRefusees = new string[] { "401ZE", "511TG", "511TH", "524RB", "526GA", "853HA", "853HB", "631AB", "631AZ", "741GC", "745AB", "745BA", "745BB", "745BD", "751CA", "752EA", "752EC", "752EB", "752ED", "753CA", "753CB", "753CC", "801ZA", "802AA", "802CA", "804CA", "853CA", "853KA", "853KB", "853KC", "853KD", "853KE", "853KF", "853KG", "853KH", "853KI", "911AA", "911AE", "913EC", "913ED", "913EE", "913EF", "913EG", "923AC", "923FC", "926CC", "926CH", "926CI", "950ZA", "950ZB", "950ZC", "950ZD", "99999" };
                        else
                            natureActiviteRefusees = new string[] { "401ZA", "401ZB", "511TG", "511TH", "524RB", "526GA", "853HA", "853HB", "631AB", "631AZ", "741GC", "745AB", "745BA", "745BB", "745BD", "751CA", "752EA", "752EC", "752EB", "752ED", "753CA", "753CB", "753CC", "801ZA", "802AA", "802CA", "804CA", "853CA", "853KA", "853KB", "853KC", "853KD", "853KE", "853KF", "853KG", "853KH", "853KI", "911AA", "911AE", "913EC", "913ED", "913EE", "913EF", "913EG", "923AC", "923FC", "926CC", "926CH", "926CI", "950ZA", "950ZB", "950ZC", "950ZD", "99999" };

                        // Matching is exact, case-sensitive string equality. The first hit writes
                        // the error into the ref parameter and returns false.
                        foreach (string naf in natureActiviteRefusees)
                        {
                            if (natureActivite == naf)
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                    }
                }
                // Reached when either value is empty or no listed code matched; rubriqueErreur is
                // left as it was passed in.
                return true;
            }
        }
    }
}
