using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S65_G43_10_001 : SxxDonnee
    {
        public S65_G43_10_001(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            // Each control carries its own Indice, and these match the order in which they are
            // added here, 1 through 6.
            this.Controles.Add(new CCH11(this));
            this.Controles.Add(new CCH12(this));
            this.Controles.Add(new CCH13(this));
            this.Controles.Add(new CCH14(this));
            this.Controles.Add(new CCH15(this));
            this.Controles.Add(new CCH16(this));
        }

        /// <summary>
        /// Two-way check between code "20" and the presence of a non-empty S40.G10.10.006 in any
        /// qualifying S40 group.
        /// </summary>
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
                // Without the NODE_PATH_S3001 ancestor nothing can be looked up, and the control
                // passes.
                RubriqueGroupe s30_g01_00 = rubrique.FindAncetre(SxxTools.NODE_PATH_S3001);
                if (s30_g01_00 != null)
                {
                    // Only NODE_PATH_S4001 groups whose NODE_PATH_S43_G05_05_001_001 descendant
                    // holds "01" are kept; an empty list leaves codeCongeTrouve false.
                    List<RubriqueGroupe> rubriquesS40 = s30_g01_00.FindGroupesDescendantsContenantValeur(
                        SxxTools.NODE_PATH_S4001, SxxTools.NODE_PATH_S43_G05_05_001_001, "01", message, SxxBase.InitRubriquesFiltrees(rubrique), action);

                    // recherche du code conge
                    Boolean codeCongeTrouve = false;
                    foreach (RubriqueGroupe rubriqueS40 in rubriquesS40)
                    {
                        String code_conge = rubriqueS40.FindValeurDonneeDescendant_AsString("S40.G10.10.006", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                        // Null and empty strings both count as absent; the first filled value
                        // stops the scan.
                        if (!String.IsNullOrEmpty(code_conge))
                        {
                            codeCongeTrouve = true;
                            break;
                        }
                    }

                    // Fails in both directions. codeCongeTrouve true with valeur "10" fails, and
                    // false with valeur "20" fails. True with "20", or false with "10", passes.
                    if ((codeCongeTrouve && "20" != valeur) || (!codeCongeTrouve && "20" == valeur))
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Two-way check between code "60" and an S40.G28.20.001 equal to "311" in any qualifying
        /// S40 group.
        /// </summary>
        [Serializable]
        class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique) : base(rubrique) { }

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
                get { return 2; }
            }

            protected override bool Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                RubriqueGroupe s30_g01_00 = rubrique.FindAncetre(SxxTools.NODE_PATH_S3001);
                // Same ancestor and group search as CCH11; a missing ancestor means the check
                // passes.
                if (s30_g01_00 != null)
                {
                    List<RubriqueGroupe> rubriquesS40 = s30_g01_00.FindGroupesDescendantsContenantValeur(
                        SxxTools.NODE_PATH_S4001, SxxTools.NODE_PATH_S43_G05_05_001_001, "01", message, SxxBase.InitRubriquesFiltrees(rubrique), action);

                    Boolean ok311 = false;
                    foreach (RubriqueGroupe rubriqueS40 in rubriquesS40)
                    {
                        String motif_declaration = rubriqueS40.FindValeurDonneeDescendant_AsString("S40.G28.20.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                        // Exact string match only: "310" does not set ok311, since that motif is
                        // CCH13's concern.
                        if (motif_declaration == "311")
                        {
                            ok311 = true;
                            break;
                        }
                    }

                    // For example, ok311 true with valeur "60" passes, ok311 false with "60"
                    // fails, and ok311 true with "20" fails.
                    if ((ok311 && "60" != valeur) || (!ok311 && "60" == valeur))
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Two-way check between codes "30"/"40" and an S40.G28.20.001 equal to "310" in any
        /// qualifying S40 group.
        /// </summary>
        [Serializable]
        class CCH13 : SxxControleDonnee
        {
            internal CCH13(SxxDonnee rubrique) : base(rubrique) { }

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

            protected override bool Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                RubriqueGroupe s30_g01_00 = rubrique.FindAncetre(SxxTools.NODE_PATH_S3001);
                // A missing NODE_PATH_S3001 ancestor skips the check and passes, as in the other
                // controls of this item.
                if (s30_g01_00 != null)
                {
                    List<RubriqueGroupe> rubriquesS40 = s30_g01_00.FindGroupesDescendantsContenantValeur(
                        SxxTools.NODE_PATH_S4001, SxxTools.NODE_PATH_S43_G05_05_001_001, "01", message, SxxBase.InitRubriquesFiltrees(rubrique), action);

                    Boolean ok310 = false;
                    foreach (RubriqueGroupe rubriqueS40 in rubriquesS40)
                    {
                        String motif_declaration = rubriqueS40.FindValeurDonneeDescendant_AsString("S40.G28.20.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                        if (motif_declaration == "310")
                        {
                            ok310 = true;
                            break;
                        }
                    }

                    // With ok310 the value must be "30" or "40"; without it, neither is allowed.
                    // For example, ok310 with "40" passes, ok310 with "60" fails, and no ok310
                    // with "30" fails.
                    if ((ok310 && ("30" != valeur && "40" != valeur)) || 
                        (!ok310 && ("30" == valeur || "40" == valeur)))
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }

                return true;
            }
        }

        [Serializable]
        class CCH14 : SxxControleDonnee
        {
            internal CCH14(SxxDonnee rubrique) : base(rubrique) { }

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

            protected override bool Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // référence 4.2.1.2.12 => champ S40.G15.10.013.002 remplacé par le sous-bloc S40.G15.15
                if ((short)rubrique.Dadsu.Version >= 2)
                    return true;

                RubriqueGroupe s30_g01_00 = rubrique.FindAncetre(SxxTools.NODE_PATH_S3001);
                if (s30_g01_00 != null)
                {
                    List<RubriqueGroupe> rubriquesS40 = s30_g01_00.FindGroupesDescendantsContenantValeur(
                        SxxTools.NODE_PATH_S4001, SxxTools.NODE_PATH_S43_G05_05_001_001, "01", message, SxxBase.InitRubriquesFiltrees(rubrique), action);

                    // recherche du code prest
                    Boolean okPrest = false;
                    foreach (RubriqueGroupe rubriqueS40 in rubriquesS40)
                    {
                        String key_prest = rubriqueS40.FindValeurDonneeDescendant_AsString("S40.G15.10.013.002", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                        // Either "02" or "03" sets okPrest; any other value, null or empty leaves
                        // it false.
                        if (key_prest == "02" || key_prest == "03")
                        {
                            okPrest = true;
                            break;
                        }
                    }

                    // For example, okPrest with "70" passes, okPrest with "20" fails, and no
                    // okPrest with "70" fails.
                    if ((okPrest && "70" != valeur) || (!okPrest && "70" == valeur))
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }

                return true;
            }
        }

        [Serializable]
        class CCH15 : SxxControleDonnee
        {
            internal CCH15(SxxDonnee rubrique) : base(rubrique) { }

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

            protected override bool Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // référence 4.2.1.2.12 => N/A pour la version 1
                if ((short)rubrique.Dadsu.Version <= 1)
                    return true;

                // Versions 1 and below returned earlier; any code other than "60" passes without
                // lookups.
                if (valeur == "60")
                {
                    decimal? s6543_G10_002001 = rubrique.FindValeurDonneeSoeur_AsDecimal(SxxTools.NODE_PATH_S65_G43_10_002_001, message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                    // A null amount, or one of 0 or less, ends the check with success.
                    if (s6543_G10_002001 != null && s6543_G10_002001 > 0)
                    {
                        RubriqueGroupe s3001 = rubrique.FindAncetre(SxxTools.NODE_PATH_S3001);
                        // A missing NODE_PATH_S3001 ancestor also passes.
                        if (s3001 != null)
                        {
                            // Unlike CCH11 to CCH14, this searches NODE_PATH_S43_G05_05 groups,
                            // still filtered on a NODE_PATH_S43_G05_05_001_001 value of "01".
                            List<RubriqueGroupe> s4305_001s = s3001.FindGroupesDescendantsContenantValeur(
                                SxxTools.NODE_PATH_S43_G05_05, SxxTools.NODE_PATH_S43_G05_05_001_001, "01", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                            Boolean presenceIJSS = false;
                            foreach (RubriqueGroupe s4305 in s4305_001s)
                            {
                                String s430519 = s4305.FindValeurDonneeDescendant_AsString("S43.G05.05.019", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                                // One group with "01" is enough. A value of "02" counts for CCH16,
                                // not here.
                                if ("01" == s430519)
                                {
                                    presenceIJSS = true;
                                    break;
                                }
                            }
                            // For example, code "60" and amount 150 with no group holding "01"
                            // fails; the same input with one such group passes.
                            if (presenceIJSS == false)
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

        /// <summary>
        /// Same pattern as CCH15 for codes "30" and "40", but it looks for S43.G05.05.019 equal to
        /// "02" and sets presenceIJR.
        /// </summary>
        [Serializable]
        class CCH16 : SxxControleDonnee
        {
            internal CCH16(SxxDonnee rubrique) : base(rubrique) { }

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
                get { return 6; }
            }

            protected override bool Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // référence 4.2.1.2.12 => N/A pour la version 1
                if ((short)rubrique.Dadsu.Version <= 1)
                    return true;

                // Any other code passes at once, without reading the sister amount.
                if (valeur == "30" || valeur == "40")
                {
                    decimal? s6543_G10_002001 = rubrique.FindValeurDonneeSoeur_AsDecimal(SxxTools.NODE_PATH_S65_G43_10_002_001, message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                    // A null amount, or one of 0 or less, skips the search and passes; a missing
                    // ancestor below also passes.
                    if (s6543_G10_002001 != null && s6543_G10_002001 > 0)
                    {
                        RubriqueGroupe s3001 = rubrique.FindAncetre(SxxTools.NODE_PATH_S3001);
                        if (s3001 != null)
                        {
                            List<RubriqueGroupe> s4305_001s = s3001.FindGroupesDescendantsContenantValeur(
                                SxxTools.NODE_PATH_S43_G05_05, SxxTools.NODE_PATH_S43_G05_05_001_001, "01", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                            Boolean presenceIJR = false;
                            foreach (RubriqueGroupe s4305 in s4305_001s)
                            {
                                String s430519 = s4305.FindValeurDonneeDescendant_AsString("S43.G05.05.019", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                                // Only "02" counts here; groups holding "01" do not satisfy this
                                // control.
                                if ("02" == s430519)
                                {
                                    presenceIJR = true;
                                    break;
                                }
                            }
                            // For example, code "40" and amount 12.5 with only "01" groups fails;
                            // adding one group with "02" makes it pass.
                            if (presenceIJR == false)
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
