/*
 * Supplies the payroll-data readers that link contract-change rubric names to date-based getters,
 * picking one of two fixed tables from DSNVersion, the only instance state it reads. Every value
 * is a delegate over a static getter of DSNRubriqueDonneeContratTravail, so the table holds no
 * employee data; callers supply the context when they invoke a reader. A caller looks a reader up
 * by the exact rubric name. The same getter can serve both versions, because each branch wraps it
 * in its own delegate.
 */
using System.Collections.Generic; 


using AlteTra.CalculsDADSU;
using AlteTra.CalculsDADSU.Main.DSN;

using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    public partial class DSNPaie : DSNBase
    { 
        /// <summary>
        /// Builds the table that links each employment-contract change rubric, keyed by its name,
        /// to the function that reads that rubric's value at a given date. The declaration version
        /// selects which table is built. From V23_1 onward, the table holds the 21 base contract
        /// entries. It also adds public-sector, disability, energy-sector, regime, multi-employer,
        /// grade, geographic and CTI entries. Before V23_1, only the 21 base entries are present. A
        /// rubric whose key is absent has no reader for that version, so any lookup by that name
        /// has to handle a missing key. The method is virtual, so a derived class can return its
        /// own table, but only by replacing the whole mapping. A fresh dictionary is built on every
        /// call. A caller may therefore add or remove entries in the result without affecting later
        /// calls. The price is that the work is repeated each time the method is invoked.
        /// </summary>
        protected virtual Dictionary<string, DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate> GetDonneesPaieAtDate() 
        {
            // Both branches below assign this variable, so the method never returns null. The null
            // here only satisfies definite assignment before the branch.
            Dictionary<string, DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate> res = null;

            // The comparison goes through the numeric value of the enum, so it relies on
            // VersionDSN members being declared in release order. V23_1 and every later version
            // take the first branch, and only earlier versions take the second. If a version is
            // inserted with a number out of sequence, it falls into the wrong branch without any
            // error. Any new version threshold should follow the same cast-to-short pattern, so
            // that all comparisons use the same ordering.
            if ((short)DSNVersion >= (short)AlteTra.Model.DeclarationDSN.VersionDSN.V23_1)
            {
                // Lors de l'ouverture du contrat de travail (déclaration d'entrée)
                res = new Dictionary<string, DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate>()
                {
                    // Lors de l'ouverture du contrat de travail :

                    { "ContratTravail_ChangementStatutConventionnel", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetStatutConventionnelAtDate) },
                    { "ContratTravail_ChangementStatutCategorielAA", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetStatutCategorielAAAtDate) },

                    { "ContratTravail_ChangementCodeContrat", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetCodeContratAtDate) },
                    { "ContratTravail_ChangementIntituleContrat", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetIntituleContratAtDate) },
                    { "ContratTravail_ChangementUniteQuotiteTravail", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetUniteQuotiteTravailAtDate) },
                    { "ContratTravail_ChangementQuotiteTravail", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetQuotiteTravailSalarieAtDate) },
                    { "ContratTravail_ChangementModaliteTravail", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetModaliteTravailAtDate) },
                    { "ContratTravail_ChangementRegimeLocal", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetRegimeLocalAtDate) },
                    { "ContratTravail_ChangementConventionCollective", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetConventionCollectiveAtDate) },
                    { "ContratTravail_ChangementSIRETAffectation", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetSiretAffectationAtDate) },
                    { "ContratTravail_ChangementLieuTravailSIRET", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetSiretLieuTravailAtDate) },
                    { "ContratTravail_ChangementReferenceContrat", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetReferenceContratAtDate) },
                    { "ContratTravail_ChangementQuotiteTravailReference", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetQuotiteTravailReferenceAtDate) },
                    { "ContratTravail_ChangementMotifRecours", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetMotifRecoursAtDate) },
                    { "ContratTravail_ChangementTauxAbattementFraisProfessionnels", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetTauxAbattementFraisProfessionnelsAtDate) },
                    { "ContratTravail_ChangementDetacheExpatrie", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetDetacheExpatrieAtDate) },
                    { "ContratTravail_ChangementCategorieSocioPro", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetCategorieSocioProAtDate) },
                    { "ContratTravail_ChangementComplementPCS_ESE", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetComplementPCS_ESEAtDate) },
                    { "ContratTravail_ChangementFinContratCaisseCongesPayes", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetFinContratCaisseCongesPayesAtDate) },
                    { "ContratTravail_ChangementCodeRisqueAccidentTravail", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetRisqueATDate) },
                    { "ContratTravail_ChangementDateEmbaucheContrat", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetDateEmbaucheContratAtDate) },


                    { "ContratTravail_ChangementCodeEmploiStatutairePublic", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetCodeEmploiStatutairePublicAtDate) },
                    { "ContratTravail_ChangementCodeModaliteExercicePublic", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetCodeModaliteExercicePublicAtDate) },
                    { "ContratTravail_ChangementQuotiteTravailPublic", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetQuotiteTravailPublicAtDate) },
                    { "ContratTravail_ChangementTauxTravailTempsPartielPublic", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetTauxTravailTempsPartielPublicAtDate) },
                    { "ContratTravail_ChangementCodeCategorieServicePublic", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetCodeCategorieServicePublicAtDate) },
                    { "ContratTravail_ChangementIndiceBrutPublic", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetIndiceBrutPublicAtDate) },
                    { "ContratTravail_ChangementIndiceMajorePublic", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetIndiceMajorePublicAtDate) },
                    { "ContratTravail_ChangementNBIPublic", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetNBIPublicAtDate) },
                    { "ContratTravail_ChangementIndiceBrutOriginePublic", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetIndiceBrutOriginePublicAtDate) },
                    { "ContratTravail_ChangementIndiceBrutCotisationPublic", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetIndiceBrutCotisationPublicAtDate) },
                    { "ContratTravail_ChangementAncienSalariePublic", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetAncienSalariePublicAtDate) },
                    { "ContratTravail_ChangementIndiceBrutAncienPublic", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetIndiceBrutAncienPublicAtDate) },
                    { "ContratTravail_ChangementIndiceBrutOrigineSP", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetIndiceBrutOrigineSPAtDate) },
                    { "ContratTravail_ChangementMaintienContractuelPublic", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetMaintienContractuelPublicAtDate) },
                    { "ContratTravail_ChangementTypeDetachementPublic", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetTypeDetachementPublicAtDate) },

                    { "ContratTravail_ChangementStatutBoeth", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetStatutBoeth) },
                    { "ContratTravail_ChangementMisADispoExterne_Boeth", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetMisADispoExterne_Boeth) },
                    { "ContratTravail_ChangementDispositifPublic_Boeth", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetDispositifPublic_Boeth) },

                    { "ContratTravail_ChangementTauxServiceActif_IEG", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetTauxServiceActif_IEG) },
                    { "ContratTravail_ChangementNiveauRemuneration_IEG", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetNiveauRemuneration_IEG) },
                    { "ContratTravail_ChangementEchelon_IEG", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetEchelon_IEG) },
                    { "ContratTravail_ChangementCoefHierarchique_IEG", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetCoefHierarchique_IEG) },
                    { "ContratTravail_ChangementCollege_IEG", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetCollege_IEG) },

                    { "ContratTravail_ChangementRegime", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetRegime) },
                    { "ContratTravail_ChangementRegimeVieillesse", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetRegimeVieillesse) },
                    { "ContratTravail_ChangementAmenagement_TT", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetAmenagement_TT) },
                    { "ContratTravail_ChangementPOSITIONNEMENT_CCN", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetPositionnementCCNAtDate) },
                    { "ContratTravail_ChangementRegimeObligatoireAccidentTravail", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetRegimeObligatoireAccidentTravailAtDate) },

                    { "ContratTravail_ChangementCodeStatutEmploi_SecteurPublic", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetCodeStatutEmploi_SecteurPublic) },
                    { "ContratTravail_ChangementEmploisMultiples", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetEmploisMultiplesAtDate) },
                    { "ContratTravail_ChangementEmployeursMultiples", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetEmployeursMultiplesAtDate) },
                    { "ContratTravail_ChangementGrade", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetGradeAtDate) },
                    { "ContratTravail_ChangementFiness_Geographique", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetFinessAtDate) },
                    { "ContratTravail_ChangementCTI", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetCTIAtDate) },

                };
            }
            else
            {
                // Lors de l'ouverture du contrat de travail (déclaration d'entrée)
                res = new Dictionary<string, DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate>()
                {
                    // Lors de l'ouverture du contrat de travail :

                    { "ContratTravail_ChangementStatutConventionnel", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetStatutConventionnelAtDate) },
                    { "ContratTravail_ChangementStatutCategorielAA", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetStatutCategorielAAAtDate) },

                    { "ContratTravail_ChangementCodeContrat", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetCodeContratAtDate) },
                    { "ContratTravail_ChangementIntituleContrat", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetIntituleContratAtDate) },
                    { "ContratTravail_ChangementUniteQuotiteTravail", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetUniteQuotiteTravailAtDate) },
                    { "ContratTravail_ChangementQuotiteTravail", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetQuotiteTravailSalarieAtDate) },
                    { "ContratTravail_ChangementModaliteTravail", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetModaliteTravailAtDate) },
                    { "ContratTravail_ChangementRegimeLocal", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetRegimeLocalAtDate) },
                    { "ContratTravail_ChangementConventionCollective", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetConventionCollectiveAtDate) },
                    { "ContratTravail_ChangementSIRETAffectation", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetSiretAffectationAtDate) },
                    { "ContratTravail_ChangementLieuTravailSIRET", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetSiretLieuTravailAtDate) },
                    { "ContratTravail_ChangementReferenceContrat", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetReferenceContratAtDate) },
                    { "ContratTravail_ChangementQuotiteTravailReference", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetQuotiteTravailReferenceAtDate) },
                    { "ContratTravail_ChangementMotifRecours", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetMotifRecoursAtDate) },
                    { "ContratTravail_ChangementTauxAbattementFraisProfessionnels", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetTauxAbattementFraisProfessionnelsAtDate) },
                    { "ContratTravail_ChangementDetacheExpatrie", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetDetacheExpatrieAtDate) },
                    { "ContratTravail_ChangementCategorieSocioPro", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetCategorieSocioProAtDate) },
                    { "ContratTravail_ChangementComplementPCS_ESE", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetComplementPCS_ESEAtDate) },
                    { "ContratTravail_ChangementFinContratCaisseCongesPayes", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetFinContratCaisseCongesPayesAtDate) },
                    { "ContratTravail_ChangementCodeRisqueAccidentTravail", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetRisqueATDate) },
                    { "ContratTravail_ChangementDateEmbaucheContrat", new  DSNRubriqueDonneePaie.GetValeurRubriqueDonneePaieAtDate(DSNRubriqueDonneeContratTravail.GetDateEmbaucheContratAtDate) },

                };
            }

            // Each collection initializer calls Dictionary.Add per entry, so a key repeated inside
            // one branch throws ArgumentException when the table is built, not when it is looked
            // up. Keys use the default string comparer, which is ordinal and case-sensitive, so a
            // lookup must match the rubric name exactly: "ContratTravail_ChangementCTI" is found,
            // while "contratTravail_ChangementCTI" is not.
            return res;
        }
    }

}
