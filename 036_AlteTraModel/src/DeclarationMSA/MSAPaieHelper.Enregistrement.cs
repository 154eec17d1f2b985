/*
 * Writes an edited DTS-MSA declaration back onto the stored MSA lines and builds the text flux to
 * send for it, alongside small formatting, conversion and progress helpers. Enregistrement hands
 * over to EnregistrementBis, which works inside one transaction. It splits the existing lines by
 * interface with GetLignesMsaParType, runs the PE11 step once, PE41 for each matched establishment
 * and PE21 to PE33 for each matched employee. Each step returns the lines it handled, and any
 * existing line that no step returned is deleted before the commit. GetFluxEnvoi loads the
 * declaration when only the MSA is given, concatenates each line's flux and then fills in the
 * record count.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;

using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;


namespace AlteTra.Model.DeclarationMSA
{
    /// <summary>
    /// Classe de manipulation des DTS-MSA
    /// </summary>
    public static partial class MSAPaieHelper
    {
        #region génération DTS-MSA

        /// <summary>
        /// Handles the single company line. The stored line is looked up by the first id in
        /// declaration.Entreprise.IdsEntiteLigne, so that list must hold at least one id. When a
        /// line is found, the declaration data is copied onto it and it is returned. When no stored
        /// line matches, nothing is copied and an empty list is returned.
        /// </summary>
        private static List<ILigneMSAAncetre> EnregistrementPE11(IPaieMainManager mainManager, DeclarationDtsMsa declaration)
        {
            List<ILigneMSAAncetre> listeLignesTraitees = new List<ILigneMSAAncetre>();

            // The lookup goes through the manager rather than through the caller's per-type lists,
            // because none of those lists holds company lines.
            ILigneMSAEntreprise msaLigne = mainManager.DeclarationMSAManager.GetLigneMSAEntrepriseByPK(declaration.Entreprise.IdsEntiteLigne[0]);
            if (msaLigne != null)
            {
                declaration.Entreprise.CopyToObject(msaLigne, 0, false);
                listeLignesTraitees.Add(msaLigne);
            }
            return listeLignesTraitees;
        }

        /// <summary>
        /// Handles one establishment's PE41 lines. The establishment is wrapped alone in a list
        /// because UpdateLignes takes a list of declaration entries.
        /// </summary>
        private static List<ILigneMSAAncetre> EnregistrementPE41(IPaieMainManager mainManager, DeclarationDtsMsaEtablissement ligneEnteteEtablissement, List<ILigneMSAEtablissement> msaLignesPrecedentesPE41, List<ILigneMSAAncetre> msaLignesTraitees)
        {
            List<ILigneMSAAncetre> listeLignesTraitees = new List<ILigneMSAAncetre>();

            // Only stored PE41 lines with the same IdMSAEntite as this establishment are passed
            // on, so other establishments' lines are neither updated nor returned here.
            List<ILigneMSAEtablissement> sameLigneAncetre = msaLignesPrecedentesPE41.FindAll(delegate(ILigneMSAEtablissement item) { return item.IdMSAEntite == ligneEnteteEtablissement.IdMSAEntite; });
            List<DeclarationDtsMsaEtablissement> etablissementsFille = new List<DeclarationDtsMsaEtablissement>();
            etablissementsFille.Add(ligneEnteteEtablissement);

            // This is the start index passed to UpdateLignes. It stays 1 when the establishment
            // has no assessment lines.
            int indiceDebutAFaire = 1;

            if (ligneEnteteEtablissement.CalculsAssiette.Count > 0)
            {
                ligneEnteteEtablissement.SupprimeLignesAssietteVide();
                // The count is taken after SupprimeLignesAssietteVide, so only non-empty lines
                // count, and they are grouped by seven: 15 remaining lines give ceil(15/7.0) = 3,
                // and 14 give 2. The multiplication by 1.0 forces floating-point division, since
                // integer division 15/7 would give 2 before rounding. If every line was empty and
                // removed, the count is 0 and the index becomes 0 rather than 1.
                indiceDebutAFaire = (int)Math.Ceiling((ligneEnteteEtablissement.CalculsAssiette.Count * 1.0) / 7);
            }
            // The lines returned by UpdateLignes are what this step reports as handled, and so
            // they escape the final deletion in EnregistrementBis.
            listeLignesTraitees.AddRange(UpdateLignes(sameLigneAncetre, etablissementsFille, indiceDebutAFaire, mainManager));

            return listeLignesTraitees;
        }

        /// <summary>
        /// PE21 step for one employee. Stored PE21 lines belonging to the employee's entity are
        /// paired with the employee's situation changes coded "PE21", with 1 as the start index.
        /// PE22, PE23, PE24, PE32 and PE33 follow the same pattern, each with its own line
        /// interface, child list and code.
        /// </summary>
        private static List<ILigneMSAAncetre> EnregistrementPE21(IPaieMainManager mainManager, DeclarationDtsMsaSalarie ligneEnteteSalarie, List<ILigneMSASituationDatesActivite> msaLignesPrecedentesPE21, List<ILigneMSAAncetre> msaLignesTraitees)
        {
            List<ILigneMSAAncetre> listeLignesTraitees = new List<ILigneMSAAncetre>();

            List<ILigneMSASituationDatesActivite> sameLigneAncetre = msaLignesPrecedentesPE21.FindAll(delegate(ILigneMSASituationDatesActivite item) { return item.IdMSAEntite == ligneEnteteSalarie.IdMSAEntite; });
            // The code comparison is an exact ordinal string match, so a code differing in case or
            // spacing is not picked up.
            List<DeclarationDtsMsaChangementSituation> filles = ligneEnteteSalarie.ChangementsSituation.FindAll(delegate(DeclarationDtsMsaChangementSituation item) { return item.CodeArticle == "PE21"; });
            listeLignesTraitees.AddRange(UpdateLignes(sameLigneAncetre, filles, 1, mainManager));

            return listeLignesTraitees;
        }

        /// <summary>
        /// Same pattern as PE21, for stored suspension lines and situation changes coded "PE22".
        /// </summary>
        private static List<ILigneMSAAncetre> EnregistrementPE22(IPaieMainManager mainManager, DeclarationDtsMsaSalarie ligneEnteteSalarie, List<ILigneMSASituationSuspensionContrat> msaLignesPrecedentesPE22, List<ILigneMSAAncetre> msaLignesTraitees)
        {
            List<ILigneMSAAncetre> listeLignesTraitees = new List<ILigneMSAAncetre>();

            List<ILigneMSASituationSuspensionContrat> sameLigneAncetre = msaLignesPrecedentesPE22.FindAll(delegate(ILigneMSASituationSuspensionContrat item) { return item.IdMSAEntite == ligneEnteteSalarie.IdMSAEntite; });
            List<DeclarationDtsMsaChangementSituation> filles = ligneEnteteSalarie.ChangementsSituation.FindAll(delegate(DeclarationDtsMsaChangementSituation item) { return item.CodeArticle == "PE22"; });
            listeLignesTraitees.AddRange(UpdateLignes(sameLigneAncetre, filles, 1, mainManager));

            return listeLignesTraitees;
        }

        /// <summary>
        /// Same pattern as PE21, for stored contract element lines and situation changes coded
        /// "PE23".
        /// </summary>
        private static List<ILigneMSAAncetre> EnregistrementPE23(IPaieMainManager mainManager, DeclarationDtsMsaSalarie ligneEnteteSalarie, List<ILigneMSASituationEltsContrat> msaLignesPrecedentesPE23, List<ILigneMSAAncetre> msaLignesTraitees)
        {
            List<ILigneMSAAncetre> listeLignesTraitees = new List<ILigneMSAAncetre>();

            List<ILigneMSASituationEltsContrat> sameLigneAncetre = msaLignesPrecedentesPE23.FindAll(delegate(ILigneMSASituationEltsContrat item) { return item.IdMSAEntite == ligneEnteteSalarie.IdMSAEntite; });
            List<DeclarationDtsMsaChangementSituation> filles = ligneEnteteSalarie.ChangementsSituation.FindAll(delegate(DeclarationDtsMsaChangementSituation item) { return item.CodeArticle == "PE23"; });
            listeLignesTraitees.AddRange(UpdateLignes(sameLigneAncetre, filles, 1, mainManager));

            return listeLignesTraitees;
        }

        /// <summary>
        /// Same pattern as PE21, for stored complementary element lines and situation changes coded
        /// "PE24".
        /// </summary>
        private static List<ILigneMSAAncetre> EnregistrementPE24(IPaieMainManager mainManager, DeclarationDtsMsaSalarie ligneEnteteSalarie, List<ILigneMSASituationEltsComplementaires> msaLignesPrecedentesPE24, List<ILigneMSAAncetre> msaLignesTraitees)
        {
            List<ILigneMSAAncetre> listeLignesTraitees = new List<ILigneMSAAncetre>();

            List<ILigneMSASituationEltsComplementaires> sameLigneAncetre = msaLignesPrecedentesPE24.FindAll(delegate(ILigneMSASituationEltsComplementaires item) { return item.IdMSAEntite == ligneEnteteSalarie.IdMSAEntite; });
            List<DeclarationDtsMsaChangementSituation> filles = ligneEnteteSalarie.ChangementsSituation.FindAll(delegate(DeclarationDtsMsaChangementSituation item) { return item.CodeArticle == "PE24"; });
            listeLignesTraitees.AddRange(UpdateLignes(sameLigneAncetre, filles, 1, mainManager));

            return listeLignesTraitees;
        }

        /// <summary>
        /// PE31 step. Unlike the other steps, each PE31 remuneration goes to UpdateLignes on its
        /// own, with a start index derived from its own detail count. All of them share the same
        /// filtered stored lines.
        /// </summary>
        private static List<ILigneMSAAncetre> EnregistrementPE31(IPaieMainManager mainManager, DeclarationDtsMsaSalarie ligneEnteteSalarie, List<ILigneMSARemunerationSalaires1> msaLignesPrecedentesPE31, List<ILigneMSAAncetre> msaLignesTraitees)
        {
            List<ILigneMSAAncetre> listeLignesTraitees = new List<ILigneMSAAncetre>();

            List<ILigneMSARemunerationSalaires1> sameLigneAncetre = msaLignesPrecedentesPE31.FindAll(delegate(ILigneMSARemunerationSalaires1 item) { return item.IdMSAEntite == ligneEnteteSalarie.IdMSAEntite; });
            List<DeclarationDtsMsaRemuneration> filles = ligneEnteteSalarie.Remunerations.FindAll(delegate(DeclarationDtsMsaRemuneration item) { return item.CodeArticle == "PE31"; });
            // The foreach casts each filtered entry to DeclarationDtsMsaRemuneration31, so an
            // entry coded "PE31" of any other type throws InvalidCastException.
            foreach (DeclarationDtsMsaRemuneration31 remuneration in filles)
            {
                List<DeclarationDtsMsaRemuneration31> remunerations = new List<DeclarationDtsMsaRemuneration31>();
                remunerations.Add(remuneration);

                int indiceDebutAFaire = 1;
                if (remuneration.ListeRemunerations.Count > 0)
                {
                    remuneration.SupprimeLignesRemunerationsVide();
                    // Details are counted after empty ones are removed and grouped by five: 12
                    // remaining give ceil(12/5.0) = 3, and 10 give 2. If all were empty, the
                    // result is 0.
                    indiceDebutAFaire = (int)Math.Ceiling((remuneration.ListeRemunerations.Count * 1.0) / 5);

                }
                listeLignesTraitees.AddRange(UpdateLignes(sameLigneAncetre, remunerations, indiceDebutAFaire, mainManager));

            }

            return listeLignesTraitees;
        }

        /// <summary>
        /// Same pattern as PE21, with entries taken from Remunerations coded "PE32". There is no
        /// per-entry split as in PE31.
        /// </summary>
        private static List<ILigneMSAAncetre> EnregistrementPE32(IPaieMainManager mainManager, DeclarationDtsMsaSalarie ligneEnteteSalarie, List<ILigneMSARemunerationSalaires2> msaLignesPrecedentesPE32, List<ILigneMSAAncetre> msaLignesTraitees)
        {
            List<ILigneMSAAncetre> listeLignesTraitees = new List<ILigneMSAAncetre>();

            List<ILigneMSARemunerationSalaires2> sameLigneAncetre = msaLignesPrecedentesPE32.FindAll(delegate(ILigneMSARemunerationSalaires2 item) { return item.IdMSAEntite == ligneEnteteSalarie.IdMSAEntite; });
            List<DeclarationDtsMsaRemuneration> filles = ligneEnteteSalarie.Remunerations.FindAll(delegate(DeclarationDtsMsaRemuneration item) { return item.CodeArticle == "PE32"; });
            listeLignesTraitees.AddRange(UpdateLignes(sameLigneAncetre, filles, 1, mainManager));

            return listeLignesTraitees;
        }

        /// <summary>
        /// Same pattern as PE21, with entries taken from FacteursRisquesPenibilite coded "PE33".
        /// </summary>
        private static List<ILigneMSAAncetre> EnregistrementPE33(IPaieMainManager mainManager, DeclarationDtsMsaSalarie ligneEnteteSalarie, List<ILigneMSAFacteurRisquePenibilite> msaLignesPrecedentesPE33, List<ILigneMSAAncetre> msaLignesTraitees)
        {
            List<ILigneMSAAncetre> listeLignesTraitees = new List<ILigneMSAAncetre>();

            List<ILigneMSAFacteurRisquePenibilite> sameLigneAncetre = msaLignesPrecedentesPE33.FindAll(delegate(ILigneMSAFacteurRisquePenibilite item) { return item.IdMSAEntite == ligneEnteteSalarie.IdMSAEntite; });
            List<DeclarationDtsMsaRisquesFacteursPenibilite> filles = ligneEnteteSalarie.FacteursRisquesPenibilite.FindAll(delegate(DeclarationDtsMsaRisquesFacteursPenibilite item) { return item.CodeArticle == "PE33"; });
            listeLignesTraitees.AddRange(UpdateLignes(sameLigneAncetre, filles, 1, mainManager));

            return listeLignesTraitees;
        }


        /// <summary>
        /// Splits the stored lines into one list per line interface. Every out list is created
        /// first, so callers get empty lists, not null, when no line of that kind exists.
        /// </summary>
        private static void GetLignesMsaParType(List<ILigneMSAAncetre> msaLignes, out List<ILigneMSAEtablissement> msaLignesPrecedentesPE41, out List<ILigneMSASituationDatesActivite> msaLignesPrecedentesPE21, out List<ILigneMSASituationSuspensionContrat> msaLignesPrecedentesPE22, out List<ILigneMSASituationEltsContrat> msaLignesPrecedentesPE23, out List<ILigneMSASituationEltsComplementaires> msaLignesPrecedentesPE24, out List<ILigneMSARemunerationSalaires1> msaLignesPrecedentesPE31, out List<ILigneMSARemunerationSalaires2> msaLignesPrecedentesPE32, out List<ILigneMSAFacteurRisquePenibilite> msaLignesPrecedentesPE33)
        {
            msaLignesPrecedentesPE41 = new List<ILigneMSAEtablissement>();
            msaLignesPrecedentesPE21 = new List<ILigneMSASituationDatesActivite>();
            msaLignesPrecedentesPE22 = new List<ILigneMSASituationSuspensionContrat>();
            msaLignesPrecedentesPE23 = new List<ILigneMSASituationEltsContrat>();
            msaLignesPrecedentesPE24 = new List<ILigneMSASituationEltsComplementaires>();
            msaLignesPrecedentesPE31 = new List<ILigneMSARemunerationSalaires1>();
            msaLignesPrecedentesPE32 = new List<ILigneMSARemunerationSalaires2>();
            msaLignesPrecedentesPE33 = new List<ILigneMSAFacteurRisquePenibilite>();

            // Each line goes into the first list whose interface it implements, tested in the
            // order PE41, PE21 to PE24, PE31 to PE33. The continue statements stop after the first
            // match, so a line implementing two of these interfaces lands only in the earlier
            // list. A line matching none, such as the company line, lands in no list but stays in
            // the caller's full list.
            foreach (ILigneMSAAncetre existant in msaLignes)
            {
                ILigneMSAEtablissement typeDrive41 = existant as ILigneMSAEtablissement;
                if (typeDrive41 != null)
                {
                    msaLignesPrecedentesPE41.Add(typeDrive41);
                    continue;
                }

                ILigneMSASituationDatesActivite typeDrive21 = existant as ILigneMSASituationDatesActivite;
                if (typeDrive21 != null)
                {
                    msaLignesPrecedentesPE21.Add(typeDrive21);
                    continue;
                }

                ILigneMSASituationSuspensionContrat typeDrive22 = existant as ILigneMSASituationSuspensionContrat;
                if (typeDrive22 != null)
                {
                    msaLignesPrecedentesPE22.Add(typeDrive22);
                    continue;
                }

                ILigneMSASituationEltsContrat typeDrive23 = existant as ILigneMSASituationEltsContrat;
                if (typeDrive23 != null)
                {
                    msaLignesPrecedentesPE23.Add(typeDrive23);
                    continue;
                }

                ILigneMSASituationEltsComplementaires typeDrive24 = existant as ILigneMSASituationEltsComplementaires;
                if (typeDrive24 != null)
                {
                    msaLignesPrecedentesPE24.Add(typeDrive24);
                    continue;
                }

                ILigneMSARemunerationSalaires1 typeDrive31 = existant as ILigneMSARemunerationSalaires1;
                if (typeDrive31 != null)
                {
                    msaLignesPrecedentesPE31.Add(typeDrive31);
                    continue;
                }

                ILigneMSARemunerationSalaires2 typeDrive32 = existant as ILigneMSARemunerationSalaires2;
                if (typeDrive32 != null)
                {
                    msaLignesPrecedentesPE32.Add(typeDrive32);
                    continue;
                }

                ILigneMSAFacteurRisquePenibilite typeDrive33 = existant as ILigneMSAFacteurRisquePenibilite;
                if (typeDrive33 != null)
                {
                    msaLignesPrecedentesPE33.Add(typeDrive33);
                }
            }
        }

        /// <summary>
        /// Méthode d'enregistrement en plusieurs passes des entités dérivant de DeclarationDtsMsa
        /// </summary>
        /// <param name="mainManager"></param>
        /// <param name="declaration"></param>
        private static void EnregistrementBis(IPaieMainManager mainManager, DeclarationDtsMsa declaration, UbiErrorContainer errorContainer, byte asyncProgress)
        {
            // All updates and deletions below run inside this scope, and the Commit near the end
            // is the only commit. The branches where the company or the MSA is null leave the
            // scope without calling it.
            using (UbiTransactionScope ctx = new UbiTransactionScope(mainManager))
            {

                // With no company header, nothing is written and an error is added. A null MSA, by
                // contrast, gives neither writes nor an error.
                if (declaration.Entreprise != null)
                {
                    IMSA msa = declaration.Msa;

                    if (msa != null)
                    {
                        // Local lists are built from the MSA collections. They are searched with
                        // Find, and the line list is the one walked by the final deletion loop.
                        List<IMSASalarie> salaries = new List<IMSASalarie>(msa.MSASalaries);
                        List<IMSAEtablissement> etablissements = new List<IMSAEtablissement>(msa.MSAEtablissements);
                        List<ILigneMSAAncetre> lignes = new List<ILigneMSAAncetre>(msa.LignesMSAAncetre);

                        //Separation des lignes existante par type de lignes
                        List<ILigneMSAEtablissement> msaLignesPrecedentesPE41;
                        List<ILigneMSASituationDatesActivite> msaLignesPrecedentesPE21;
                        List<ILigneMSASituationSuspensionContrat> msaLignesPrecedentesPE22;
                        List<ILigneMSASituationEltsContrat> msaLignesPrecedentesPE23;
                        List<ILigneMSASituationEltsComplementaires> msaLignesPrecedentesPE24;
                        List<ILigneMSARemunerationSalaires1> msaLignesPrecedentesPE31;
                        List<ILigneMSARemunerationSalaires2> msaLignesPrecedentesPE32;
                        List<ILigneMSAFacteurRisquePenibilite> msaLignesPrecedentesPE33;
                        // Must run before the steps. Each later step filters one of these lists by
                        // IdMSAEntite, and none of them modifies the lists.
                        GetLignesMsaParType(lignes, out msaLignesPrecedentesPE41, out msaLignesPrecedentesPE21, out msaLignesPrecedentesPE22, out msaLignesPrecedentesPE23, out msaLignesPrecedentesPE24, out msaLignesPrecedentesPE31, out msaLignesPrecedentesPE32, out msaLignesPrecedentesPE33);

                        //liste des lignes traitées
                        List<ILigneMSAAncetre> msaLignesTraitees = new List<ILigneMSAAncetre>();

                        //Enregistrement

                        // 1 - LIGNE DE TYPE 11
                        msaLignesTraitees.AddRange(EnregistrementPE11(mainManager, declaration));

                        //Gestion de la progression
                        
                        int compte = 1;
                        // total is the establishment count. compte starts at 1 and is increased
                        // after each report, so with 4 establishments the reports are 25, 50, 75
                        // and 100 percent. The loop body only runs when total is at least 1, so
                        // GereProgression never divides by zero here.
                        int total = declaration.Entreprise.MSAEtablissements.Count;
                        

                        foreach (DeclarationDtsMsaEtablissement ligneEnteteEtablissement in declaration.Entreprise.MSAEtablissements)
                        {
                            //Gestion de la progression
                            string message = string.Format("Enregistrement DTS-MSA...");
                            // Progress is reported before the establishment is processed, so 100
                            // percent appears as the last establishment starts.
                            GereProgression(message, asyncProgress, compte++, total);

                            // Declaration establishments are matched to stored MSA establishments
                            // by InstanceId. An unmatched establishment is skipped entirely,
                            // employees included, so its stored lines are returned by no step and
                            // get deleted by the final loop.
                            IMSAEtablissement corEtab = etablissements.Find(delegate(IMSAEtablissement item) { return item.InstanceId == ligneEnteteEtablissement.IdMSAEntite; });
                            if (corEtab != null)
                            {
                                // 2 - LIGNE DE TYPE 41
                                msaLignesTraitees.AddRange(EnregistrementPE41(mainManager, ligneEnteteEtablissement, msaLignesPrecedentesPE41, msaLignesTraitees));

                                // 3 - LIGNE DE TYPE 21
                                // 4 - LIGNE DE TYPE 22
                                // 5 - LIGNE DE TYPE 23
                                // 6 - LIGNE DE TYPE 24
                                // 7 - LIGNE DE TYPE 31
                                // 8 - LIGNE DE TYPE 32
                                // 9 - LIGNE DE TYPE 33                               
                                foreach (DeclarationDtsMsaSalarie ligneEnteteSalarie in ligneEnteteEtablissement.Salaries)
                                {
                                    // Employees are matched the same way, and an unmatched
                                    // employee's PE21 to PE33 lines end up deleted. A matched
                                    // employee has Code, Nom and Prenom refreshed from the
                                    // declaration before its lines are processed.
                                    IMSASalarie corsal = salaries.Find(delegate(IMSASalarie item) { return item.InstanceId == ligneEnteteSalarie.IdMSAEntite; });
                                    if (corsal != null)
                                    {
                                        //Met à jour les identifiants
                                        corsal.Code = ligneEnteteSalarie.Code;
                                        corsal.Nom = ligneEnteteSalarie.Nom;
                                        corsal.Prenom = ligneEnteteSalarie.Prenom;

                                        // 3 - LIGNE DE TYPE 21
                                        msaLignesTraitees.AddRange(EnregistrementPE21(mainManager, ligneEnteteSalarie, msaLignesPrecedentesPE21, msaLignesTraitees));
                                        // 4 - LIGNE DE TYPE 22
                                        msaLignesTraitees.AddRange(EnregistrementPE22(mainManager, ligneEnteteSalarie, msaLignesPrecedentesPE22, msaLignesTraitees));
                                        // 5 - LIGNE DE TYPE 23
                                        msaLignesTraitees.AddRange(EnregistrementPE23(mainManager, ligneEnteteSalarie, msaLignesPrecedentesPE23, msaLignesTraitees));
                                        // 6 - LIGNE DE TYPE 24
                                        msaLignesTraitees.AddRange(EnregistrementPE24(mainManager, ligneEnteteSalarie, msaLignesPrecedentesPE24, msaLignesTraitees));
                                        // 7 - LIGNE DE TYPE 31
                                        msaLignesTraitees.AddRange(EnregistrementPE31(mainManager, ligneEnteteSalarie, msaLignesPrecedentesPE31, msaLignesTraitees));
                                        // 8 - LIGNE DE TYPE 32
                                        msaLignesTraitees.AddRange(EnregistrementPE32(mainManager, ligneEnteteSalarie, msaLignesPrecedentesPE32, msaLignesTraitees));
                                        // 9 - LIGNE DE TYPE 33
                                        msaLignesTraitees.AddRange(EnregistrementPE33(mainManager, ligneEnteteSalarie, msaLignesPrecedentesPE33, msaLignesTraitees));
                                    }
                                }
                            }
                        }

                        //on efface toute les lignes déclaratives restante non traitées
                        foreach (ILigneMSAAncetre item in lignes)
                        {
                            // List.Remove takes out at most one matching occurrence and reports
                            // whether it found one. Each stored line is kept if a handled
                            // occurrence remains and deleted otherwise. This includes lines of
                            // kinds no step handles.
                            if (!msaLignesTraitees.Remove(item))
                                item.Delete();
                        }
                        // Reached only when both the company and the MSA exist, so updates and
                        // deletions are confirmed together.
                        ctx.Commit(errorContainer, true);



                    }

                }
                else
                    errorContainer.AddError("Enregistrement : Déclaration non chargée");

            }
        }

        /// <summary>
        /// Public entry point. It only delegates to EnregistrementBis with the same arguments.
        /// </summary>
        public static void Enregistrement(IPaieMainManager mainManager, DeclarationDtsMsa declaration, UbiErrorContainer errorContainer, byte asyncProgress)
        {
            EnregistrementBis(mainManager, declaration, errorContainer, asyncProgress);
        }
        
        /// <summary>
        /// Calcul de la chaine de flux à transmettre
        /// </summary>
        /// <returns></returns>
        public static string GetFluxEnvoi(IMSA msa, IPaieMainManager mainManager, DeclarationDtsMsa declaration, bool reel, UbiErrorContainer errorContainer, byte asyncProgress = 0)
        {
            // Stays null when there is no declaration or no flat line, so callers get null rather
            // than an empty string in those cases.
            string retour = null;

            // A supplied declaration takes priority. The MSA is only used to load one through
            // ChargerMSA when none is given.
            if (declaration == null && msa != null)
            {
                //Charger la déclaration
                declaration = ChargerMSA(msa, mainManager, errorContainer, asyncProgress);
            }

            //Calcul du flux
            if (declaration != null)
            {
                int nbrRec = 0;
                string ligne = string.Empty;
                DeclarationDtsMsaEtablissement etablissement = null;
                if (declaration.ListeLignesAPlat != null && declaration.ListeLignesAPlat.Count > 0)
                {
                    // The real/test flag is set only on the first flat line, and only if that line
                    // is the company line. Otherwise no flag is written.
                    if (declaration.ListeLignesAPlat[0] is DeclarationDtsMsaEntreprise)
                    {
                        if (reel)
                            (declaration.ListeLignesAPlat[0] as DeclarationDtsMsaEntreprise).ChampsReelTest.Valeur = "R"; //R
                        else
                            (declaration.ListeLignesAPlat[0] as DeclarationDtsMsaEntreprise).ChampsReelTest.Valeur = "T"; //T
                    }


                    // Non-establishment lines are appended at once, but each establishment line is
                    // held and written only when the next establishment appears or after the loop.
                    // So [company, E1, S1, E2, S2] produces company, S1, E1, S2, E2: each
                    // establishment's text follows the lines listed after it. nbrRec is passed by
                    // reference to every GetLigneFlux call.
                    foreach (DeclarationDtsMsaBase ligneEnteteEtablissement in declaration.ListeLignesAPlat)
                    {
                        ligne = string.Empty;
                        if (ligneEnteteEtablissement is DeclarationDtsMsaEtablissement)
                        {
                            if (etablissement == null)
                                etablissement = ligneEnteteEtablissement as DeclarationDtsMsaEtablissement;
                            else
                            {
                                ligne = etablissement.GetLigneFlux(ref nbrRec);
                                // Concatenating onto a null retour treats it as empty, so the
                                // first append needs no special case.
                                retour += ligne;
                                etablissement = ligneEnteteEtablissement as DeclarationDtsMsaEtablissement;
                              }
                        }
                        else
                        {
                            ligne = ligneEnteteEtablissement.GetLigneFlux(ref nbrRec);
                            retour += ligne;
                        }
                    }
                    // The last held establishment is written here, after every other line.
                    if (etablissement != null)
                    {
                        ligne = etablissement.GetLigneFlux(ref nbrRec);
                        if (ligne.Length > 0)
                            retour += ligne;
                    }
                    if (!string.IsNullOrEmpty(retour))
                    {
                        // Only the first "NBREC" is replaced, by nbrRec left-padded to five
                        // digits, so 42 becomes "00042". PadLeft never truncates, so a count above
                        // 99999 writes more than five characters.
                        int indNbrec = retour.IndexOf("NBREC");
                        if (indNbrec >= 0)
                        {
                            string debutRetour = retour.Substring(0, indNbrec);
                            // The offset of 5 skips the five characters of "NBREC" itself.
                            string finRetour = retour.Substring(indNbrec + 5);
                            retour = debutRetour + nbrRec.ToString().PadLeft(5, '0') + finRetour;
                        }
                    }
                }
            }
            return retour;
        }

        /// <summary>
        /// Retourne l'organisme MSA destinataire de la déclaration ou vide
        /// </summary>
        /// <param name="msa"></param>
        /// <returns></returns>
        public static string GetOrganismeMSA(IMSA msa)
        {
            // Returns CodeOrganismeMSA of the first line implementing ILigneMSAEntreprise. The
            // result is null when msa is null or no such line exists.
            string retour = null;
            if (msa != null)
            {
                foreach (ILigneMSAAncetre item in msa.LignesMSAAncetre)
                {
                    if (item is ILigneMSAEntreprise)
                    {
                        retour = (item as ILigneMSAEntreprise).CodeOrganismeMSA;
                        break;
                    }
                }
            }

            return retour;
        }


        /// <summary>
        /// Methode indiquant si un code d'assiette est un calcul utilisateur
        /// </summary>
        /// <param name="codeAssiette"></param>
        /// <returns></returns>
        public static bool EstUserCalculAssiette(string codeAssiette)
        {
            // A user assessment calculation is recognized only by "_ET_" anywhere in the code,
            // with a case-sensitive ordinal test. A null code throws NullReferenceException.
            return codeAssiette.Contains("_ET_");
        }
        /// <summary>
        /// Methode indiquant si un code de rémunération est un calcul utilisateur
        /// </summary>
        /// <param name="codeAssiette"></param>
        /// <returns></returns>
        public static bool EstUserCalculRemuneration(string codeAssiette)
        {
            // Same rule as for assessments, with "_SA_" as the marker. A null code throws.
            return codeAssiette.Contains("_SA_");
        }
        /// <summary>
        /// Methode indiquant si un code d'assiette est un calcul utilisateur ou standard
        /// </summary>
        /// <param name="codeAssiette"></param>
        /// <returns></returns>
        public static bool EstCalculAssiette(string codeAssiette)
        {
            // The standard set is checked first, and either test alone makes the result true.
            return InSetOfCalculAssiette(codeAssiette) || EstUserCalculAssiette(codeAssiette);
        }
        /// <summary>
        /// Methode indiquant si un code de rémunération est un calcul utilisateur ou standard
        /// </summary>
        /// <param name="codeRemuneration"></param>
        /// <returns></returns>
        public static bool EstCalculRemuneration(string codeRemuneration)
        {
            // Same combination for remuneration codes: the standard set or the "_SA_" marker.
            return InSetOfCalculRemunerations(codeRemuneration) || EstUserCalculRemuneration(codeRemuneration);
        }

        /// <summary>
        /// Tente de convertir une valeur String en una valeur Decimal.
        /// </summary>
        /// <param name="valeur"></param>
        /// <returns></returns>
        public static Nullable<decimal> ConvertitEnDecimal(string valeur)
        {
            Nullable<decimal> retour = null;

            //Tentative de conversion avec les séparateurs invariants puis ceux en cours
            if (valeur != null)
            {
                decimal res = 0;

                // Invariant culture is tried first, with thousands separators disallowed so a
                // comma is not silently dropped. For example, "12.50" gives 12.50 here, while
                // "12,50" fails and falls through to the current-culture parse, which gives 12.50
                // where the comma is the decimal separator. A null input, or a failure of both
                // attempts, returns null.
                if (Decimal.TryParse(valeur, NumberStyles.Any & ~NumberStyles.AllowThousands, NumberFormatInfo.InvariantInfo, out res))
                    retour = res;
                else if (Decimal.TryParse(valeur, out res))
                    retour = res;
            }

            return retour;
        }
        /// <summary>
        /// Méthode qui traduit un mois de son numéro en lettre
        /// </summary>
        /// <param name="mois"></param>
        /// <returns></returns>
        public static string GetMoisEnLettre(int mois)
        {
            string retour = string.Empty;

            // Any value outside 1 to 12, including 0 and negatives, returns the empty string.
            // August is written without its accent.
            switch (mois)
            {
                case 1:
                    retour = "Janvier";
                    break;
                case 2:
                    retour = "Février";
                    break;
                case 3:
                    retour = "Mars";
                    break;
                case 4:
                    retour = "Avril";
                    break;
                case 5:
                    retour = "Mai";
                    break;
                case 6:
                    retour = "Juin";
                    break;
                case 7:
                    retour = "Juillet";
                    break;
                case 8:
                    retour = "Aout";
                    break;
                case 9:
                    retour = "Septembre";
                    break;
                case 10:
                    retour = "Octobre";
                    break;
                case 11:
                    retour = "Novembre";
                    break;
                case 12:
                    retour = "Décembre";
                    break;
            }
            return retour;
        }


        /// <summary>
        /// Méthode de lecture d'une variable bulletin propre a un salarié (retourne toujours une chaîne vide)
        /// </summary>
        /// <returns></returns>
        private static string GetValeurVariableBulletin(string nom, DeclarationsHelper.ListeBulletinsVariables bulletinsVariablesEnCours)
        {
            string retour = string.Empty;

            return retour;
        }

        /// <summary>
        /// Méthode qui retourne une string au format DateTime ou un texte si la date n'est pas valorisée
        /// </summary>
        /// <returns></returns>
        public static string GetNullableDateTimeAsString(Nullable<DateTime> date)
        {
            // Builds day/month/year by hand, so the result does not depend on the current culture.
            // Day and month are padded to two digits and the year is written as is: day 5, month 3
            // give "05/03/" followed by the year. A null date gives a fixed French text instead.
            if (date != null)
                return string.Format("{0}/{1}/{2}", date.Value.Day.ToString().PadLeft(2, '0'), date.Value.Month.ToString().PadLeft(2, '0'), date.Value.Year);
            else
                return "(Date non définie)";
        }

        /// <summary>
        /// Méthode d'affichage de l'état de progression
        /// </summary>
        /// <param name="asyncProgress"></param>
        /// <param name="avancement"></param>
        /// <param name="pourcentage"></param>
        /// <returns></returns>
        private static bool AfficheProgressionAndStop(byte asyncProgress, string avancement, int pourcentage)
        {
            // Returns the bool from the library call unchanged.
            return PaieOutils.AffichageProgression.Progression_SetInfosAvancementAndStop(asyncProgress, avancement, pourcentage);
        }

        /// <summary>
        /// Méthode d'affichage de l'état de progression
        /// </summary>
        /// <param name="asyncProgress"></param>
        /// <param name="avancement"></param>
        /// <param name="pourcentage"></param>
        /// <returns></returns>
        private static void AfficheProgression(byte asyncProgress, string avancement, int pourcentage)
        {
            PaieOutils.AffichageProgression.Progression_SetInfosAvancement(asyncProgress, avancement, pourcentage);
        }

        private static bool GereProgression(string message, byte asyncProgress, int indice, int indiceMax)
        {
            // Progress is shown only when asyncProgress is exactly 1; any other value skips the
            // display. The method returns true in every case.
            if (asyncProgress == 1)
            {
                // indice * 100 is an integer product, divided as a decimal and then truncated: 2
                // of 3 gives 200/3 = 66.66, shown as 66. An indiceMax of 0 would throw
                // DivideByZeroException.
                int pourcentage = (int)Math.Truncate((indice * 100 / (decimal)(indiceMax)));
                AfficheProgression(asyncProgress, message, pourcentage);
            }
            return true;
        }

        /// <summary>
        /// Methode retournant l'établissement MSA affecté d'un Etablissement de paie
        /// </summary>
        /// <param name="etablissement"></param>
        /// <param name="Msa"></param>
        /// <param name="entreprise"></param>
        /// <param name="mainManager"></param>
        /// <returns></returns>
        public static IMSAEtablissement AffecteEtablissementMSA(IEtablissement etablissement, IMSA Msa, bool entreprise, IPaieMainManager mainManager)
        {
            // Builds a new MSA establishment from a payroll establishment, copying its raison
            // sociale, code and ids.
            IMSAEtablissement result = mainManager.DeclarationMSAManager.CreateMSAEtablissement();
            result.RaisonSociale = etablissement.RaisonSociale;
            result.IdMSA = Msa.InstanceId;
            result.Code = etablissement.Code;
            result.IdEtablissement = etablissement.InstanceId;
            // IdentifiantMSA takes the NUM_MSA rubric value when it is non-empty, and falls back
            // to the SIRET otherwise.
            string identifiantMSA = GetValeurRubriqueEtablissement(etablissement, "NUM_MSA");
            if (string.IsNullOrEmpty(identifiantMSA))
                result.IdentifiantMSA = etablissement.Siret;
            else
                result.IdentifiantMSA = identifiantMSA;
            // Only for the company establishment is the same identifier also written onto the MSA,
            // replacing any earlier value.
            if (entreprise)
            {
                Msa.IdentifiantEntreprise = result.IdentifiantMSA;
            }
            return result;
        }
       
        
        /// <summary>
        /// Calcul du début du nouveau trimestre à déclarer
        /// </summary>
        /// <returns></returns>
        public static UbiDate GetDebutNouveauTrimestreADeclarer()
        {
            // Reads the local system clock, so the result depends on when and where the code runs.
            UbiDate dateSysteme = new UbiDate(System.DateTime.Now);

            //Début du T4
            int moisDebut = 10;
            int anneeDebut = dateSysteme.Year - 1;

            // Returns the first day of the quarter before the current one. In quarter 1 that is
            // October 1 of the previous year, in quarter 2 January 1, in quarter 3 April 1 and in
            // quarter 4 July 1. For example, a system date in quarter 3 gives month 4 of the same
            // year.
            if (dateSysteme.Trimester > 1)
            {
                anneeDebut = dateSysteme.Year;

                if (dateSysteme.Trimester < 3)
                    moisDebut = 1;
                else if (dateSysteme.Trimester < 4)
                    moisDebut = 4;
                else
                    moisDebut = 7;
            }

            return new UbiDate(anneeDebut, moisDebut, 1);
        }
        
        /// <summary>
        /// Méthode permettant d'arrondir un montant en euro
        /// </summary>
        /// <param name="valeur"></param>
        /// <returns></returns>
        public static decimal ArrondiMontantEuro(decimal valeur)
        {
            // Rounds to zero decimal places, that is whole euros, using whatever rounding mode
            // PaieOutils.ArrondiDecimales applies.
            return PaieOutils.ArrondiDecimales(valeur, 0);
        }
        #endregion
    }
}
