/*
 * Decides when the partial-unemployment hours field is required and checks its value.
 * EstObligatoireConditionnel walks the employee's S40.G15.05 activity groups, then its S40.G15.10
 * period groups, under the S40.G01.00 ancestor. It makes the field required on the first
 * qualifying category code. CCH13 rejects any entered value when either kind of group carries
 * category "10". CCH14 rejects values under 50 for CNRACL, FSPOEIE or civil-servant periods. CCH15
 * rejects values under 1. Only controls numbered 13 to 15 are registered on this field.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// Base Monégasque - Indemnité chômage partiel - Nombre d'heures indemnisées (2) (*)
    [Serializable]
    public class S40_G15_00_020_001 : SxxDonnee
    {
        public S40_G15_00_020_001(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            this.Controles.Add(new CCH13(this));
            this.Controles.Add(new CCH14(this));
            this.Controles.Add(new CCH15(this));
        }

        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, 
                                                           MessageDADSU_Cahier message,
                                                           List<RubriqueBase> rubriquesFiltrees, 
                                                           SxxBase.Action action,
                                                           bool pourEclatement)
        {
            // Without an S40.G01.00 ancestor no group is searched and the field stays optional.
            RubriqueGroupe groupeRubriqueSalarie = rubrique.FindAncetre("S40.G01.00");
            if (groupeRubriqueSalarie != null)
            {
                //Recherche dans les activites du salarie :
                List<RubriqueGroupe> lrg = groupeRubriqueSalarie.FindGroupesDescendants("S40.G15.05", message, rubriquesFiltrees, action);
                // The first activity group with code "20" or "21" makes the field required and
                // ends the search, so the period groups are then not read.
                foreach (RubriqueGroupe rg in lrg)
                {
                    //S40.G15.05.013/1 (Code catégorie d'activité)
                    String codCatAct = rg.FindValeurDonneeDescendant_AsString("S40.G15.05.013.001", message, rubriquesFiltrees, action);
                    if (codCatAct == "20" || codCatAct == "21")
                    {
                        return true;
                    }
                }

                //Recherche dans les periodes d'activite du salarie :
                lrg = groupeRubriqueSalarie.FindGroupesDescendants("S40.G15.10", message, rubriquesFiltrees, action);
                foreach (RubriqueGroupe rg in lrg)
                {
                    //S40.G15.10.013/1 (Code catégorie périodes d'activité)
                    String codCatPerAct = rg.FindValeurDonneeDescendant_AsString("S40.G15.10.013.001", message, rubriquesFiltrees, action);
                    // Empty codes are skipped before the first character is read, so
                    // codCatPerAct[0] always has a character to read.
                    if (!String.IsNullOrEmpty(codCatPerAct))
                    {
                        // Only the first character is tested: "25", "3" or "40" qualify, while
                        // "10" or "50" do not.
                        if (codCatPerAct[0] == '2' || codCatPerAct[0] == '3' || codCatPerAct[0] == '4')
                        {
                            //S40.G15.10.009/1
                            FSalariePeriodeActivite periodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                            // periodeActivite is found from this field, not from rg, so it is the
                            // same period on every pass of the loop. A missing period, or one with
                            // StatutJuridique "053", lets the loop move on. Example: category "30"
                            // with status "053" does not make the field required.
                            if (periodeActivite != null && periodeActivite.StatutJuridique != "053")
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            // Reached when no activity or period group qualifies, and then the field is optional.
            return false;
        }

        [Serializable()]
        private class CCH13 : SxxControleDonnee
        {
            internal CCH13(SxxDonnee rubrique)
                : base(rubrique)
            {
                //Nop
            }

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
                get { return 3; }
            }

            protected override bool Validation(String valeur,
                                               ref RubriqueErreur rubriqueErreur,
                                               RubriqueBase rubrique,
                                               MessageDADSU_Cahier message,
                                               SxxBase.Action action,
                                               bool pourEclatement)
            {
                // An empty value passes, so the check concerns only hours that were actually
                // entered.
                if (String.IsNullOrEmpty(valeur))
                {
                    return true;
                }

                //S40.G15.05 - En application d’une convention collective de branche étendue (Activité) (*)
                //S40.G15.10 - Convention collective (Période d'activité) (*)
                //S40.G01.00
                RubriqueGroupe groupeRubriqueSalarie = rubrique.FindAncetre("S40.G01.00");
                // An entered value is an error if any activity or period group has category "10".
                // The period groups are searched only when no activity group matched. Without an
                // S40.G01.00 ancestor the value passes.
                if (groupeRubriqueSalarie != null)
                {
                    //Recherche dans les activites du salarie :
                    bool trouve = groupeRubriqueSalarie.ExistsGroupeDescendantContenantValeur("S40.G15.05", "S40.G15.05.013.001", "10", message, SxxBase.InitRubriquesFiltrees(rubrique), action);

                    //Recherche dans les periodes d'activite du salarie :
                    if (!trouve)
                    {
                        trouve = groupeRubriqueSalarie.ExistsGroupeDescendantContenantValeur("S40.G15.10", "S40.G15.10.013.001", "10", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                    }

                    if (trouve)
                    {
                        rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }

                return true;
            }
        }

        [Serializable()]
        private class CCH14 : SxxControleDonnee
        {
            internal CCH14(SxxDonnee rubrique)
                : base(rubrique)
            {
                //Nop
            }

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
                get { return 4; }
            }

            protected override bool Validation(String valeur,
                                               ref RubriqueErreur rubriqueErreur,
                                               RubriqueBase rubrique,
                                               MessageDADSU_Cahier message,
                                               SxxBase.Action action,
                                               bool pourEclatement)
            {
                // maxValeur is compared as a decimal, so a fractional value such as 49.9 counts as
                // below it.
                int maxValeur = 50;
                decimal? dValeur = DADSUDecimalHelper.StringToNullableDecimal(valeur);
                // A value whose parse gives null passes. Example: "35" on a CNRACL period is
                // reported; "50" is not.
                if (dValeur != null && dValeur < maxValeur)
                {
                    FSalariePeriodeActivite periodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
	                // The three tests short-circuit: EstFSPOEIE and EstFonctionnaire are called
	                // only when the earlier tests are false, each with a freshly built filtered
	                // list.
	                if (periodeActivite != null && 
	                   (periodeActivite.EstCNRACL(message, SxxBase.InitRubriquesFiltrees(rubrique), action) || 
	                    periodeActivite.EstFSPOEIE(message, SxxBase.InitRubriquesFiltrees(rubrique), action) ||
	                    periodeActivite.EstFonctionnaire(message, SxxBase.InitRubriquesFiltrees(rubrique), action)))
	                {
	                    rubriqueErreur = this.CreateRubriqueErreur(rubrique);
	                    return false;
	                }
                }

                return true;
            }
        }

        [Serializable()]
        private class CCH15 : SxxControleDonnee
        {
            internal CCH15(SxxDonnee rubrique)
                : base(rubrique)
            {
                //Nop
            }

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
                get { return 5; }
            }

            protected override bool Validation(String valeur,
                                               ref RubriqueErreur rubriqueErreur,
                                               RubriqueBase rubrique,
                                               MessageDADSU_Cahier message,
                                               SxxBase.Action action,
                                               bool pourEclatement)
            {
                int minValeur = 1;
                decimal? dValeur = DADSUDecimalHelper.StringToNullableDecimal(valeur);
                // Example: "0.5" or "0" is reported and "1" passes; a value whose parse gives null
                // passes.
                if (dValeur != null && dValeur < minValeur)
                {
                    rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                    return false;
                }

                return true;
            }
        }
    }
}
