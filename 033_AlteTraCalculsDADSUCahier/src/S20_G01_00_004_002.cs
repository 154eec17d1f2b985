/*
 * A data item whose computed value is the declaration's TypeDeclaration converted to text by
 * TypeDeclarationEnumToString; ValeurPourMessage is not overridden here. Two controls run on it.
 * CCH11 limits the accepted codes according to the message being produced, and for IP messages
 * also according to Periodicite and Version. CCH13 requires that codes 59 and 60 be paired with an
 * S10.G01.00.010 value of "02" in the enclosing S10.G01.00 group.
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
    public class S20_G01_00_004_002 : SxxDonnee
    {
        public S20_G01_00_004_002(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            Controles.Add(new CCH11(this));
            Controles.Add(new CCH13(this));
        }

        /// <summary>
        /// The value is derived from the declaration's TypeDeclaration, not typed in.
        /// </summary>
        public override string ValeurCalculee(RubriqueBase rubrique)
        {
            return TypeDeclarationEnumToString(rubrique.Dadsu.TypeDeclaration);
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
                // Each case lists its accepted codes, and any other value fails. A message kind
                // with no case here accepts every value.
                switch (message)
                {
                    // Complete, TDS and IRC accept 51, 52, 55 and 59. For example, 55 passes and
                    // 60 fails.
                    case MessageDADSU_Cahier.Complete:
                    case MessageDADSU_Cahier.TDS:
                    case MessageDADSU_Cahier.IRC:
                        {
                            if (valeur != "51" && valeur != "52" && valeur != "55" && valeur != "59")
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                        break;
                    // HonorairesSeuls and MSA use the same list without 55: only 51, 52 or 59.
                    case MessageDADSU_Cahier.HonorairesSeuls:
                    case MessageDADSU_Cahier.MSA:
                        {
                            if (valeur != "51" && valeur != "52" && valeur != "59")
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                        break;
                    // Only 51 or 52 are accepted, so 59, which most other kinds allow, fails here.
                    case MessageDADSU_Cahier.CaissesCongesIntemperiesBTP:
                        {
                            if (valeur != "51" && valeur != "52")
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                        break;
                    // The accepted codes are 51, 59 or 61. Here 52 is rejected, although most
                    // other message kinds accept it.
                    case MessageDADSU_Cahier.AttestationEmployeur:
                        {
                            if (valeur != "51" && valeur != "59" && valeur != "61")
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                        break;
                    case MessageDADSU_Cahier.IP:
                        {
                            // Annual or quarterly IP declarations accept the same four codes as
                            // Complete.
                            if ((rubrique.Dadsu.Periodicite == PeriodiciteDADSU_Cahier.Annuelle) ||
                                (rubrique.Dadsu.Periodicite == PeriodiciteDADSU_Cahier.Trimestrielle))
                            {
                                if (valeur != "51" && valeur != "52" && valeur != "55" && valeur != "59")
                                {
                                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                                    return false;
                                }
                            }
                            else if (rubrique.Dadsu.Periodicite == PeriodiciteDADSU_Cahier.Evenementielle)
                            {
                                // For event-based periodicity, version V01X14 and later accept
                                // only 51, and earlier versions accept 51 or 59. Any other
                                // Periodicite accepts every value.
                                if (rubrique.Dadsu.Version >= VersionDADSU_Cahier.V01X14)
                                {
                                    if (valeur != "51")
                                    {
                                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                                        return false;
                                    }
                                }
                                else
                                {
                                    if (valeur != "51" && valeur != "59")
                                    {
                                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                                        return false;
                                    }
                                }
                            }
                        }
                        break;
                }

                return true;
            }
        }

        [Serializable]
        private class CCH13 : SxxControleDonnee
        {
            internal CCH13(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 3; } }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // Only codes 59 and 60 are constrained; every other value passes this control.
                if ((valeur == "59") || (valeur == "60"))
                {
                    // Cod5=59 ou 60 => Cod9 doit valoir 02
                    RubriqueGroupe etab = rubrique.FindAncetre("S10.G01.00");
                    if (etab != null)
                    {
                        // This reads the text value of S10.G01.00.010 under the enclosing
                        // S10.G01.00 group. In this document, S10_G01_00_010 computes "02" when
                        // EnvoiReel is true or TypeDeclaration is AnnuleRemplace.
                        string envoiReelle = etab.FindValeurDonneeDescendant_AsString(
                            "S10.G01.00.010", message, SxxBase.InitRubriquesFiltrees(rubrique), action);

                        // A null result also fails, because null is not equal to "02". With no
                        // S10.G01.00 ancestor at all, the check passes.
                        if (envoiReelle != "02")
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
            }
        }
    }
}
