/*
 * Declares the validation and mandatory-field rules for the data items of DSN block S21.G00.40;
 * each class wraps one item and is built from its parent group and XML element. The rules read
 * sibling item values with FindValeurDonneeSoeur_AsString, ancestor groups with FindAncetre, and
 * declaration-level objects (entreprise, établissement, contrat) through rubrique.Dsn, and many
 * branch on VersionDSN compared with P19V01. Each nested control overrides Validation: it returns
 * true to pass, or fills rubriqueErreur through CreateRubriqueErreur and returns false. Only the
 * controls a constructor adds to Controles are attached to their item. EstObligatoireConditionnel
 * decides when an item becomes mandatory, and NumeroControlePourErreur_RubriqueObligatoire gives
 * the control number reported when it is missing; several items also pass each value change to
 * their S21.G00.40 ancestor through MemoriseValeur.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using Valdera.Kernel.Core.Helper;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    /// <summary>
    /// Numéro Siret de l'établissement occupé par le salarié dans l'entreprise déclarante
    /// </summary>
    [Serializable]
    public class S21_G00_40_019 : SxxDonnee
    {
        /// <summary>
        /// Built from the owning group and its XML element, like every item class here; the
        /// constructor attaches the Siret format control CSL11 to the item's control list, and the
        /// coherence controls declared below are not added in this constructor.
        /// </summary>
        public S21_G00_40_019(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            Controles.Add(new CSL11(this));
        }

        /// <summary>
        /// Required only when the declaration version is not P19V01 and sibling S21.G00.40.007
        /// equals "03". For example, version P19V01 with "03" returns false, and a missing sibling
        /// (null compared with "03" is non-zero) also returns false.
        /// </summary>
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique,
                                                           MessageDADSU_Cahier message,
                                                           List<RubriqueBase> rubriquesFiltrees,
                                                           Action action, bool pourEclatement)
        {
            if (rubrique.Dsn.VersionDSN != VersionDSN_Cahier.P19V01 &&
                String.Compare(rubrique.FindValeurDonneeSoeur_AsString("S21.G00.40.007", message, rubriquesFiltrees, action), "03") == 0)
                return true;

            return false;
        }

        /// <summary>
        /// Control number attached to the error raised when EstObligatoireConditionnel reports the
        /// item as required but no value is present.
        /// </summary>
        internal override String NumeroControlePourErreur_RubriqueObligatoire
        {
            get { return "CCH-12"; }
        }

        #region Controles

        /// <summary>
        /// Format control that reuses the Siret check of SxxControleSiret, but enables it only for
        /// one declaration version.
        /// </summary>
        [Serializable]
        class CSL11 : SxxControleSiret // Format Siret
        {
            internal CSL11(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CSL; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                                               MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // For P19V01 the inherited Siret format validation decides the result; every other
                // version passes without any check.
                if (rubrique.Dsn.VersionDSN == VersionDSN_Cahier.P19V01)
                    return base.Validation(valeur, ref rubriqueErreur, rubrique, message, action, pourEclatement);
                return true;
            }
        }

        /// <summary>
        /// Le Siret du salarié doit être celui de l'établissement déclarant ou celui d'un établissement de travail connu
        /// </summary>
        /// <remarks>CCH-11</remarks>
        [Serializable]
        class CCH11 : SxxControleDonnee // Cohérence
        {
            /// <summary>
            /// Checks that the employee's Siret is either the declaring establishment's Siret or
            /// the Siret of a known work establishment.
            /// </summary>
            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                                               MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // Runs only for the Complete and CaissesCongesIntemperiesBTP messages; an empty
                // value passes, and so does a declaration where the entreprise or the
                // établissement cannot be found.
                if (message == MessageDADSU_Cahier.Complete || message == MessageDADSU_Cahier.CaissesCongesIntemperiesBTP) // Ce controle s'applique pour la DSN complete
                {
                    if (!String.IsNullOrEmpty(valeur))
                    {
                        var entreprise = rubrique.Dsn.GetEntreprise();
                        var etablissement = rubrique.Dsn.FindEtablissement(rubrique);

                        // Verification de l'SIRET de l'entreprise
                        if (entreprise != null && etablissement != null)
                        {
                            // The declaring Siret is rebuilt by joining the entreprise Siren and
                            // the établissement Nic, and is compared ordinally. For example, Siren
                            // "123456789" plus Nic "00012" gives "12345678900012"; any other value
                            // falls through to the search of the work establishments.
                            if (String.Compare(valeur, entreprise.Siren + etablissement.Nic) != 0) // si le Siret du salarié n'est pas le Siret de l'entreprise
                            {
                                // The value is reported as an error only when no entry from
                                // GetAllEtablissementsTravail has exactly the same Siret.
                                if (rubrique.Dsn.GetAllEtablissementsTravail().Find(x => String.Compare(x.Siret, valeur) == 0) == null)
                                {
                                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                                    return false;
                                }
                            }
                        }
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Si S21.G00.40.007=03 alors S21.G00.40.019 ne peut être égal au N° SIRET de l’établissement déclarant occupé par ce même salarié
        /// </summary>
        /// <remarks>CCH-12</remarks>
        [Serializable]
        class CCH12 : SxxControleDonnee // Cohérence
        {
            /// <summary>
            /// Forbids the employee's Siret from equalling the declaring establishment's Siret when
            /// sibling S21.G00.40.007 is "03"; it applies only to versions other than P19V01.
            /// </summary>
            internal CCH12(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 2; } }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                                               MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                if (rubrique.Dsn.VersionDSN != VersionDSN_Cahier.P19V01)
                {
                    // The filtered list is built once and passed to every sibling and descendant
                    // lookup below, so all lookups use the same set of items.
                    List<RubriqueBase> rubriquesFiltrees = InitRubriquesFiltrees(rubrique);

                    string sitAgent = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.40.007", message, rubriquesFiltrees, action);
                    // Both conditions are needed: an empty value passes, and so does any
                    // S21.G00.40.007 value other than "03", including a missing one.
                    if (!String.IsNullOrEmpty(valeur) && String.Compare(sitAgent, "03") == 0)
                    {
                        // The comparison value is made from S21.G00.06.001 under the S21.G00.06
                        // ancestor, followed by S21.G00.11.001 under the S21.G00.11 ancestor. If
                        // either ancestor is missing, the check is skipped and the item passes.
                        var groupe06 = rubrique.FindAncetre("S21.G00.06");
                        if (groupe06 != null)
                        {
                            string valeurSiretEtablissementDeclarant = groupe06.FindValeurDonneeDescendant_AsString("S21.G00.06.001", message, rubriquesFiltrees, action);

                            var groupe11 = rubrique.FindAncetre("S21.G00.11");
                            if (groupe11 != null)
                            {
                                string valeurN1Personne = groupe11.FindValeurDonneeDescendant_AsString("S21.G00.11.001", message, rubriquesFiltrees, action);

                                // Si siret de l'établissement déclarant = siret de l'établissement du salarié donc
                                if (String.Compare(valeur, valeurSiretEtablissementDeclarant + valeurN1Personne) == 0)
                                {
                                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                                    return false;
                                }
                            }
                        }
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Le SIRET doit être cohérent pour la nature du contrat
        /// </summary>
        /// <remarks>CCH-13</remarks>
        [Serializable]
        class CCH13 : SxxControleDonnee // Cohérence
        {
            /// <summary>
            /// Checks the Siret key with UbiString.VerifyFrenchSIRET unless the contract nature,
            /// the APE code of the establishment and S21.G00.40.008 fall into one of the exempt
            /// combinations.
            /// </summary>
            internal CCH13(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 3; } }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                                               MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // An empty value, version P19V01, and the IRC, IP and TDS messages all skip the
                // check and return true.
                if (!String.IsNullOrEmpty(valeur) && rubrique.Dsn.VersionDSN != VersionDSN_Cahier.P19V01 &&
                    message != MessageDADSU_Cahier.IRC && message != MessageDADSU_Cahier.IP && message != MessageDADSU_Cahier.TDS)
                {
                    var contrat = rubrique.Dsn.FindContrat(rubrique);
                    FDSNEtablissement etablissement = rubrique.Dsn.FindEtablissement(rubrique);
                    // On contrôle les règles 9 et 10 de la NI en format court
                    List<RubriqueBase> rubriquesFiltrees = InitRubriquesFiltrees(rubrique);
                    string natureSalarie = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.40.008", message, rubriquesFiltrees, action);

                    // Both the contract and the establishment must be found; if either is missing
                    // the value passes without any Siret check.
                    if (contrat != null && etablissement != null)
                    {
                        bool isControleActif = true;

                        // Each case with a when guard exempts the value only if its guard holds;
                        // otherwise no other case matches and isControleActif stays true. For
                        // example, nature "04" with APE code "7810Z" (any case) is exempt, but
                        // nature "04" with any other code is checked. Nature "03" is always
                        // exempt.
                        switch (contrat.Nature)
                        {
                            case "03": isControleActif = false; break;
                            case "04" when String.Compare(etablissement.CodeApet, "7810Z", true) == 0 ||
                                           String.Compare(etablissement.CodeApet, "7820Z", true) == 0: isControleActif = false; break;
                            case "01" when natureSalarie == "82": isControleActif = false; break;
                            case "02" when natureSalarie == "61" &&
                                           (String.Compare(etablissement.CodeApet, "7810Z", true) == 0 ||
                                            String.Compare(etablissement.CodeApet, "7820Z", true) == 0): isControleActif = false; break;
                        }

                        // Reached with isControleActif still true, for example nature "01" with
                        // S21.G00.40.008 "10"; the value must then pass the Siret verification,
                        // otherwise an error is created.
                        if (isControleActif && !UbiString.VerifyFrenchSIRET(valeur))
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }

                return true;
            }
        }
        #endregion
    }

    /// <summary>
    /// Type ou numéro de contrat du salarié
    /// </summary>
    public class S21_G00_40_037 : SxxDonnee
    {
        /// <summary>
        /// No controls and no conditional rule are added, so the item relies on the base SxxDonnee
        /// behaviour except for change notification.
        /// </summary>
        public S21_G00_40_037(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        /// <summary>
        /// Every change is passed to the nearest S21.G00.40 ancestor group, which memorises this
        /// item; nothing happens if no such ancestor exists. The old and new values are not read
        /// here.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe parent = rubrique.FindAncetre("S21.G00.40");
            if (parent != null)
                parent.MemoriseValeur(rubrique);
        }
    }

    /// <summary>
    /// Date de début de versement du salaire
    /// </summary>
    [Serializable]
    public class S21_G00_40_020 : SxxDonnee
    {
        public S21_G00_40_020(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }

    /// <summary>
    /// Destinataire des déclarations sociales nominatives
    /// </summary>
    [Serializable]
    public class S21_G00_40_021 : SxxDonnee
    {
        public S21_G00_40_021(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            // Attaches SIM_13 to the item's control list; the CCH12 and CCH13 classes declared
            // below are not added in this constructor.
            Controles.Add(new SIM_13(this));
        }

        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe parent = rubrique.FindAncetre("S21.G00.40");
            if (parent != null)
                parent.MemoriseValeur(rubrique);
        }

        /// <summary>
        /// Required when S21.G00.40.007 is "02" or "03" and S21.G00.40.008 is "99". For example,
        /// "02" with "10" returns false, and "01" with "99" also returns false.
        /// </summary>
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique,
                                                           MessageDADSU_Cahier message,
                                                           List<RubriqueBase> rubriquesFiltrees,
                                                           Action action, bool pourEclatement)
        {
            string sitAgent = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.40.007", message, rubriquesFiltrees, action);
            string typeContrat = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.40.008", message, rubriquesFiltrees, action);
            if (String.Compare(sitAgent, "02") == 0 ||
                String.Compare(sitAgent, "03") == 0)
                if (String.Compare(typeContrat, "99") == 0)
                    return true;

            return false;
        }

        #region Controles

        [Serializable]
        class CCH12 : SxxControleDonnee
        {
            /// <summary>
            /// For the values "09" and "10", the contract found for this item must have nature "02"
            /// or "03". For example, value "09" with nature "01" is an error, and value "11" is not
            /// checked at all.
            /// </summary>
            internal CCH12(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 2; } }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                if (String.Compare(valeur, "09") == 0 ||
                    String.Compare(valeur, "10") == 0)
                {
                    var contrat = rubrique.Dsn.FindContrat(rubrique);
                    if (String.Compare(contrat.Nature, "02") != 0 && String.Compare(contrat.Nature, "03") != 0)
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Le Motif de Recours est obligatoire pour les contrats DNS-11 et DNS-40
        /// </summary>
        /// <remarks>CCH-13</remarks>
        [Serializable]
        class CCH13 : SxxControleDonnee // Cohérence
        {
            internal CCH13(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 3; } }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                                               MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // The four flags start false. For versions after P19V01, the error is raised only
                // when all four end up true; each flag stands for one condition under which the
                // value "11" is refused.
                bool isControleDNS11Actif = false;
                bool isControleCodeApetActif = false;
                bool isControleCodeDnsActif = false;
                bool isControleSirenSirenetActif = false;

                // Only the value "11" is examined; every other value returns true at the end.
                if (String.Compare(valeur, "11") == 0)
                {
                    var contrat = rubrique.Dsn.FindContrat(rubrique);

                    // S21.G00.40.007 != (04) Apprentis
                    if (rubrique.Dsn.VersionDSN > VersionDSN_Cahier.P19V01)
                    {
                        // First condition: the contract nature is not "04".
                        if (String.Compare(contrat.Nature, "04") != 0)
                        {
                            isControleDNS11Actif = true;
                        }

                        // Vérifier les codes 7810Z et 7820Z
                        FDSNEtablissement etablissement = rubrique.Dsn.FindEtablissement(rubrique);
                        // Second condition: the APE code is neither "7810Z" nor "7820Z". This
                        // comparison is case-sensitive, unlike the case-insensitive APE tests in
                        // the Siret control of S21_G00_40_019.
                        if (etablissement.CodeApet != "7810Z" && etablissement.CodeApet != "7820Z")
                        {
                            isControleCodeApetActif = true;
                        }

                        // Vérifier la valeur des codes nature activité
                        List<RubriqueBase> rubriquesFiltrees = InitRubriquesFiltrees(rubrique);
                        // Despite its name, sitAgent here holds sibling S21.G00.40.008, not
                        // S21.G00.40.007. The third condition holds when that value is neither
                        // "64" nor "65", which includes a missing value.
                        string sitAgent = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.40.008", message, rubriquesFiltrees, action);
                        if (sitAgent != "64" && sitAgent != "65")
                        {
                            isControleCodeDnsActif = true;
                        }

                        // Vérifier la concordance des SIRET/SIREN
                        string valeurSiret = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.40.019", message, rubriquesFiltrees, action);
                        var groupe06 = rubrique.FindAncetre("S21.G00.06");
                        List<RubriqueBase> rubriquesFiltreesGrp06 = InitRubriquesFiltrees(groupe06);
                        // The declaring Siret is rebuilt from S21.G00.06.001 under the S21.G00.06
                        // ancestor, plus the établissement Nic, using a filtered list built for
                        // that group rather than for this item.
                        string valeurSirenSiret = groupe06.FindValeurDonneeDescendant_AsString("S21.G00.06.001", message, rubriquesFiltreesGrp06, action) + etablissement.Nic;
                        // Fourth condition: the employee's Siret (sibling S21.G00.40.019) is empty
                        // or equals the declaring Siret, ignoring case. In other words, the value
                        // "11" is accepted only when the employee works in a different
                        // establishment, or when one of the other three conditions fails.
                        if (String.IsNullOrEmpty(valeurSiret) || valeurSirenSiret.Equals(valeurSiret, StringComparison.InvariantCultureIgnoreCase))
                        {
                            isControleSirenSirenetActif = true;
                        }

                        // For example, nature "01", an APE code other than the two listed,
                        // S21.G00.40.008 "10" and an empty S21.G00.40.019 set all four flags, so
                        // the value "11" is rejected.
                        if (isControleDNS11Actif && isControleCodeApetActif && isControleCodeDnsActif && isControleSirenSirenetActif)
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                    else if (String.Compare(contrat.Nature, "03") != 0)
                    {
                        // Control version DSN 19.0
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }

                }
                return true;
            }
        }
     
        /// <summary>
        /// Le Motif de Recours doit être renseigné pour les CDD et les contrats de mission.
        /// Ce contrôle est de type métier Sage l’erreur sera alors de niveau information.
        /// </summary>
        [Serializable]
        class SIM_13 : SxxControleDonnee // Simple
        {
            /// <summary>
            /// Codes are searched as substrings of this comma-separated text with string.Contains,
            /// so the sibling values "02" and "03" are both found.
            /// </summary>
            private string _codesNatureContratAControler = "02,03";

            /// <summary>
            /// Attached by the S21_G00_40_021 constructor; when a value is present, it checks that
            /// sibling S21.G00.40.007 is one of the listed codes.
            /// </summary>
            internal SIM_13(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.SIM; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 3; } }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // An empty value passes. Otherwise a missing S21.G00.40.007, or one not found in
                // _codesNatureContratAControler, produces an error.
                if (!String.IsNullOrEmpty(valeur))
                {
                    List<RubriqueBase> rubriquesFiltrees = InitRubriquesFiltrees(rubrique);
                    var typeContrat = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.40.007", message, rubriquesFiltrees, action);

                    if (typeContrat == null || !_codesNatureContratAControler.Contains(typeContrat))
                    {
                            // Unlike the other controls, the error is created with
                            // NatureErreur.Avertissement and its own message instead of the
                            // default error built by CreateRubriqueErreur(rubrique).
                            rubriqueErreur = CreateRubriqueErreur(rubrique, NatureErreur.Avertissement, "Avertissement métier : Attention, vous avez déclaré un motif de recours pour le salarié, son contrat doit être égal à un CDD ou un contrat de mission.");
                            return false;
                    }
                }
                return true;
            }
        }
        #endregion
    }

    /// <summary>
    /// Dispositif de politique de l'emploi du contrat du salarié
    /// </summary>
    [Serializable]
    public class S21_G00_40_022 : SxxDonnee
    {
        /// <summary>
        /// No controls are attached; only the list validation is changed for this item.
        /// </summary>
        public S21_G00_40_022(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        /// <summary>
        /// From P19V01 onward (greater than or equal), the list check is skipped and any value is
        /// accepted; earlier versions fall back to the base list validation. For example, with
        /// version P19V01 any code returns true.
        /// </summary>
        protected override bool _valideListe(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                                             MessageDADSU_Cahier message)
        {
            // A partir de la version 19.1, la liste des codes peut changer en fonction du SIRET
            if (rubrique.Dsn.VersionDSN >= VersionDSN_Cahier.P19V01)
                return true;

            return base._valideListe(valeur, ref rubriqueErreur, rubrique, message);
        }
    }

    /// <summary>
    /// Complément mission intérimaire
    /// </summary>
    [Serializable]
    public class S21_G00_40_023 : SxxDonnee
    {
        /// <summary>
        /// Like S21_G00_40_037, this item adds no control and only notifies its S21.G00.40 ancestor
        /// when its value changes.
        /// </summary>
        public S21_G00_40_023(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        /// <summary>
        /// The change is forwarded to the nearest S21.G00.40 ancestor through MemoriseValeur;
        /// without such an ancestor the change is ignored.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe parent = rubrique.FindAncetre("S21.G00.40");
            if (parent != null)
                parent.MemoriseValeur(rubrique);
        }
    }

    /// <summary>
    /// Catégorie professionnelle
    /// </summary>
    [Serializable]
    public class S21_G00_40_024 : SxxDonnee
    {
        public S21_G00_40_024(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }

    /// <summary>
    /// Classification conventionnelle
    /// </summary>
    [Serializable]
    public class S21_G00_40_025 : SxxDonnee
    {
        public S21_G00_40_025(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }

    /// <summary>
    /// Numéro interne de l’établissement occupé par le salarié lorsqu’il est différent du SIRET
    /// </summary>
    [Serializable]
    public class S21_G00_40_026 : SxxDonnee
    {
        public S21_G00_40_026(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }

    /// <summary>
    /// Structure des rémunérations
    /// </summary>
    [Serializable]
    public class S21_G00_40_027 : SxxDonnee
    {
        /// <summary>
        /// Becomes mandatory depending on S21.G00.40.033, and declares a control that rejects a
        /// value for some S21.G00.40.029 codes.
        /// </summary>
        public S21_G00_40_027(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        /// <summary>
        /// Required when S21.G00.40.033 is filled in and does not start with "C". The test ignores
        /// case using DadsuCultureInfo, so "C123" and "c123" are not required, "A123" is required,
        /// and an empty or missing S21.G00.40.033 returns false.
        /// </summary>
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique,
                                                           MessageDADSU_Cahier message,
                                                           List<RubriqueBase> rubriquesFiltrees,
                                                           Action action, bool pourEclatement)
        {
            // [DSN][2019.0] CCH13
            // Obligatoire si la structure du versement (S21.G00.40.033) est renseignée et ne commence pas par C
            string structureVersement = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.40.033", message, rubriquesFiltrees, action);

            Boolean existe = false;
            if (!String.IsNullOrEmpty(structureVersement))
            {
                existe = !structureVersement.StartsWith("C", true, CultureInfoHelper.DadsuCultureInfo);
            }

            return existe;
        }

        /// <summary>
        /// Control number attached to the error raised when S21.G00.40.033 makes this item
        /// mandatory but it is empty.
        /// </summary>
        internal override String NumeroControlePourErreur_RubriqueObligatoire
        {
            get { return "CCH-13"; }
        }

        #region Controles

        [Serializable]
        class CCH11 : SxxControleDonnee // Format
        {
            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                                               MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // Sibling S21.G00.40.029 is read before the emptiness test. An error is raised
                // only when that sibling is "01", "03" or "04" and this item is filled in; for
                // example, "03" with an empty value passes.
                List<RubriqueBase> rubriquesFiltrees = InitRubriquesFiltrees(rubrique);
                string avantageNature = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.40.029", message, rubriquesFiltrees, action);

                if (String.Compare(avantageNature, "01") == 0 ||
                    String.Compare(avantageNature, "03") == 0 ||
                    String.Compare(avantageNature, "04") == 0)
                    if (!String.IsNullOrEmpty(valeur)) // on examine si le champs est alimenté
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                return true;
            }
        }
        #endregion
    }

    /// <summary>
    /// Nature avantage en nature du salarié
    /// </summary>
    [Serializable]
    public class S21_G00_40_028 : SxxDonnee
    {
        /// <summary>
        /// No control is attached in the constructor; the nested control rejects a value for some
        /// S21.G00.40.029 codes.
        /// </summary>
        public S21_G00_40_028(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #region Controles

        [Serializable]
        class CCH11 : SxxControleDonnee // Format
        {
            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }

            /// <summary>
            /// Static list shared by every instance of this control and searched by exact match; a
            /// missing S21.G00.40.029 (null) is not in it, so the value passes.
            /// </summary>
            private readonly static List<String> _TypesGestionAssurance = new List<String>() { "01", "03", "04" };

            /// <summary>
            /// A filled-in value with S21.G00.40.029 equal to "01", "03" or "04" is an error. For
            /// example, "02" with a value passes, and any code with an empty value passes.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                                               MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // Si le champs est alimenté
                if (!String.IsNullOrEmpty(valeur))
                {
                    // On récupère la valeur de type d’avantage nature (S21.G00.40.029)
                    List<RubriqueBase> rubriquesFiltrees = InitRubriquesFiltrees(rubrique);
                    string avantageNature = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.40.029", message, rubriquesFiltrees, action);

                    if (_TypesGestionAssurance.Contains(avantageNature))
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
        }
        #endregion
    }

    /// <summary>
    /// Périodicité des versements des avantages en nature
    /// </summary>
    [Serializable]
    public class S21_G00_40_029 : SxxDonnee
    {
        public S21_G00_40_029(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }

    /// <summary>
    /// Montant net des avantages en nature
    /// </summary>
    [Serializable]
    public class S21_G00_40_030 : SxxDonnee
    {
        /// <summary>
        /// No control is attached in the constructor; the nested control limits when a value may be
        /// given.
        /// </summary>
        public S21_G00_40_030(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #region Controles

        [Serializable]
        class CCH11 : SxxControleDonnee // Format
        {
            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                                               MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // Si le champs est alimenté
                if (!String.IsNullOrEmpty(valeur))
                {
                    // On récupère la valeur de type d’avantage nature (S21.G00.40.029)
                    List<RubriqueBase> rubriquesFiltrees = InitRubriquesFiltrees(rubrique);
                    string avantageNature = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.40.029", message, rubriquesFiltrees, action);

                    // A filled-in value is accepted only when S21.G00.40.029 is "03" or "04"; a
                    // missing S21.G00.40.029 compares as different from both, so it also leads to
                    // an error.
                    if (String.Compare(avantageNature, "03") != 0 && String.Compare(avantageNature, "04") != 0)
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
        }
        #endregion
    }

    /// <summary>
    /// Périodicité versement
    /// </summary>
    [Serializable]
    public class S21_G00_40_031 : SxxDonnee
    {
        /// <summary>
        /// Same rule as S21_G00_40_030: this value is allowed only alongside S21.G00.40.029 codes
        /// "03" or "04".
        /// </summary>
        public S21_G00_40_031(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #region Controles

        [Serializable]
        class CCH11 : SxxControleDonnee // Format
        {
            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                                               MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // Si le champs est alimenté
                if (!String.IsNullOrEmpty(valeur))
                {
                    // On récupère la valeur de type d’avantage nature (S21.G00.40.029)
                    List<RubriqueBase> rubriquesFiltrees = InitRubriquesFiltrees(rubrique);
                    string avantageNature = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.40.029", message, rubriquesFiltrees, action);

                    // For example, a filled-in value with S21.G00.40.029 "02" or missing is
                    // rejected, and an empty value always passes.
                    if (String.Compare(avantageNature, "03") != 0 && String.Compare(avantageNature, "04") != 0)
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
        }
        #endregion
    }

    /// <summary>
    /// Nature assiette versement
    /// </summary>
    [Serializable]
    public class S21_G00_40_032 : SxxDonnee
    {
        /// <summary>
        /// The nested control allows a value here only for one S21.G00.40.029 code.
        /// </summary>
        public S21_G00_40_032(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #region Controles

        [Serializable]
        class CCH11 : SxxControleDonnee // Format
        {
            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                                               MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // On récupère la valeur de type d’avantage nature (S21.G00.40.029)
                List<RubriqueBase> rubriquesFiltrees = InitRubriquesFiltrees(rubrique);
                string avantageNature = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.40.029", message, rubriquesFiltrees, action);

                // Any S21.G00.40.029 other than "02", including a missing one, makes a filled-in
                // value an error; with "02" every value passes here.
                if (String.Compare(avantageNature, "02") != 0)
                    if (!String.IsNullOrEmpty(valeur)) // Si le champs est alimenté
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                return true;
            }
        }
        #endregion
    }

    /// <summary>
    /// Structure du versement
    /// </summary>
    [Serializable]
    public class S21_G00_40_033 : SxxDonnee
    {
        /// <summary>
        /// Ties S21.G00.40.029 to this item both ways: code "02" makes it mandatory, while codes
        /// "01", "03" and "04" forbid a value.
        /// </summary>
        public S21_G00_40_033(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique,
                                                           MessageDADSU_Cahier message,
                                                           List<RubriqueBase> rubriquesFiltrees,
                                                           Action action, bool pourEclatement)
        {
            string valeur = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.40.029", message, rubriquesFiltrees, action);
            // A missing S21.G00.40.029 compares as non-zero, so the item is then not mandatory.
            return String.Compare(valeur, "02") == 0;
        }

        /// <summary>
        /// Control number attached to the error raised when S21.G00.40.029 is "02" and this item is
        /// empty.
        /// </summary>
        internal override String NumeroControlePourErreur_RubriqueObligatoire
        {
            get { return "CCH-12"; }
        }

        #region Controles

        [Serializable]
        class CCH11 : SxxControleDonnee // Format
        {
            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                                               MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                if (!String.IsNullOrEmpty(valeur)) // Si le champs est alimenté
                {
                    // On récupère la valeur de type d’avantage nature (S21.G00.40.029)
                    List<RubriqueBase> rubriquesFiltrees = InitRubriquesFiltrees(rubrique);
                    string avantageNature = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.40.029", message, rubriquesFiltrees, action);

                    // A value given alongside S21.G00.40.029 "01", "03" or "04" is an error; any
                    // other code, including a missing one, passes.
                    if (String.Compare(avantageNature, "01") == 0 ||
                        String.Compare(avantageNature, "03") == 0 ||
                        String.Compare(avantageNature, "04") == 0)
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Si la date S21.G00.40.032 est antérieure au 01 01 2010, S21.G00.40.033 doit être de la forme Cxxx
        /// </summary>
        /// <remarks>CCH13</remarks>
        /// [DSN][2019.0] CCH13
        [Serializable]
        class CCH13 : SxxControleDonnee // Cohérence
        {
            /// <summary>
            /// Reference passed as the second argument of DADSUDateHelper.CompareStringDateTime
            /// against the S21.G00.40.032 value.
            /// </summary>
            private const String DateComparaison = "01012010";

            internal CCH13(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 3; } }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                                               MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // The check needs both this value and sibling S21.G00.40.032 to be filled in; if
                // either is empty, the value passes.
                if (!String.IsNullOrEmpty(valeur))
                {
                    // On récupère la valeur de la date de l’avantage (S21.G00.40.032)
                    var rubriquesFiltrees = InitRubriquesFiltrees(rubrique);
                    string avantageVersementDate = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.40.032", message, rubriquesFiltrees, action);

                    if (!String.IsNullOrEmpty(avantageVersementDate))
                    {
                        // Matches "C" followed by exactly three word characters, case-sensitive:
                        // "CA12" matches, while "cA12", "C12" and "CA123" do not.
                        var structureVersementPattern = "^C(\\w{3})$";
                        // Error only when the S21.G00.40.032 value compares earlier than
                        // DateComparaison and this value does not match the pattern; on or after
                        // that reference any structure passes.
                        if (DADSUDateHelper.CompareStringDateTime(avantageVersementDate, DateComparaison) < 0 &&
                            !System.Text.RegularExpressions.Regex.IsMatch(valeur, structureVersementPattern,
                                System.Text.RegularExpressions.RegexOptions.Compiled)
                           )
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
            }
        }
        #endregion
    }

    /// <summary>
    /// Type ou numéro de contrat de travail précédent
    /// </summary>
    [Serializable]
    public class S21_G00_40_038 : SxxDonnee
    {
        /// <summary>
        /// Like S21_G00_40_037, this item has no controls and only reports its changes to the
        /// S21.G00.40 ancestor.
        /// </summary>
        public S21_G00_40_038(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        /// <summary>
        /// Forwards each change to the nearest S21.G00.40 ancestor through MemoriseValeur, and does
        /// nothing when that ancestor is absent.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe parent = rubrique.FindAncetre("S21.G00.40");
            if (parent != null)
                parent.MemoriseValeur(rubrique);
        }
    }
}
