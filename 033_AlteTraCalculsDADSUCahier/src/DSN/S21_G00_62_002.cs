using System;
using System.Xml;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    /// <summary>
    /// Classe S21_G00_62_002
    /// </summary>
    [Serializable()]
    public class S21_G00_62_002 : SxxDonnee //TSS
    {
        //Constantes utilisées dans les controles SIM-11 et SIM-12
        private const string _finCDD = "031";             //Fin de CDD - Fin de mission d'intérim, CDD
        /// <summary>
        /// These two codes are compared by exact string equality in SIM-11 and SIM-12, so the
        /// leading zeros are significant.
        /// </summary>
        private const string _demission = "059";          //Démission

        /// <summary>
        /// Constructeur de la classe S21_G00_62_002
        /// </summary>
        /// <param name="parent">Le groupe associé à la rubrique DSN de type XML</param>
        /// <param name="element">Le noeud XML de type S21_G00_62_002</param>
        public S21_G00_62_002(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            // Only SIM-11 and SIM-12 are registered here, in that order; the CCH classes in this
            // file are not added by this constructor.
            S21_G00_62_002.SIM_11 sim11 = new SIM_11(this);
            Controles.Add(sim11); //SIM-11

            S21_G00_62_002.SIM_12 sim12 = new SIM_12(this);
            Controles.Add(sim12); //SIM-12
        }

        /// <summary>
        /// Lors du changement de valeur du motif de fin de contrat (E_060) (S21.G00.62.002), on memorise cette valeur dans le groupe
        /// Pour ce meme groupe, on memorise aussi le libelle correspondant au motif de fin pour l'insertion dans la table FDSNFinContrat
        /// </summary>
        /// <param name="rubrique">Rubrique en cours de modif de valeur a l'origine du claclul de sa valeur</param>
        /// <param name="oldValeur">Ancienne valeur de la rubrique </param>
        /// <param name="newValeur">Nouvelle valeur de la rubrique </param>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe groupe = rubrique.FindAncetre("S21.G00.62");
            if (groupe != null)
            {
                groupe.MemoriseValeur(rubrique);
                // The label is forced alongside the memorised code so that the group carries both
                // together.
                groupe.ForceValeur("FDSNFinContrat.LibelleMotif", rubrique.LibelleTable);
            }
        }

        #region Classes de gestion des controles

        /// <summary>
        /// Classe CCH11 de gestion des controles 
        /// </summary>
        [Serializable()]
        private class CCH11 : SxxControleDonnee
        {
            //Dictionnaire des motifs legaux (on réduit la table principale en fonction du motif du contrat (premier dictionnaire) et on recheche dans le deuxime dictionnaire si le motif est legal
            private static readonly Dictionary<string, List<string>> dicoListeMotifAutorise = new Dictionary<string, List<string>>()
            {
                { "p1_011", new List<string>() {"01", "66"} },
                { "p1_012", new List<string>() { "01", "66" } },
                { "p1_014", new List<string>() { "01", "66" } },
                { "p1_015", new List<string>() { "01", "02", "05", "27", "28", "66" } },
                { "p1_020", new List<string>() { "01", "66" } },
                { "p1_025", new List<string>() { "01", "66" } },
                { "p1_026", new List<string>() { "01", "66" } },
                { "p1_031", new List<string>() { "02", "05", "27", "28", "66" } },
                { "p1_032", new List<string>() { "02", "03", "05", "27", "28", "66" } },
                { "p1_033", new List<string>() { "02", "05", "27", "28", "66" } },
                { "p1_034", new List<string>() { "01", "02", "03", "05", "27", "28", "66" } },
                { "p1_035", new List<string>() { "01", "02", "03", "05", "27", "28", "66" } },
                { "p1_036", new List<string>() { "02", "05", "27", "28", "66" } },
                { "p1_037", new List<string>() { "02", "05", "27", "28", "66" } },
                { "p1_038", new List<string>() { "01", "66" } },
                { "p1_039", new List<string>() { "01", "66" } },
                { "p1_043", new List<string>() { "01", "66" } },
                { "p1_059", new List<string>() { "01", "66" } },
                { "p1_066", new List<string>() { "all" } },
                { "p1_081", new List<string>() { "02", "05", "27", "28", "66" } },
                { "p1_082", new List<string>() { "02", "05", "27", "28", "66" } },
                { "p1_083", new List<string>() { "02", "03", "05", "27", "28", "66" } },
                { "p1_084", new List<string>() { "02", "05", "27", "28", "66" } },
                { "p1_086", new List<string>() { "01", "66" } },
                { "p1_087", new List<string>() { "01", "66" } },
                { "p1_088", new List<string>() { "01", "66" } },
                { "p1_089", new List<string>() { "01", "66" } },
                { "p1_091", new List<string>() { "01", "66" } },
                { "p1_092", new List<string>() { "01", "66" } },
                { "p1_093", new List<string>() { "01", "66" } },
                { "p1_095", new List<string>() { "02", "03", "05", "27", "28", "66" } },
                { "p1_096", new List<string>() { "02", "03", "05", "27", "28", "66" } },
                { "p1_097", new List<string>() { "02", "03", "05", "27", "28", "66" } },
                { "p1_099", new List<string>() { "all" } },
                { "p1_998", new List<string>() { "all" } },
                { "p1_999", new List<string>() { "all" } },

                { "p2_011", new List<string>() { "01" } },
                { "p2_012", new List<string>() { "01" } },
                { "p2_014", new List<string>() { "01" } },
                { "p2_015", new List<string>() { "01" } },
                { "p2_020", new List<string>() { "01" } },
                { "p2_025", new List<string>() { "01" } },
                { "p2_026", new List<string>() { "01" } },
                { "p2_031", new List<string>() { "02" } },
                { "p2_032", new List<string>() { "03" } },
                { "p2_033", new List<string>() { "02", "03" } },
                { "p2_034", new List<string>() { "01", "02", "03" } },
                { "p2_035", new List<string>() { "01", "02", "03" } },
                { "p2_036", new List<string>() { "02", "03", "04" } },
                { "p2_037", new List<string>() { "02", "03", "04" } },
                { "p2_038", new List<string>() { "01" } },
                { "p2_039", new List<string>() { "01" } },
                { "p2_043", new List<string>() { "01" } },
                { "p2_059", new List<string>() { "01" } },
                { "p2_065", new List<string>() { "01", "02", "03", "04" } },
                { "p2_066", new List<string>() { "01", "02", "03", "04" } },
                { "p2_081", new List<string>() { "04" } },
                { "p2_082", new List<string>() { "01", "02", "03", "04" } },
                { "p2_083", new List<string>() { "01", "02", "03", "04" } },
                { "p2_084", new List<string>() { "02", "03", "04" } },
                { "p2_086", new List<string>() { "01" } },
                { "p2_087", new List<string>() { "01" } },
                { "p2_088", new List<string>() { "01" } },
                { "p2_089", new List<string>() { "01" } },
                { "p2_091", new List<string>() { "01" } },
                { "p2_092", new List<string>() { "01" } },
                { "p2_093", new List<string>() { "01" } },
                { "p2_095", new List<string>() { "02", "03", "04" } },
                { "p2_096", new List<string>() { "02", "03", "04" } },
                { "p2_097", new List<string>() { "02", "03", "04" } },
                { "p2_998", new List<string>() { "01", "02", "03", "04" } }
            };

            //Dictionnaire des motifs non legaux (s'il correspond alors il ne faut pas valider)
            private static readonly Dictionary<string, List<string>> dicoListeMotifNonAutorise = new Dictionary<string, List<string>>()
            {
                { "p2_999", new List<string>() { "01", "02", "03", "04" } }
            };

            /// <summary>
            /// Controle CCH-11 
            /// </summary>
            /// <param name="rubrique">Rubrique qui declenche le controle</param>
            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }

            /// <summary>
            /// Retourne le type de controle (CCH)
            /// <returns>Type controle</returns>
            /// </summary>
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }

            /// <summary>
            /// Retourne la gravite du controle
            /// <returns>Gravite controle</returns>
            /// </summary>
            internal override int Gravite
            {
                get
                {
                    return 1;
                }
            }

            /// <summary>
            /// Retourne l'ordre du controle en cas de plusieurs controles sur la meme rubrique
            /// <returns>Ordre du controle</returns>
            /// </summary>
            protected override int Indice { get { return 1; } }

            /// <summary>
            /// Vérifie qu’un motif de fin de contrat peut être déclaré en fonction de la nature du contrat de travail.
            /// </summary>
            /// <param name="valeur">Valeur a controler</param>
            /// <param name="rubriqueErreur">Rubrique en erreur</param>
            /// <param name="rubrique">Rubrique de de la DSN pour laquelle on effectue le controle</param>
            /// <param name="message">Type de la declaration</param>
            /// <param name="action">Type de l'action concernee par le controle</param>
            /// <param name="pourEclatement">Controle utilisé pour un eclatement</param>
            /// <returns>Boolean indiquant si le controle s'est effectue avec succes</returns>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // An empty reason code or an empty contract nature passes; the table is consulted
                // only when both are known.
                if (!string.IsNullOrEmpty(valeur))
                {
                    //On récupère la valeur du contrat (Nature de contrat S21.G00.40.007) qui doit être renseignée
                    RubriqueGroupe ancetreGroupe = rubrique.FindAncetre("S21.G00.40");
                    if (ancetreGroupe != null)
                    {
                        List<RubriqueBase> rubriquesfiltrees = SxxBase.InitRubriquesFiltrees(rubrique);
                        string natureContrat = ancetreGroupe.FindValeurDonneeDescendant_AsString("S21.G00.40.007", message, rubriquesfiltrees, action);

                        if (!string.IsNullOrEmpty(natureContrat))
                        {
                            // En Phase 2, on utilise les sous-ensembles p1, sinon les sous-ensembles p2
                            string prefixeVersionDSN = ((short)rubrique.Dsn.VersionDSN == (short)VersionDSN_Cahier.P02V01) ? "p1_" : "p2_";

                            // Keys combine a phase prefix with the reason code. For example,
                            // reason 031 in Phase 3 gives the key "p2_031", whose allowed natures
                            // are only "02".
                            string valeurDico = prefixeVersionDSN + valeur;

                            //Recherche uniquement si le code motif existe dans le dictionnaire des motifs autorisés
                            if (dicoListeMotifAutorise.ContainsKey(valeurDico))
                            {
                                // A list containing "all" accepts any contract nature for that
                                // reason code.
                                if (!dicoListeMotifAutorise[valeurDico].Contains(natureContrat) && !dicoListeMotifAutorise[valeurDico].Contains("all"))
                                {
                                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                                    return false;
                                }
                            }
                            else
                            {
                                //On recherche dans le 2ieme dico que la valeur du motif ne soit pas dans la liste des valeurs non autorisées
                                if (dicoListeMotifNonAutorise.ContainsKey(valeurDico))
                                {
                                    if (dicoListeMotifNonAutorise[valeurDico].Contains(natureContrat))
                                    {
                                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                                        return false;
                                    }
                                }
                            }

                        }
                    }

                }
                return true;
            }
        }

        /// <summary>
        /// Classe CCH12 de gestion des controles 
        /// </summary>
        [Serializable()]
        private class CCH12 : SxxControleDonnee
        {
            /// <summary>
            /// Controle CCH-12 
            /// </summary>
            /// <param name="rubrique">Rubrique qui declenche le controle</param>
            internal CCH12(SxxDonnee rubrique) : base(rubrique) { }

            /// <summary>
            /// Retourne le type de controle (CCH)
            /// <returns>Type controle</returns>
            /// </summary>
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }

            /// <summary>
            /// Retourne la gravite du controle
            /// <returns>Gravite controle</returns>
            /// </summary>
            internal override int Gravite
            {
                get
                {
                    return 1;
                }
            }

            /// <summary>
            /// Retourne l'ordre du controle en cas de plusieurs controles sur la meme rubrique
            /// <returns>Ordre du controle</returns>
            /// </summary>
            protected override int Indice { get { return 2; } }

            /// <summary>
            /// Le motif de fin de contrat (S21.G00.62.002) ne doit pas valoir 998 ou 999 lorsque la nature de la déclaration (S20.G00.05.001) vaut 02.
            /// </summary>
            /// <param name="valeur">Valeur a controler</param>
            /// <param name="rubriqueErreur">Rubrique en erreur</param>
            /// <param name="rubrique">Rubrique de de la DSN pour laquelle on effectue le controle</param>
            /// <param name="message">Type de la declaration</param>
            /// <param name="action">Type de l'action concernee par le controle</param>
            /// <param name="pourEclatement">Controle utilisé pour un eclatement</param>
            /// <returns>Boolean indiquant si le controle s'est effectue avec succes</returns>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // En Phase 2, on n'effectue pas ce contrôle
                if ((short)rubrique.Dsn.VersionDSN != (short)VersionDSN_Cahier.P02V01)
                {
                    // Only the exact codes "999" and "998" are tested; any other reason passes
                    // this control.
                    if (string.Compare(valeur, "999") == 0 || string.Compare(valeur, "998") == 0)
                    {
                        RubriqueGroupe ancetreGroupe = rubrique.FindAncetre("S20.G00.05");
                        if (ancetreGroupe != null)
                        {
                            List<RubriqueBase> rubriqueFiltrees = SxxBase.InitRubriquesFiltrees(rubrique);
                            string typeDocument = ancetreGroupe.FindValeurDonneeDescendant_AsString("S20.G00.05.001", message, rubriqueFiltrees, action);
                            // A missing S20.G00.05.001 value makes the comparison with "02"
                            // non-zero, so the control passes.
                            if (string.Compare(typeDocument, "02") == 0)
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
        #endregion


        #region Classes de gestion des controles de simplification

        /// <summary>
        /// Classe SIM11 de gestion des controles de simplification
        /// </summary>
        [Serializable()]
        private class SIM_11 : SxxControleDonnee
        {
            /// <summary>
            /// Controle SIM-11
            /// </summary>
            /// <param name="rubrique">Rubrique qui declenche le controle</param>
            internal SIM_11(SxxDonnee rubrique) : base(rubrique) { }

            /// <summary>
            /// Retourne le type de controle (SIM, SAA, ...)
            /// <returns>Type controle</returns>
            /// </summary>
            internal override ControleGenerique TypeControle { get { return ControleGenerique.SIM; } }

            /// <summary>
            /// Retourne la gravite du controle
            /// <returns>Gravite controle</returns>
            /// </summary>
            internal override int Gravite
            {
                get
                {
                    return 1;
                }
            }

            /// <summary>
            /// Retourne l'ordre du controle en cas de plusieurs controles sur la meme rubrique
            /// <returns>Ordre du controle</returns>
            /// </summary>
            protected override int Indice { get { return 1; } }

            /// <summary>
            /// Le motif de fin de contrat (S21.G00.62.002) = 031 n’est pas déclaré pour un contrat temporaire
            /// </summary>
            /// <param name="valeur">Valeur a controler</param>
            /// <param name="rubriqueErreur">Rubrique en erreur</param>
            /// <param name="rubrique">Rubrique de de la DSN pour laquelle on effectue le controle</param>
            /// <param name="message">Type de la declaration</param>
            /// <param name="action">Type de l'action concernee par le controle</param>
            /// <param name="pourEclatement">Controle utilisé pour un eclatement</param>
            /// <returns>Boolean indiquant si le controle s'est effectue avec succes</returns>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // SIM controls apply only from Phase 3, to TDS messages and to normal
                // declarations; every other case passes.
                if (!string.IsNullOrEmpty(valeur))
                {
                    // On effectue le contrôle uniquement pour la DADS-U Fichier DSN (TDS) à partir de la V1 et seulement pour les DADSU normales
                    if ((short)rubrique.Dsn.VersionDSN >= (short)VersionDSN_Cahier.P03V01
                        && message == MessageDADSU_Cahier.TDS
                        && (rubrique.Dsn.TypeDeclaration == TypeDeclarationDADSU_Cahier.Normale))
                    {
                        FDSNContrat fdsnMasse = rubrique.Dsn.FindContrat(rubrique.FindAncetre("S21.G00.40"));
                        if (fdsnMasse != null)
                        {
                            int quotite = 0;
                            // A measure unit that parses as a number above 21 skips the control.
                            // A non-numeric or null unit goes on to the checks below.
                            if (fdsnMasse.UniteMesureQuotiteTravail != null && Int32.TryParse(fdsnMasse.UniteMesureQuotiteTravail, out quotite) && quotite > 21)
                            {
                                return true;
                            }

                            if (valeur == _finCDD)
                            {
                                List<RubriqueBase> rubriqueFiltrees = SxxBase.InitRubriquesFiltrees(rubrique);
                                RubriqueGroupe ancetreGroupe = rubrique.FindAncetre("S21.G00.30");
                                if (ancetreGroupe != null)
                                {
                                    // For reason 031, the warning is raised when no S21.G00.52
                                    // group under the S21.G00.30 ancestor has type 011 in
                                    // S21.G00.52.001.
                                    if (!ancetreGroupe.ExistsGroupeDescendantContenantValeur("S21.G00.52", "S21.G00.52.001", "011", message, rubriqueFiltrees, action))
                                    {
                                        // This is a business warning, not an error, but the
                                        // control still returns false.
                                        rubriqueErreur = CreateRubriqueErreur(rubrique, NatureErreur.Avertissement, "Avertissement métier : Pour un motif de la rupture du contrat correspondant à une fin de contrat à durée déterminée ou fin d'accueil occasionnel, l'indemnité de fin de contrat doit être déclarée.");
                                        return false;
                                    }
                                }
                            }
                        }

                    }
                }



                return true;
            }

        }


        /// <summary>
        /// Classe SIM12 de gestion des controles de simplification
        /// </summary>
        [Serializable()]
        private class SIM_12 : SxxControleDonnee
        {
            /// <summary>
            /// Controle SIM-12
            /// </summary>
            /// <param name="rubrique">Rubrique qui declenche le controle</param>
            internal SIM_12(SxxDonnee rubrique) : base(rubrique) { }

            /// <summary>
            /// Retourne le type de controle (SIM, SAA, ...)
            /// <returns>Type controle</returns>
            /// </summary>
            internal override ControleGenerique TypeControle { get { return ControleGenerique.SIM; } }

            /// <summary>
            /// Retourne la gravite du controle
            /// <returns>Gravite controle</returns>
            /// </summary>
            internal override int Gravite
            {
                get
                {
                    return 1;
                }
            }

            /// <summary>
            /// Retourne l'ordre du controle en cas de plusieurs controles sur la meme rubrique
            /// <returns>Ordre du controle</returns>
            /// </summary>
            protected override int Indice { get { return 2; } }

            /// <summary>
            /// Le motif de fin de contrat (S21.G00.62.002) = 059 n’est pas déclaré en cas de démission effective.
            /// </summary>
            /// <param name="valeur">Valeur a controler</param>
            /// <param name="rubriqueErreur">Rubrique en erreur</param>
            /// <param name="rubrique">Rubrique de de la DSN pour laquelle on effectue le controle</param>
            /// <param name="message">Type de la declaration</param>
            /// <param name="action">Type de l'action concernee par le controle</param>
            /// <param name="pourEclatement">Controle utilisé pour un eclatement</param>
            /// <returns>Boolean indiquant si le controle s'est effectue avec succes</returns>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                if (!string.IsNullOrEmpty(valeur))
                {
                    // On effectue le contrôle uniquement pour la DADS-U Fichier DSN (TDS) à partir de la V1 et uniquement pour les DADSU normales
                    if ((short)rubrique.Dsn.VersionDSN >= (short)VersionDSN_Cahier.P03V01
                        && message == MessageDADSU_Cahier.TDS
                        && (rubrique.Dsn.TypeDeclaration == TypeDeclarationDADSU_Cahier.Normale))
                    {
                        FDSNContrat fdsnMasse = rubrique.Dsn.FindContrat(rubrique.FindAncetre("S21.G00.40"));
                        if (fdsnMasse != null)
                        {
                            int quotite = 0;
                            // This uses the same unit test as SIM-11: above 21 the control is
                            // skipped.
                            if (fdsnMasse.UniteMesureQuotiteTravail != null && Int32.TryParse(fdsnMasse.UniteMesureQuotiteTravail, out quotite) && quotite > 21)
                            {
                                return true;
                            }

                            if (valeur == _demission)
                            {
                                List<RubriqueBase> rubriqueFiltrees = SxxBase.InitRubriquesFiltrees(rubrique);
                                RubriqueGroupe ancetreGroupe = rubrique.FindAncetre("S21.G00.30");
                                if (ancetreGroupe != null)
                                {
                                    // For a resignation, any S21.G00.52 group with type 007, 008,
                                    // 009 or 010 triggers the warning; the four lookups share the
                                    // same filtered list.
                                    if (ancetreGroupe.ExistsGroupeDescendantContenantValeur("S21.G00.52", "S21.G00.52.001", "007", message, rubriqueFiltrees, action)
                                        || ancetreGroupe.ExistsGroupeDescendantContenantValeur("S21.G00.52", "S21.G00.52.001", "008", message, rubriqueFiltrees, action)
                                        || ancetreGroupe.ExistsGroupeDescendantContenantValeur("S21.G00.52", "S21.G00.52.001", "009", message, rubriqueFiltrees, action)
                                        || ancetreGroupe.ExistsGroupeDescendantContenantValeur("S21.G00.52", "S21.G00.52.001", "010", message, rubriqueFiltrees, action))
                                    {
                                        rubriqueErreur = CreateRubriqueErreur(rubrique, NatureErreur.Avertissement, "Avertissement métier : Pour un motif de la rupture du contrat correspondant à une démission, l'indemnité de fin de contrat ne doit pas être déclarée.");
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }
                return true;
            }
        }

        #endregion
    }
}
