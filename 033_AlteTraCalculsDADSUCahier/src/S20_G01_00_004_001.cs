/*
 * A data item whose value comes from a message kind. ValeurCalculee converts the declaration's
 * MessageInitial with MessageEnumToString, while ValeurPourMessage converts the message being
 * produced, so the emitted text can differ from one output message to another. Its single control,
 * CCH11, applies from version V01X12 only when the value is "01" and TypeDeclaration is Normale,
 * Complementaire, Neant or AnnuleRemplace. It then requires an FEtablissement group with an
 * S80.G01.02 or S80.G01.01 descendant, or failing that an FSalariePeriodeActivite group with an
 * S44.G03.00 or S45.G01.00 descendant.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S20_G01_00_004_001 : SxxDonnee
    {
        public S20_G01_00_004_001(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            Controles.Add(new CCH11(this));
        }

        /// <summary>
        /// The computed value depends only on the declaration's MessageInitial, not on any value
        /// already stored in the rubrique.
        /// </summary>
        public override string ValeurCalculee(RubriqueBase rubrique)
        {
            return MessageEnumToString(rubrique.Dadsu.MessageInitial);
        }

        public override string ValeurPourMessage(string valeur, RubriqueDonnee rubrique, MessageDADSU_Cahier message, bool pourEclatement)
        {
            // The stored valeur is ignored, and only the message argument decides the emitted
            // text.
            return MessageEnumToString(message);
        }

        [Serializable]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // Before V01X12 the control always passes.
                if (rubrique.Dadsu.Version >= VersionDADSU_Cahier.V01X12)
                {
                    // Any other value, or any other TypeDeclaration, skips both searches and
                    // passes.
                    if (valeur == "01")
                    {
                        // normale, complementaire, neant, annule remplace
                        if ((rubrique.Dadsu.TypeDeclaration == TypeDeclarationDADSU_Cahier.Normale) ||
                            (rubrique.Dadsu.TypeDeclaration == TypeDeclarationDADSU_Cahier.Complementaire) ||
                            (rubrique.Dadsu.TypeDeclaration == TypeDeclarationDADSU_Cahier.Neant) ||
                            (rubrique.Dadsu.TypeDeclaration == TypeDeclarationDADSU_Cahier.AnnuleRemplace))
                        {
                            // la declaration doit avoir au moins un etab. avec des salaries ou contrats de travail
                            bool vide = true;

                            // Establishments are scanned first, stopping at the first whose group
                            // has either descendant. Entries with a null Groupe are skipped.
                            foreach (FEtablissement fEtab in rubrique.Dadsu.GetAllEtablissements())
                            {
                                if (fEtab.Groupe != null)
                                {
                                    // A new filter list is built from rubrique for each lookup
                                    // instead of being shared between calls.
                                    if (fEtab.Groupe.ExistsGroupeDescendant("S80.G01.02", message,
                                        SxxBase.InitRubriquesFiltrees(rubrique), action))
                                    {
                                        vide = false;
                                        break;
                                    }
                                    else if (fEtab.Groupe.ExistsGroupeDescendant("S80.G01.01", message,
                                        SxxBase.InitRubriquesFiltrees(rubrique), action))
                                    {
                                        vide = false;
                                        break;
                                    }
                                }
                            }

                            if (vide)
                            {
                                // This scan runs only when no establishment qualified. For
                                // example, a declaration whose establishments lack both S80 groups
                                // still passes if one FSalariePeriodeActivite group holds an
                                // S45.G01.00 group.
                                foreach (FSalariePeriodeActivite fSpa in rubrique.Dadsu.GetAllSalariesPeriodesActivite())
                                {
                                    if (fSpa.Groupe != null)
                                    {
                                        if (fSpa.Groupe.ExistsGroupeDescendant("S44.G03.00", message,
                                            SxxBase.InitRubriquesFiltrees(rubrique), action))
                                        {
                                            vide = false;
                                            break;
                                        }
                                        else if (fSpa.Groupe.ExistsGroupeDescendant("S45.G01.00", message,
                                            SxxBase.InitRubriquesFiltrees(rubrique), action))
                                        {
                                            vide = false;
                                            break;
                                        }
                                    }
                                }
                            }

                            // The control fails only when both scans found nothing, which includes
                            // a declaration with no establishments and no activity periods at all.
                            if (vide)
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
