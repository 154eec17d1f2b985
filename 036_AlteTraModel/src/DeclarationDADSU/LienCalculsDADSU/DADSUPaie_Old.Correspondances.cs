/*
 * Fills the lookup tables that tie DADS-U rubric codes, written as dotted strings such as
 * "S30.G01.00.002", to named target fields for the sender, company, declaration, employee,
 * activity and inactivity periods, contracts with bodies, fees and establishments. One private
 * method does all the filling through Add calls on class-level collections, so it has to run
 * before anything looks a code up in them. Address rubrics take a separate route: each address
 * group's code goes into SuffixeGroupesAdresse, and the address fields are listed once under the
 * "SXX." prefix instead of being repeated for every group.
 */
namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU
{
    using AlteTra.CalculsDADSU.Main;

    public partial class DADSUPaie_Old : DADSUBase
    {
        /// <summary>
        /// Only adds entries: it makes no lookup, clears nothing and checks nothing, so a code that
        /// is already present in a collection, or a second call, depends entirely on how that
        /// collection's Add treats repeated keys. Target names are plain strings, so a misspelt
        /// target name is not caught here. The collection each line calls is what puts an entry in
        /// a given table.
        /// </summary>
        private void _initialiseCorrespondancesDADSUPaie()
        {
            // The opening entries are not in rubric order. S48, S80, S40, S65 and S30 codes come
            // before the sectioned blocks that start at S10, so finding where a rubric is mapped
            // means searching the whole method, not just the block headed by its segment.
            CorrespondancesSalarieDADSUPaie.Add("S48.G10.05.012.006", "Salarie_DateSignatureEmploiAide");
            CorrespondancesSalarieDADSUPaie.Add("S48.G10.05.012.007", "Salarie_ReferenceEmploiAide");

            //---------------------------------
            // S80
            //---------------------------------
            CorrespondancesEtablissementDADSUPaie.Add("S80.G62.05.001", "Etablissement_AssujettiContributionApprentissageV01X06");
            // The S80.G62.05 and S80.G62.10 codes feed targets whose names end in V01X06. The
            // S80.G62.00 codes further down feed the same names without that ending, so the two
            // sets stay separate keys and separate targets in the establishment table.
            CorrespondancesEtablissementDADSUPaie.Add("S80.G62.05.003", "Etablissement_AssujettiContributionSupplementaireApprentissageV01X06");
            CorrespondancesEtablissementDADSUPaie.Add("S80.G62.10.001", "Etablissement_AssujettiFormationContinueV01X06");

            CorrespondancesSalarieDADSUPaie.Add("S40.G28.05.029.005", "Salarie_CategorieAbattement");

            // The seven consecutive S48.G55.20 sub-rubrics, .001 to .007, all go to the sender
            // table. The S48.G55.00 and S48.G55.05 codes further down go to the employee table
            // instead.
            CorrespondancesEmetteurDADSUPaie.Add("S48.G55.20.001", "Emetteur_SignataireNom");
            CorrespondancesEmetteurDADSUPaie.Add("S48.G55.20.002", "Emetteur_SignatairePrenom");
            CorrespondancesEmetteurDADSUPaie.Add("S48.G55.20.003", "Emetteur_SignataireQualite");
            CorrespondancesEmetteurDADSUPaie.Add("S48.G55.20.004", "Emetteur_SignataireLieu");
            CorrespondancesEmetteurDADSUPaie.Add("S48.G55.20.005", "Emetteur_SignataireDate");
            CorrespondancesEmetteurDADSUPaie.Add("S48.G55.20.006", "Emetteur_SignatairePersonneAJoindre");
            CorrespondancesEmetteurDADSUPaie.Add("S48.G55.20.007", "Emetteur_SignataireTelephone");

            // The S48.G10.02 group is split between two tables. Elements .001, .010, .011 and .012
            // go to the employee table here, while .013 to .016 go to the activity-period table a
            // few lines further on.
            CorrespondancesSalarieDADSUPaie.Add("S48.G10.02.001", "Salarie_AssujettiPublic");
            CorrespondancesSalarieDADSUPaie.Add("S48.G10.02.010", "Salarie_ConventionPublic");
            CorrespondancesSalarieDADSUPaie.Add("S48.G10.02.011", "Salarie_EmployeurPublic");
            CorrespondancesSalarieDADSUPaie.Add("S48.G10.02.012", "Salarie_AffectationPublic");

            // These four S80.G62.00 codes are the counterparts of the V01X06 entries above. Each
            // maps to a target name without that ending.
            CorrespondancesEtablissementDADSUPaie.Add("S80.G62.00.001", "Etablissement_AssujettiContributionApprentissage");
            CorrespondancesEtablissementDADSUPaie.Add("S80.G62.00.003", "Etablissement_AssujettiContributionSupplementaireApprentissage");
            CorrespondancesEtablissementDADSUPaie.Add("S80.G62.00.005", "Etablissement_AssujettiFormationContinue");
            CorrespondancesEtablissementDADSUPaie.Add("S80.G62.00.008", "Etablissement_AssujettiParticipationEffortContruction");

            // S30.G01.00.020 is added here rather than with the other S30.G01.00 codes in the S30
            // block, which run only up to .019.
            CorrespondancesSalarieDADSUPaie.Add("S30.G01.00.020", "Salarie_Email");
            CorrespondancesSalarieDADSUPaie.Add("S40.G10.05.019", "Salarie_MotifCDD");

            // From here to the S65 lines, every entry goes to the activity-period table, including
            // those whose target name begins with Salarie_ or SalariePoste_. The target name's
            // prefix does not decide the table; the collection called does.
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S40.G30.40.006", "PeriodeActivite_AssietteCICE");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S48.G10.02.013", "SalariePoste_CodeStatutEmploi_SecteurPublic");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S48.G10.02.014", "SalariePoste_DateAdhesionAssuranceChomage_SecteurPublic");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S48.G10.02.015", "SalariePoste_DateDenonciationAssuranceChomage_SecteurPublic");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S48.G10.02.016", "SalariePoste_DateEffetConvention_SecteurPublic");
            // The S40.G10.10.002 sub-rubrics .001, .002, .003, .004 and .006 each feed their own
            // public-sector code target. All of them go to the activity-period table.
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S40.G10.10.002.001", "Salarie_CodeStatutAppartenancePublic");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S40.G10.10.002.002", "Salarie_CodeStatutJuridiquePublic");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S40.G10.10.002.003", "Salarie_CodeCategorieServicePublic");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S40.G10.10.002.004", "Salarie_CodeEmploiStatutairePublic");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S40.G10.10.002.006", "Salarie_CodeCategorieStatutairePublic");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S40.G10.10.024", "Salarie_CodePositionStatutairePublic");
            // Both S40.G15.10.013 sub-rubrics go to the activity-period table, while the
            // S40.G15.00 and S40.G15.05 codes in the S40 block go mostly to the employee table.
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S40.G15.10.013.001", "Salarie_CodeModaliteExercicePublic");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S40.G15.10.013.002", "Salarie_CodeModaliteCotisationPublic");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S53.G01.00.006", "Salarie_RAFPNomEtablissement");
            // The S53.G01.00.007 sub-rubrics .001 and .002 split one identifier into separate
            // SIREN and NIC targets, the same split used for the S10 and S20 identifiers.
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S53.G01.00.007.001", "Salarie_RAFPSiren");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S53.G01.00.007.002", "Salarie_RAFPNic");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S53.G01.00.012", "Salarie_RAFPNumeroContrat");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S53.G01.00.020", "Salarie_RAFPCodeEmployeur");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S40.G30.06.002.001", "Salarie_BaseBruteExoneration");

            // These S65.G05 codes sit here, apart from the block headed S65 below, which holds
            // only S65.G40 codes. All three go to the employee table.
            CorrespondancesSalarieDADSUPaie.Add("S65.G05.00.001", "Salarie_DateDebutPenibilite");
            CorrespondancesSalarieDADSUPaie.Add("S65.G05.00.002", "Salarie_DateFinPenibilite");
            CorrespondancesSalarieDADSUPaie.Add("S65.G05.05.001", "Salarie_FacteurPenibilite");

            //---------------------------------
            // S10
            //---------------------------------
            CorrespondancesEmetteurDADSUPaie.Add("S10.G01.00.001.001", "Emetteur_SIREN");
            // The S10.G01.00.001 sub-rubrics .001 and .002 feed Emetteur_SIREN and Emetteur_NIC.
            // The same two targets are fed again from S10.G01.05.013 below.
            CorrespondancesEmetteurDADSUPaie.Add("S10.G01.00.001.002", "Emetteur_NIC");
            CorrespondancesEmetteurDADSUPaie.Add("S10.G01.00.002", "Emetteur_RaisonSociale");
            // The sender's address is not mapped field by field. Only its group code, held in a
            // class constant, is added to SuffixeGroupesAdresse, in line with the sender's other
            // entries.
            SuffixeGroupesAdresse.Add(CstAdresseEmetteur);
            CorrespondancesEmetteurDADSUPaie.Add("S10.G01.00.004", "Emetteur_Reference");
            // The software name, publisher and version are keyed by class constants instead of
            // literal codes. Their rubric codes change through those constants, not on these
            // lines.
            CorrespondancesEmetteurDADSUPaie.Add(CstNomLogiciel, "Emetteur_NomLogiciel");
            CorrespondancesEmetteurDADSUPaie.Add(CstNomEditeur, "Emetteur_NomEditeur");
            CorrespondancesEmetteurDADSUPaie.Add(CstVersionLogiciel, "Emetteur_VersionLogiciel");
            CorrespondancesEmetteurDADSUPaie.Add("S10.G01.01.001.001", "Emetteur_Civilite");
            CorrespondancesEmetteurDADSUPaie.Add("S10.G01.01.001.002", "Emetteur_NomPrenom");
            CorrespondancesEmetteurDADSUPaie.Add("S10.G01.01.002", "Emetteur_DomaineIntervention");
            CorrespondancesEmetteurDADSUPaie.Add("S10.G01.01.005", "Emetteur_EMail");
            CorrespondancesEmetteurDADSUPaie.Add("S10.G01.01.006", "Emetteur_Telephone");
            CorrespondancesEmetteurDADSUPaie.Add("S10.G01.01.007", "Emetteur_Fax");
            // Emetteur_SIREN, Emetteur_NIC and Emetteur_EMail already have codes from
            // S10.G01.00.001 and S10.G01.01.005. The sender table therefore maps several codes to
            // one target, and a target name cannot be turned back into a single code.
            CorrespondancesEmetteurDADSUPaie.Add("S10.G01.05.013.001", "Emetteur_SIREN");
            CorrespondancesEmetteurDADSUPaie.Add("S10.G01.05.013.002", "Emetteur_NIC");
            CorrespondancesEmetteurDADSUPaie.Add("S10.G01.05.015.001", "Emetteur_EMail");

            //---------------------------------
            // S20
            //---------------------------------
            CorrespondancesEntrepriseDADSUPaie.Add("S20.G01.00.001", "Entreprise_SIREN");
            // In the S20.G01.00 group, elements .001, .002 and .008 go to the company table here.
            // Elements .003, .005, .006, .007 and .013 go to the declaration table in the next
            // block.
            CorrespondancesEntrepriseDADSUPaie.Add("S20.G01.00.002", "Entreprise_RaisonSociale");
            CorrespondancesEntrepriseDADSUPaie.Add("S20.G01.00.008", "Entreprise_NIC");
            // The company's address group is registered as a literal code. The sender,
            // result-declarant and workplace groups are registered through class constants, and
            // the employee, fee-beneficiary and establishment groups also use literals.
            SuffixeGroupesAdresse.Add("S20.G01.00.009");
            // The S20.G01.05 sub-rubrics carry another SIREN, NIC and e-mail. They are kept under
            // the separate Entreprise_CRE_ targets, apart from Entreprise_SIREN and
            // Entreprise_NIC.
            CorrespondancesEntrepriseDADSUPaie.Add("S20.G01.05.014.001", "Entreprise_CRE_SIREN");
            CorrespondancesEntrepriseDADSUPaie.Add("S20.G01.05.014.002", "Entreprise_CRE_NIC");
            CorrespondancesEntrepriseDADSUPaie.Add("S20.G01.05.016.001", "Entreprise_CRE_EMail");
            // The S20.G05.00 NIC and company name go to Entreprise_Resultat_ targets, distinct
            // from the company's own NIC and name. The address for this group is registered right
            // after as its own address group.
            CorrespondancesEntrepriseDADSUPaie.Add("S20.G05.00.010", "Entreprise_Resultat_NIC");
            CorrespondancesEntrepriseDADSUPaie.Add("S20.G05.00.011", "Entreprise_Resultat_RaisonSociale");
            SuffixeGroupesAdresse.Add(CstAdresseDeclarantResultat);
            // S20.G10.10.001 is added to the company table even though its target name begins with
            // Etablissement_.
            CorrespondancesEntrepriseDADSUPaie.Add("S20.G10.10.001", "Etablissement_AgrementANSP");

            //---------------------------------
            // S20
            //---------------------------------
            CorrespondancesDeclarationDADSUPaie.Add("S20.G01.00.003.001", "Declaration_DateDebut");
            // This second block headed S20 feeds the declaration table rather than the company
            // table. The start and end dates come in pairs of sub-rubrics: .003.001/.002 for the
            // declaration and .006.001/.002 for the corrective one.
            CorrespondancesDeclarationDADSUPaie.Add("S20.G01.00.003.002", "Declaration_DateFin");
            CorrespondancesDeclarationDADSUPaie.Add("S20.G01.00.005", "Declaration_Fraction");
            CorrespondancesDeclarationDADSUPaie.Add("S20.G01.00.006.001", "Declaration_DateDebutCorrective");
            CorrespondancesDeclarationDADSUPaie.Add("S20.G01.00.006.002", "Declaration_DateFinCorrective");
            CorrespondancesDeclarationDADSUPaie.Add("S20.G01.00.007", "Declaration_Devise");
            CorrespondancesDeclarationDADSUPaie.Add("S20.G01.00.013.002", "Declaration_NumeroOrdre");
            // Only sub-rubrics .002 and .004 of S20.G01.00.013 are given targets, the order number
            // and the previous order number.
            CorrespondancesDeclarationDADSUPaie.Add("S20.G01.00.013.004", "Declaration_NumeroOrdrePrecedente");

            //---------------------------------
            // S30
            //---------------------------------
            CorrespondancesSalarieDADSUPaie.Add("S30.G01.00.001", "Salarie_NoSS");
            // All S30.G01.00 codes go to the employee table. Element .008 is not a field entry but
            // an address group, registered in SuffixeGroupesAdresse between .007 and .009.
            CorrespondancesSalarieDADSUPaie.Add("S30.G01.00.002", "Salarie_NomFamille");
            CorrespondancesSalarieDADSUPaie.Add("S30.G01.00.003", "Salarie_Prenom");
            CorrespondancesSalarieDADSUPaie.Add("S30.G01.00.004", "Salarie_NomUsage");
            CorrespondancesSalarieDADSUPaie.Add("S30.G01.00.005", "Salarie_PrenomUsage");
            CorrespondancesSalarieDADSUPaie.Add("S30.G01.00.006", "Salarie_Surnom");
            CorrespondancesSalarieDADSUPaie.Add("S30.G01.00.007", "Salarie_Civilite");
            SuffixeGroupesAdresse.Add("S30.G01.00.008");
            CorrespondancesSalarieDADSUPaie.Add("S30.G01.00.009", "Salarie_DateNaissance");
            CorrespondancesSalarieDADSUPaie.Add("S30.G01.00.010", "Salarie_CommuneNaissance");
            CorrespondancesSalarieDADSUPaie.Add("S30.G01.00.011", "Salarie_DepartementNaissance");
            CorrespondancesSalarieDADSUPaie.Add("S30.G01.00.012", "Salarie_PaysNaissance");
            CorrespondancesSalarieDADSUPaie.Add("S30.G01.00.013", "Salarie_PaysNationalite");
            // Salarie_Code is also fed from S40.G10.00.019 in the next block, so two rubrics in
            // different segments end at the same employee target.
            CorrespondancesSalarieDADSUPaie.Add("S30.G01.00.019", "Salarie_Code");

            //---------------------------------
            // S40
            //---------------------------------
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S40.G01.00.001", "PeriodeActivite_DateDebut");
            // The S40 block mixes two tables. Dates, motifs, the establishment and workplace
            // details, contract codes and conventional status go to the activity-period table,
            // while population, multiple-employer flags, pay periodicity and similar codes go to
            // the employee table.
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S40.G01.00.002.001", "PeriodeActivite_MotifDebut");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S40.G01.00.003", "PeriodeActivite_DateFin");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S40.G01.00.004.001", "PeriodeActivite_MotifFin");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S40.G01.00.005", "PeriodeActivite_NIC_Etablissement");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S40.G05.00.001", "PeriodeActivite_NIC_LieuTravail");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S40.G05.00.002", "PeriodeActivite_RaisonSociale_LieuTravail");
            // The workplace address group is registered through a class constant between the
            // workplace name (.002) and its SIREN (.070).
            SuffixeGroupesAdresse.Add(CstAdresseLieuTravail);
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S40.G05.00.070", "PeriodeActivite_SIREN_LieuTravail");
            CorrespondancesSalarieDADSUPaie.Add("S40.G10.00.005", "Salarie_CodePopulation");
            CorrespondancesSalarieDADSUPaie.Add("S40.G10.00.008.001", "Salarie_EmployeursMultiples");
            CorrespondancesSalarieDADSUPaie.Add("S40.G10.00.008.002", "Salarie_EmploisMultiples");
            // The two S40.G10.00.009 sub-rubrics go to different tables: .001 feeds the
            // activity-period table and .002 feeds the employee table.
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S40.G10.00.009.001", "PeriodeActivite_DecalagePaie");
            CorrespondancesSalarieDADSUPaie.Add("S40.G10.00.009.002", "Salarie_PeriodicitePaiement");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S40.G10.00.010", "PeriodeActivite_Emploi");
            CorrespondancesSalarieDADSUPaie.Add("S40.G10.00.019", "Salarie_Code");
            CorrespondancesSalarieDADSUPaie.Add("S40.G10.00.034.001", "Salarie_TravailFrontalier");
            CorrespondancesSalarieDADSUPaie.Add("S40.G10.00.034.002", "Salarie_ZoneGeographique");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S40.G10.00.035", "PeriodeActivite_DatePaiement");
            CorrespondancesSalarieDADSUPaie.Add("S40.G10.00.037", "Salarie_LienParente");
            CorrespondancesSalarieDADSUPaie.Add("S40.G10.05.011.001", "Salarie_CategorieSocioProfessionnelle");
            CorrespondancesSalarieDADSUPaie.Add("S40.G10.05.011.002", "Salarie_ComplementSocioProfessionnelle");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S40.G10.05.012.001", "PeriodeActivite_CodeContratTravail");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S40.G10.05.012.002", "PeriodeActivite_DroitContratTravail");
            CorrespondancesSalarieDADSUPaie.Add("S40.G10.05.012.003", "Salarie_IntituleContratTravail");
            CorrespondancesSalarieDADSUPaie.Add("S40.G10.05.012.005", "Salarie_ReferenceContratTravail");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S40.G10.05.012.006", "PeriodeActivite_DateFinCDD");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S40.G10.05.018", "PeriodeActivite_PresentDernierVendrediAnnee");
            CorrespondancesSalarieDADSUPaie.Add("S40.G10.05.013.004", "Salarie_ModaliteActivite");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S40.G10.05.015.001", "PeriodeActivite_CodeStatutConventionnel");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S40.G10.05.015.002", "PeriodeActivite_StatutCategorielAgircArrco");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S40.G10.05.016", "PeriodeActivite_CodeConventionCollective");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S40.G10.05.017", "PeriodeActivite_ClassementConventionnel");
            CorrespondancesSalarieDADSUPaie.Add("S40.G10.06.001.001", "Salarie_NatureCaisseCP");
            CorrespondancesSalarieDADSUPaie.Add("S40.G10.06.001.002", "Salarie_NumeroCaisseCP");
            CorrespondancesSalarieDADSUPaie.Add("S40.G10.10.011.001", "Salarie_CategorieSocioProfessionnelle");
            CorrespondancesSalarieDADSUPaie.Add("S40.G10.10.011.002", "Salarie_ComplementSocioProfessionnelle");
            // PeriodeActivite_CodeContratTravail already receives S40.G10.05.012.001. This second
            // code maps to the same target in the activity-period table.
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S40.G10.10.012.001", "PeriodeActivite_CodeContratTravail");
            CorrespondancesSalarieDADSUPaie.Add("S40.G15.00.001", "Salarie_UniteTempsTravailContractuel");
            CorrespondancesSalarieDADSUPaie.Add("S40.G15.00.020.001", "Salarie_TauxTravailTempsPartiel");
            CorrespondancesSalarieDADSUPaie.Add("S40.G15.05.013.001", "Salarie_ModaliteTravail");
            // Salarie_UniteTempsTravailContractuel is fed from both S40.G15.00.001 and
            // S40.G15.05.025.001. The next sub-rubric, .002, goes to the establishment table
            // rather than the employee table.
            CorrespondancesSalarieDADSUPaie.Add("S40.G15.05.025.001", "Salarie_UniteTempsTravailContractuel");
            // This establishment target is fed a second time from S56.G01.00.011 in the S56 block.
            CorrespondancesEtablissementDADSUPaie.Add("S40.G15.05.025.002", "Etablissement_DureeTravailContractuelEtablissement");
            CorrespondancesSalarieDADSUPaie.Add("S40.G15.05.025.003", "Salarie_DureeTravailContractuelSalarie");
            // Four S40.G20.00.018 sub-rubrics, .002, .003, .004 and .011, each name a separate
            // compulsory-scheme target in the employee table.
            CorrespondancesSalarieDADSUPaie.Add("S40.G20.00.018.002", "Salarie_RegimeObligatoireMaladie");
            CorrespondancesSalarieDADSUPaie.Add("S40.G20.00.018.003", "Salarie_RegimeObligatoireAccidentTravail");
            CorrespondancesSalarieDADSUPaie.Add("S40.G20.00.018.004", "Salarie_RegimeObligatoireVieillesse");
            CorrespondancesSalarieDADSUPaie.Add("S40.G20.00.018.011", "Salarie_RegimeObligatoireExtension");
            // The four S40.G25.00 codes, .025 to .028, go to the activity-period table although
            // their target names begin with Salarie_.
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S40.G25.00.025", "Salarie_SectionAT");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S40.G25.00.026", "Salarie_RisqueAT");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S40.G25.00.027", "Salarie_BureauAT");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S40.G25.00.028", "Salarie_TauxAT");
            CorrespondancesSalarieDADSUPaie.Add("S40.G28.05.029.004", "Salarie_TauxAbattementFraisProfessionnels");
            // The two S40.G28.10.003 sub-rubrics give the start and end of the period a paid bonus
            // is attached to. Both go to the activity-period table.
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S40.G28.10.003.001", "PeriodeActivite_DebutPeriodeRattachementPrimeVersee");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S40.G28.10.003.002", "PeriodeActivite_FinPeriodeRattachementPrimeVersee");
            CorrespondancesSalarieDADSUPaie.Add("S40.G40.00.043", "Salarie_RemunerationPourboire");
            CorrespondancesSalarieDADSUPaie.Add("S40.G40.00.054", "Salarie_RemunerationMultiEtablissement");

            //---------------------------------
            // S42
            //---------------------------------
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S42.G05.05.001.002", "PeriodeActivite_NumeroRattachementIrcantec");
            // Both S42 codes go to the activity-period table. The group element .001.002 holds the
            // attachment number and .009 holds the code.
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S42.G05.05.009", "PeriodeActivite_CodeIrcantec");

            //---------------------------------
            // S43
            //---------------------------------
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S43.G05.05.001.001", "PeriodeActivite_CodeTypeContratCnracl");
            // The two S43.G05.05.001 sub-rubrics split into a contract-type code (.001) and an
            // attachment number (.002). Both go to the activity-period table.
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S43.G05.05.001.002", "PeriodeActivite_NumeroRattachementCnracl");

            //---------------------------------
            // S44
            //---------------------------------
            CorrespondancesSalarieDADSUPaie.Add("S44.G03.00.001", "Salarie_CodeExonerationRetraite");
            // The S44 block is split. S44.G03.00.001 goes to the employee table, while the
            // S44.G03.05 and S44.G40.05 codes go to the activity-period table.
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S44.G03.05.001", "PeriodeActivite_CodeAGIRCARRCO");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S44.G03.05.002", "PeriodeActivite_NumeroRattachementAGIRCARRCO");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S44.G40.05.002", "PeriodeActivite_AnneeRattachementSommeIsoleeAGIRCARRCO");

            //---------------------------------
            // S45
            //---------------------------------
            CorrespondancesSalarieDADSUPaie.Add("S45.G01.00.003", "Salarie_CodeCPAM");
            CorrespondancesSalarieDADSUPaie.Add("S45.G01.00.004", "Salarie_RangNaissance");
            // S45.G01.00 is split the same way: .003 and .004 go to the employee table and the
            // entry dates, family situation and child count go to the activity-period table. The
            // S45.G01.05 seniority codes also go to the activity-period table.
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S45.G01.00.001.001", "PeriodeActivite_DatePremiereEntree");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S45.G01.00.001.002", "PeriodeActivite_DateDerniereEntree");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S45.G01.00.002", "PeriodeActivite_CodeSituationFamiliale");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S45.G01.00.006", "PeriodeActivite_NbEnfants");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S45.G01.05.001.002", "SalariePoste_UniteAnciennete");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S45.G01.05.002", "SalariePoste_Anciennete");
            // The S45.G05 codes are spread over three tables by sub-group. The .00 and .25 codes
            // go to the contract-period table, the .05 codes to the event table and the .10 codes
            // to the contribution table.
            CorrespondancesSalarieContratOrganismePeriodeDADSUPaie.Add("S45.G05.00.001", "SalarieContratOrganismePeriode_ReferenceContrat");
            CorrespondancesSalarieContratOrganismePeriodeDADSUPaie.Add("S45.G05.00.002", "SalarieContratOrganismePeriode_CodeOption");
            CorrespondancesSalarieContratOrganismePeriodeDADSUPaie.Add("S45.G05.00.003", "SalarieContratOrganismePeriode_CodePopulation");
            CorrespondancesSalarieContratOrganismePeriodeDADSUPaie.Add("S45.G05.00.005", "SalarieContratOrganismePeriode_CodeOrganisme");
            CorrespondancesSalarieContratOrganismePeriodeDADSUPaie.Add("S45.G05.00.006", "SalarieContratOrganismePeriode_CodeDelegataireGestion");
            CorrespondancesSalarieContratOrganismeEvenementDADSUPaie.Add("S45.G05.05.001", "SalarieContratOrganismeEvenement_Code");
            CorrespondancesSalarieContratOrganismeEvenementDADSUPaie.Add("S45.G05.05.002", "SalarieContratOrganismeEvenement_Date");
            CorrespondancesSalarieContratOrganismePeriodeDADSUPaie.Add("S45.G05.25.001", "SalarieContratOrganismePeriode_NombreAyantsDroit");
            CorrespondancesSalarieContratOrganismePeriodeDADSUPaie.Add("S45.G05.25.002", "SalarieContratOrganismePeriode_NombreEnfantsAyantsDroit");
            CorrespondancesSalarieContratOrganismePeriodeDADSUPaie.Add("S45.G05.25.003", "SalarieContratOrganismePeriode_NombreAdultesAyantsDroit");
            CorrespondancesSalarieContratOrganismePeriodeDADSUPaie.Add("S45.G05.25.004", "SalarieContratOrganismePeriode_NombreAutresAyantsDroit");
            CorrespondancesSalarieContratOrganismePeriodeCotisationDADSUPaie.Add("S45.G05.10.001", "SalarieContratOrganismePeriodeCotisation_DateDebut");
            CorrespondancesSalarieContratOrganismePeriodeCotisationDADSUPaie.Add("S45.G05.10.002", "SalarieContratOrganismePeriodeCotisation_DateFin");

            //---------------------------------
            // S48
            //---------------------------------
            CorrespondancesSalarieDADSUPaie.Add("S48.G10.00.015", "Salarie_CodeAssujettissementAssuranceChomage");
            CorrespondancesSalarieDADSUPaie.Add("S48.G10.00.016", "Salarie_CodeExonerationAssuranceChomage");
            CorrespondancesSalarieDADSUPaie.Add("S48.G10.00.017", "Salarie_CodeAssujettissementGarantieSalaires");
            // Within S48.G10.00, only element .019 goes to the activity-period table; .015, .016
            // and .017 go to the employee table.
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S48.G10.00.019", "PeriodeActivite_AssuranceChomageSalaireBrut");
            CorrespondancesSalarieDADSUPaie.Add("S48.G55.00.001", "Salarie_MotifRuptureContratTravail");
            // The S48.G55.00.002 sub-rubrics .001 and .002 give the contract's start and end dates
            // as two separate employee targets. The S48.G55.05.002 pair below does the same for
            // the notice-type period.
            CorrespondancesSalarieDADSUPaie.Add("S48.G55.00.002.001", "Salarie_DateDebutContratTravail");
            CorrespondancesSalarieDADSUPaie.Add("S48.G55.00.002.002", "Salarie_DateFinContratTravail");
            CorrespondancesSalarieDADSUPaie.Add("S48.G55.00.003", "Salarie_DateNotificationRupture");
            CorrespondancesSalarieDADSUPaie.Add("S48.G55.00.004", "Salarie_DateLicenciement");
            CorrespondancesSalarieDADSUPaie.Add("S48.G55.00.005", "Salarie_DernierJourTravaille");
            CorrespondancesSalarieDADSUPaie.Add("S48.G55.00.006", "Salarie_ClauseNonConcurrence");
            CorrespondancesSalarieDADSUPaie.Add("S48.G55.00.010", "Salarie_VersementIndemniteTransactionnelle");
            CorrespondancesSalarieDADSUPaie.Add("S48.G55.00.015", "Salarie_DateSignatureRuptureConventionnelle");
            CorrespondancesSalarieDADSUPaie.Add("S48.G55.00.017", "Salarie_NombreMoisPreavisPap");
            CorrespondancesSalarieDADSUPaie.Add("S48.G55.00.018", "Salarie_DateAncienneteEntreprise");
            CorrespondancesSalarieDADSUPaie.Add("S48.G55.05.001", "Salarie_TypePreavis");
            CorrespondancesSalarieDADSUPaie.Add("S48.G55.05.002.001", "Salarie_DebutTypePreavis");
            CorrespondancesSalarieDADSUPaie.Add("S48.G55.05.002.002", "Salarie_FinTypePreavis");
            // S48.G55.15.001 is the only S48.G55 code sent to the activity-period table. The
            // employee table receives the rest, and the sender table receives the S48.G55.20
            // codes.
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S48.G55.15.001", "PeriodeActivite_CodeInstitutionRetraiteComplementaire");

            //---------------------------------
            // S54
            //---------------------------------
            CorrespondancesSalarieDADSUPaie.Add("S54.G05.05.001", "Salarie_ClasseExtensionCNBF");

            //---------------------------------
            // S56
            //---------------------------------
            CorrespondancesSalarieDADSUPaie.Add("S56.G01.00.001", "Salarie_NumeroAdhesionCIBTP");
            CorrespondancesSalarieDADSUPaie.Add("S56.G01.00.002.001", "Salarie_CodeUniteTempsTravail");
            CorrespondancesSalarieDADSUPaie.Add("S56.G01.00.002.002", "Salarie_QualifiantTempsTravail");
            // S56.G01.00.004 feeds SalariePoste_AncienneteAnnees in the activity-period table.
            // This is a different target from the SalariePoste_Anciennete fed by S45.G01.05.002.
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S56.G01.00.004", "SalariePoste_AncienneteAnnees");
            CorrespondancesSalarieDADSUPaie.Add("S56.G01.00.005", "Salarie_AncienneteProfessionBTP");
            CorrespondancesSalarieDADSUPaie.Add("S56.G01.00.006", "Salarie_BeneficiaireAssuranceChomage");
            CorrespondancesSalarieDADSUPaie.Add("S56.G01.00.007", "Salarie_TypeSalaireMoyen");
            CorrespondancesSalarieDADSUPaie.Add("S56.G01.00.009", "Salarie_TypeHoraire");
            CorrespondancesSalarieDADSUPaie.Add("S56.G01.00.010", "Salarie_DureeTravailContractuelSalarieBTP");
            CorrespondancesEtablissementDADSUPaie.Add("S56.G01.00.011", "Etablissement_DureeTravailContractuelEtablissement");
            // PeriodeActivite_CodeSituationFamiliale and PeriodeActivite_NbEnfants already receive
            // S45.G01.00.002 and .006. These S56 codes map to the same two targets.
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S56.G01.00.012", "PeriodeActivite_CodeSituationFamiliale");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S56.G01.00.013", "PeriodeActivite_NbEnfants");
            CorrespondancesSalarieDADSUPaie.Add("S56.G01.00.015", "Salarie_StatutCotisant");
            CorrespondancesSalarieDADSUPaie.Add("S56.G01.00.021", "Salarie_MetierBTP");
            CorrespondancesPeriodeActiviteDADSUPaie.Add("S56.G01.00.022", "PeriodeActivite_TypeAffiliationRetraiteComplementaire");
            CorrespondancesSalarieDADSUPaie.Add("S56.G01.00.026", "Salarie_ClassificationQualification");

            //---------------------------------
            // S60
            //---------------------------------
            CorrespondancesPeriodeInactiviteDADSUPaie.Add("S60.G05.00.001", "PeriodeInactivite_Motif");
            CorrespondancesPeriodeInactiviteDADSUPaie.Add("S60.G05.00.002", "PeriodeInactivite_DateDebut");
            CorrespondancesPeriodeInactiviteDADSUPaie.Add("S60.G05.00.003", "PeriodeInactivite_DateFin");
            CorrespondancesPeriodeInactiviteDADSUPaie.Add("S60.G05.00.004", "PeriodeInactivite_DebutAnticipe");
            // S60.G05.00.005 goes to the employee table, not the inactivity table, and shares its
            // target with S40.G10.05.012.005.
            CorrespondancesSalarieDADSUPaie.Add("S60.G05.00.005", "Salarie_ReferenceContratTravail");
            // The three S60.G05.15.001 sub-rubrics carry the time unit, its qualifier and the
            // length of the stoppage as separate inactivity targets.
            CorrespondancesPeriodeInactiviteDADSUPaie.Add("S60.G05.15.001.001", "PeriodeInactivite_UniteTemps");
            CorrespondancesPeriodeInactiviteDADSUPaie.Add("S60.G05.15.001.002", "PeriodeInactivite_QualifiantUniteTemps");
            CorrespondancesPeriodeInactiviteDADSUPaie.Add("S60.G05.15.001.003", "PeriodeInactivite_TempsArret");

            //---------------------------------
            // S65
            //---------------------------------
            CorrespondancesSalarieDADSUPaie.Add("S65.G40.05.009", "Salarie_CollegePrudhomale");
            // The S65.G40 codes all go to the employee table. The five S65.G40.10.023 sub-rubrics
            // that follow each have their own target.
            CorrespondancesSalarieDADSUPaie.Add("S65.G40.05.010", "Salarie_SectionPrudhomale");
            CorrespondancesSalarieDADSUPaie.Add("S65.G40.06.001", "Salarie_AffiliationFNC");
            CorrespondancesSalarieDADSUPaie.Add("S65.G40.10.023.001", "Salarie_DureeAnnuelTravail1200_400");
            CorrespondancesSalarieDADSUPaie.Add("S65.G40.10.023.002", "Salarie_DernierePeriodeTrimestrielTravail120");
            CorrespondancesSalarieDADSUPaie.Add("S65.G40.10.023.003", "Salarie_DernierMoisTravail60");
            CorrespondancesSalarieDADSUPaie.Add("S65.G40.10.023.004", "Salarie_PremierePeriodeTrimestrielTravail120");
            CorrespondancesSalarieDADSUPaie.Add("S65.G40.10.023.005", "Salarie_PremierMoisTravail60");

            //---------------------------------
            // S70
            //---------------------------------
            CorrespondancesHonoraireDADSUPaie.Add("S70.G05.00.001", "Etablissement_NIC");
            CorrespondancesHonoraireBeneficiaireDADSUPaie.Add("S70.G10.00.001", "HonoraireBeneficiaire_ProfessionOuQualite");
            CorrespondancesHonoraireBeneficiaireDADSUPaie.Add("S70.G10.00.002.001", "HonoraireBeneficiaire_Nom");
            CorrespondancesHonoraireBeneficiaireDADSUPaie.Add("S70.G10.00.002.002", "HonoraireBeneficiaire_Prenom");
            CorrespondancesHonoraireBeneficiaireDADSUPaie.Add("S70.G10.00.003.001", "HonoraireBeneficiaire_Siren");
            CorrespondancesHonoraireBeneficiaireDADSUPaie.Add("S70.G10.00.003.002", "HonoraireBeneficiaire_Nic");
            CorrespondancesHonoraireBeneficiaireDADSUPaie.Add("S70.G10.00.003.003", "HonoraireBeneficiaire_RaisonSociale");
            CorrespondancesHonoraireBeneficiaireDADSUPaie.Add("S70.G10.00.011", "HonoraireBeneficiaire_CodeRetenueSource");
            CorrespondancesHonoraireBeneficiaireDADSUPaie.Add("S70.G10.00.013", "HonoraireBeneficiaire_TVADroitsAuteurs");
            // The fee beneficiary's address group is registered between the beneficiary's own
            // fields and the amount fields. The S70.G10.05, .10 and .15 amounts go to the fee
            // table, not the beneficiary table.
            SuffixeGroupesAdresse.Add("S70.G10.00.004");
            CorrespondancesHonoraireDADSUPaie.Add("S70.G10.05.002", "Honoraire_AvantagesNature");
            CorrespondancesHonoraireDADSUPaie.Add("S70.G10.10.002", "Honoraire_Indemnites");
            CorrespondancesHonoraireDADSUPaie.Add("S70.G10.15.002", "Honoraire_Remunerations");

            //---------------------------------
            // S80
            //---------------------------------
            CorrespondancesEtablissementDADSUPaie.Add("S80.G01.00.001.002", "Etablissement_NIC");
            // The S80.G01.00 codes all go to the establishment table. Element .003 is the
            // establishment's address group, registered in SuffixeGroupesAdresse.
            CorrespondancesEtablissementDADSUPaie.Add("S80.G01.00.002", "Etablissement_RaisonSociale");
            SuffixeGroupesAdresse.Add("S80.G01.00.003");
            CorrespondancesEtablissementDADSUPaie.Add("S80.G01.00.004.001", "Etablissement_Effectif3112");
            CorrespondancesEtablissementDADSUPaie.Add("S80.G01.00.005", "Etablissement_AssujettiTaxeSalaires");
            CorrespondancesEtablissementDADSUPaie.Add("S80.G01.00.006", "Etablissement_CodeAPE");
            // The two S80.G01.00.007 sub-rubrics feed a standard and a derogatory section target
            // in the establishment table.
            CorrespondancesEtablissementDADSUPaie.Add("S80.G01.00.007.001", "Etablissement_SectionPrudhomale");
            CorrespondancesEtablissementDADSUPaie.Add("S80.G01.00.007.002", "Etablissement_SectionPrudhomaleDerogatoire");

            //---------------------------------
            // Adresses
            //---------------------------------
            CorrespondancesAdresseDADSUPaie.Add("SXX.001", "Adresse_Complement");
            // Address fields are keyed by "SXX." followed by a three-digit element number and are
            // not tied to any one segment. The groups whose codes were added to
            // SuffixeGroupesAdresse are the ones marked as addresses in this method.
            CorrespondancesAdresseDADSUPaie.Add("SXX.006", "Adresse_NumeroVoie");
            CorrespondancesAdresseDADSUPaie.Add("SXX.007", "Adresse_CodeInsee");
            CorrespondancesAdresseDADSUPaie.Add("SXX.009", "Adresse_BureauDistributeur");
            CorrespondancesAdresseDADSUPaie.Add("SXX.010", "Adresse_CodePostal");
            CorrespondancesAdresseDADSUPaie.Add("SXX.012", "Adresse_Ville");
            CorrespondancesAdresseDADSUPaie.Add("SXX.013", "Adresse_Pays");
            // Element .016 is the last address field listed. The elements run .001, .006, .007,
            // .009, .010, .012, .013 and .016, and each maps to one Adresse_ target.
            CorrespondancesAdresseDADSUPaie.Add("SXX.016", "Adresse_CodeDistributionEtranger");
        }
    }
}
