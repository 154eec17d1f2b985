/*
 * Builds a rectificative copy of an MSA declaration inside one transaction scope: first the
 * header, then its establishments, then its employees, then every declaration line of a recognised
 * kind. Each establishment and employee of the model gets a newly created counterpart. Two
 * dictionaries, keyed by the model's InstanceId, record the new InstanceId so that later children
 * point at the copies instead of the model. The order is fixed: establishments are mapped before
 * employees look up their establishment, and both maps are complete before the lines, which
 * resolve their entity through them. Repeated element groups are copied by index, then the copy is
 * flagged as initialised and committed once.
 */
using AlteTra.CalculsDADSU;
using AlteTra.GenerationCOPLAT;
using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.Main;
using Microsoft.Win32.SafeHandles;
using System;
using System.Collections.Generic;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationMSA
{
	public static partial class MSAPaieHelper
	{
        /// <summary>
		/// Méthode de duplication d'un MSA
		/// </summary>
		/// <param name="mainManager"> Manager principal </param>
		/// <param name="msaModele"> MSA modèle </param>
		/// <param name="idDuplicateMsa"> [out] Id du MSA résultat de la duplication </param>
		/// <param name="errorContainer"> Container de résultat </param>
        public static void Duplication(IPaieMainManager mainManager, IMSA msaModele, ref Guid? idDuplicateMsa, UbiErrorContainer errorContainer)
        {
            // Every creation and field write below happens inside this scope. Commit is the last
            // statement of the block, so an exception from a dictionary Add, a .Value or a line
            // copy leaves the using block without reaching Commit.
            using (var scope = new UbiTransactionScope(mainManager))
            {
                // création du nouveau MSA
                IMSA msaDuplicate = mainManager.DeclarationMSAManager.CreateMSA();
                // The id is written right after creation, before any field is copied. Because it
                // is a ref parameter, the caller's variable already holds the new InstanceId even
                // if a later step throws.
                idDuplicateMsa =  msaDuplicate.InstanceId;

                // duplication des informations du MSA modèle
                msaDuplicate.DateDebut = msaModele.DateDebut;
                // Both period bounds are taken unchanged, so the copy covers exactly the same
                // period as the model.
                msaDuplicate.DateFin = msaModele.DateFin;
                // The enterprise identifier and the establishment id are copied as values. The
                // copy therefore refers to the same enterprise and establishment as the model, not
                // to duplicates of them.
                msaDuplicate.IdentifiantEntreprise = msaModele.IdentifiantEntreprise;
                msaDuplicate.IdEtablissement = msaModele.IdEtablissement;
                // NumeroOrdre is recomputed instead of copied. GetNumeroOrdreSuivant receives the
                // duplicate itself, and by this point its dates, enterprise identifier and
                // establishment id already hold the model's values. Moving this call above those
                // assignments would pass it a header whose fields are still at their defaults.
                msaDuplicate.NumeroOrdre = GetNumeroOrdreSuivant(mainManager, msaDuplicate);
                // LUCEA is carried over unchanged, like the identifiers above.
                msaDuplicate.LUCEA = msaModele.LUCEA;
                // The type is forced to Rectificative whatever TypeDeclaration the model has.
                // Duplicating a model of any type therefore gives the same type on the copy.
                msaDuplicate.TypeDeclaration = TypeDeclarationMSA.Rectificative;

                //Correspondance entre chaque établissement du MSA dupliqué
                Dictionary<Guid, Guid> lstDictionaryMSAEtablissement = new Dictionary<Guid, Guid>();
                // Maps a model MSASalarie InstanceId to the copy's InstanceId. The employee loop
                // fills it, and every situation and remuneration line branch reads it. The
                // establishment map serves the employee loop and the enterprise and establishment
                // line branches.
                Dictionary<Guid, Guid> lstDictionaryMSASalarie = new Dictionary<Guid, Guid>();

                // Pour chaque établissement
                foreach (IMSAEtablissement msaEtablissementModele in msaModele.MSAEtablissements)
                {
                    // création du nouveau MSAEtablissement
                    IMSAEtablissement msaEtablissementDuplicate = mainManager.DeclarationMSAManager.CreateMSAEtablissement();

                    // duplication des informations de l'établissement
                    msaEtablissementDuplicate.RaisonSociale = msaEtablissementModele.RaisonSociale;
                    // IdMSA ties the new establishment to the copy, not to the model. Only this
                    // MSA-level entity gets a new InstanceId; its link to the underlying
                    // establishment is kept below.
                    msaEtablissementDuplicate.IdMSA = msaDuplicate.InstanceId;
                    msaEtablissementDuplicate.Code = msaEtablissementModele.Code;
                    // IdEtablissement and IdentifiantMSA are copied as values, so the copied
                    // establishment entry still designates the same establishment as the model
                    // entry.
                    msaEtablissementDuplicate.IdEtablissement = msaEtablissementModele.IdEtablissement;
                    msaEtablissementDuplicate.IdentifiantMSA = msaEtablissementModele.IdentifiantMSA;
                    // Declare is carried over as the model has it rather than reset, so each
                    // copied establishment keeps the model's flag value.
                    msaEtablissementDuplicate.Declare = msaEtablissementModele.Declare;

                    // Dictionary.Add throws ArgumentException if two model establishments share an
                    // InstanceId, which ends the method before Commit. Example: model
                    // establishment A gets copy A' and the map holds A → A'. An employee or an
                    // establishment-level line whose IdMSAEntite or IdMSAEtablissement is A is
                    // later given A'.
                    lstDictionaryMSAEtablissement.Add(msaEtablissementModele.InstanceId, msaEtablissementDuplicate.InstanceId);
                }

                // Pour chaque salarie
                foreach (IMSASalarie msaSalarieModele in msaModele.MSASalaries)
                {
                    // création du nouveau MSASalarie
                    IMSASalarie msaSalarieDuplicate = mainManager.DeclarationMSAManager.CreateMSASalarie();

                     // duplication des informations du salarié
                    msaSalarieDuplicate.IdMSA = msaDuplicate.InstanceId;
                    // Employees are attached to the copy through IdMSA, while Code, first name and
                    // last name are plain copies. The establishment id on the next lines is
                    // unwrapped with .Value, which throws InvalidOperationException if GetIdEntite
                    // returns null for that establishment.
                    msaSalarieDuplicate.Code = msaSalarieModele.Code;
                    msaSalarieDuplicate.Prenom = msaSalarieModele.Prenom;
                    msaSalarieDuplicate.Nom = msaSalarieModele.Nom;
                    // The establishment reference is translated through the establishment map.
                    msaSalarieDuplicate.IdMSAEtablissement = GetIdEntite(lstDictionaryMSAEtablissement, msaSalarieModele.IdMSAEtablissement).Value;
                    // IdSalarie keeps the model's value, so both declarations refer to the same
                    // employee; only the MSASalarie entry itself is new.
                    msaSalarieDuplicate.IdSalarie = msaSalarieModele.IdSalarie;
                    // The Declare flag is copied as is, as for establishments.
                    msaSalarieDuplicate.Declare = msaSalarieModele.Declare;

                    // This Add has the same duplicate-key rule as the establishment map: a
                    // repeated InstanceId in MSASalaries throws here. Every employee is added
                    // before any line is processed, which the salary-related line branches rely on
                    // when they resolve IdMSAEntite through this map.
                    lstDictionaryMSASalarie.Add(msaSalarieModele.InstanceId, msaSalarieDuplicate.InstanceId);
                }

                // Pour chaque ligne ancetre
                foreach (ILigneMSAAncetre ligneAncetre in msaModele.LignesMSAAncetre)
                {
                    // Each line is tested against the known line interfaces in a fixed order with
                    // as-casts. The first interface that matches decides the branch. A line that
                    // matches none is skipped without error, so a new line kind needs its own
                    // branch here to be duplicated.
                    ILigneMSAEntreprise ligneEntreprise = ligneAncetre as ILigneMSAEntreprise;
                    // These locals are assigned only inside the else-if conditions. Each cast is
                    // attempted only after every earlier one has returned null.
                    ILigneMSAEtablissement ligneEtablissement;
                    ILigneMSASituationDatesActivite ligneSituationDatesActivite;
                    ILigneMSASituationSuspensionContrat ligneSituationSuspensionContrat;
                    ILigneMSASituationEltsContrat ligneSituationEltsContrat;
                    ILigneMSASituationEltsComplementaires ligneSituationEltsComplementaires;
                    ILigneMSARemunerationSalaires1 ligneSituationRemunerationSalaires1;
                    ILigneMSARemunerationSalaires2 ligneSituationRemunerationSalaires2;
                    // Enterprise line: a new line is created and attached to the copy, then each
                    // current value is copied together with its Initial counterpart.
                    if (ligneEntreprise != null)
                    {
                        ILigneMSAEntreprise ligneEntrepriseDupliquee = mainManager.DeclarationMSAManager.CreateLigneMSAEntreprise();
                        ligneEntrepriseDupliquee.IdMSA = msaDuplicate.InstanceId;
                        // The entity id of an enterprise line is resolved through the
                        // establishment map, not the employee map. The result of GetIdEntite is
                        // assigned as returned here, unlike the employee loop, which unwraps it
                        // with .Value.
                        ligneEntrepriseDupliquee.IdMSAEntite = GetIdEntite(lstDictionaryMSAEtablissement, ligneEntreprise.IdMSAEntite);

                        // Each field is copied with its Initial counterpart. The copy therefore
                        // keeps the model's initial values beside its current ones instead of
                        // taking the current values as new initial ones. The same pairing holds in
                        // every branch below.
                        ligneEntrepriseDupliquee.IdentifiantEntreprise = ligneEntreprise.IdentifiantEntreprise;
                        ligneEntrepriseDupliquee.IdentifiantEntrepriseInitial = ligneEntreprise.IdentifiantEntrepriseInitial;
                        ligneEntrepriseDupliquee.RaisonSociale = ligneEntreprise.RaisonSociale;
                        ligneEntrepriseDupliquee.RaisonSocialeInitiale = ligneEntreprise.RaisonSocialeInitiale;
                        ligneEntrepriseDupliquee.CodeDevise = ligneEntreprise.CodeDevise;
                        ligneEntrepriseDupliquee.CodeDeviseInitial = ligneEntreprise.CodeDeviseInitial;
                        // TypeFichier has no Initial counterpart and is copied on its own.
                        ligneEntrepriseDupliquee.TypeFichier = ligneEntreprise.TypeFichier;
                    }
                    else if ((ligneEtablissement = ligneAncetre as ILigneMSAEtablissement) != null) 
                    {
                        // Establishment line: the scalar fields are copied first, then the
                        // repeated PE41 elements by index.
                        ILigneMSAEtablissement ligneEtablissementDupliquee = mainManager.DeclarationMSAManager.CreateLigneMSAEtablissement();
                        ligneEtablissementDupliquee.IdMSA = msaDuplicate.InstanceId;
                        // An establishment line is resolved through the establishment map, like
                        // the enterprise line.
                        ligneEtablissementDupliquee.IdMSAEntite = GetIdEntite(lstDictionaryMSAEtablissement, ligneEtablissement.IdMSAEntite);

                        // The line's NumeroOrdre is copied from the model line, whereas the
                        // header's NumeroOrdre was recomputed.
                        ligneEtablissementDupliquee.NumeroOrdre = ligneEtablissement.NumeroOrdre;
                        ligneEtablissementDupliquee.Code = ligneEtablissement.Code;
                        ligneEtablissementDupliquee.RaisonSociale = ligneEtablissement.RaisonSociale;
                        ligneEtablissementDupliquee.RaisonSocialeInitiale = ligneEtablissement.RaisonSocialeInitiale;
                        ligneEtablissementDupliquee.IdentifiantEntreprise = ligneEtablissement.IdentifiantEntreprise;
                        ligneEtablissementDupliquee.IdentifiantEntrepriseInitial = ligneEtablissement.IdentifiantEntrepriseInitial;
                        ligneEtablissementDupliquee.IdentifiantEtablissement = ligneEtablissement.IdentifiantEtablissement;
                        ligneEtablissementDupliquee.IdentifiantEtablissementInitial = ligneEtablissement.IdentifiantEtablissementInitial;
                        ligneEtablissementDupliquee.CodeActiviteProfessionnelle = ligneEtablissement.CodeActiviteProfessionnelle;
                        ligneEtablissementDupliquee.CodeActiviteProfessionnelleInitial = ligneEtablissement.CodeActiviteProfessionnelleInitial;
                        ligneEtablissementDupliquee.UniteGestionMSA = ligneEtablissement.UniteGestionMSA;
                        ligneEtablissementDupliquee.UniteGestionMSAInitiale = ligneEtablissement.UniteGestionMSAInitiale;
                        // The period bounds on the line and their Initial values are copied as
                        // given; they are not derived from the header dates.
                        ligneEtablissementDupliquee.DateDebutPeriode = ligneEtablissement.DateDebutPeriode;
                        ligneEtablissementDupliquee.DateDebutPeriodeInitiale = ligneEtablissement.DateDebutPeriodeInitiale;
                        ligneEtablissementDupliquee.DateFinPeriode = ligneEtablissement.DateFinPeriode;
                        ligneEtablissementDupliquee.DateFinPeriodeInitiale = ligneEtablissement.DateFinPeriodeInitiale;
                        // EffectifCICE and its Initial value are the last scalar fields; the
                        // repeated elements follow.
                        ligneEtablissementDupliquee.EffectifCICE = ligneEtablissement.EffectifCICE;
                        ligneEtablissementDupliquee.EffectifCICEInitial = ligneEtablissement.EffectifCICEInitial;

                        // numero is the 1-based index of the PE41 element being read from the
                        // model line and written to the copy.
                        int numero = 1;
                        // These starting values are never read. The Get call must assign every out
                        // argument before the loop body can use them.
                        string codeElement = string.Empty;
                        string indicateurTypeRegime = string.Empty;
                        decimal? assieteAssurance = 0;
                        string indicateurAssujetissement = string.Empty;
                        string indicateurComplementaire = string.Empty;
                        decimal? totalChiffreAffairePayCompl = 0;
                        // The loop runs while GetAllValeurElementPE41 returns true for numero and
                        // stops at the first false. Example: if it returns true for 1 and 2 and
                        // false for 3, it is called with 1, 2 and 3, Set is called with 1 and 2,
                        // and the loop ends with numero = 3. No index beyond the first false is
                        // queried.
                        while (GetAllValeurElementPE41(ligneEtablissement, numero, out codeElement, out indicateurTypeRegime, out assieteAssurance, out indicateurAssujetissement, out indicateurComplementaire, out totalChiffreAffairePayCompl))
                        {
                            // The six values are written at the same index on the duplicate, so
                            // the model's element order is kept.
                            SetAllValeurElementPE41(ligneEtablissementDupliquee, numero, codeElement, indicateurTypeRegime, assieteAssurance, indicateurAssujetissement, indicateurComplementaire, totalChiffreAffairePayCompl);
                            // numero only advances after a successful copy, so each index is read
                            // once and written once.
                            numero++;
                        }
                    }
                    else if ((ligneSituationDatesActivite = ligneAncetre as ILigneMSASituationDatesActivite) != null)
                    {
                        // Dates-of-activity line: only this branch checks the created line for
                        // null. When the create call returns null, the line is left out of the
                        // copy and the loop moves on.
                        ILigneMSASituationDatesActivite ligneSituationDatesActiviteDupliquee = mainManager.DeclarationMSAManager.CreateLigneMSASituationDatesActivite();
                        if (ligneSituationDatesActiviteDupliquee != null)
                        {
                            ligneSituationDatesActiviteDupliquee.IdMSA = msaDuplicate.InstanceId;
                            // From this branch onward every line belongs to an employee, so
                            // IdMSAEntite is resolved through the employee map.
                            ligneSituationDatesActiviteDupliquee.IdMSAEntite = GetIdEntite(lstDictionaryMSASalarie, ligneSituationDatesActivite.IdMSAEntite);
                            // The activity start and end dates are copied with their Initial
                            // values.
                            ligneSituationDatesActiviteDupliquee.DateDebutActivite = ligneSituationDatesActivite.DateDebutActivite; 
                            ligneSituationDatesActiviteDupliquee.DateDebutActiviteInitiale = ligneSituationDatesActivite.DateDebutActiviteInitiale; 
                            ligneSituationDatesActiviteDupliquee.DateFinActivite = ligneSituationDatesActivite.DateFinActivite; 
                            ligneSituationDatesActiviteDupliquee.DateFinActiviteInitiale = ligneSituationDatesActivite.DateFinActiviteInitiale; 

                            // The identity block (enterprise, establishment, activity code,
                            // employee id, names, birth date), each with its Initial value,
                            // repeats the model line and recurs in every employee line kind.
                            ligneSituationDatesActiviteDupliquee.IdentifiantEntreprise = ligneSituationDatesActivite.IdentifiantEntreprise;
                            ligneSituationDatesActiviteDupliquee.IdentifiantEntrepriseInitial = ligneSituationDatesActivite.IdentifiantEntrepriseInitial;
                            ligneSituationDatesActiviteDupliquee.IdentifiantEtablissement = ligneSituationDatesActivite.IdentifiantEtablissement;
                            ligneSituationDatesActiviteDupliquee.IdentifiantEtablissementInitial = ligneSituationDatesActivite.IdentifiantEtablissementInitial;
                            ligneSituationDatesActiviteDupliquee.CodeActiviteProfessionnelle = ligneSituationDatesActivite.CodeActiviteProfessionnelle;
                            ligneSituationDatesActiviteDupliquee.CodeActiviteProfessionnelleInitial = ligneSituationDatesActivite.CodeActiviteProfessionnelleInitial;
                            ligneSituationDatesActiviteDupliquee.IdentifiantSalarie = ligneSituationDatesActivite.IdentifiantSalarie;
                            ligneSituationDatesActiviteDupliquee.IdentifiantSalarieInitial = ligneSituationDatesActivite.IdentifiantSalarieInitial;
                            // The birth date and its Initial value are copied like the other
                            // identity fields.
                            ligneSituationDatesActiviteDupliquee.DateNaissance = ligneSituationDatesActivite.DateNaissance;
                            ligneSituationDatesActiviteDupliquee.DateNaissanceInitiale = ligneSituationDatesActivite.DateNaissanceInitiale;
                            ligneSituationDatesActiviteDupliquee.NomSalarie = ligneSituationDatesActivite.NomSalarie;
                            ligneSituationDatesActiviteDupliquee.NomSalarieInitial = ligneSituationDatesActivite.NomSalarieInitial;
                            ligneSituationDatesActiviteDupliquee.PrenomSalarie = ligneSituationDatesActivite.PrenomSalarie;
                            ligneSituationDatesActiviteDupliquee.PrenomSalarieInitial = ligneSituationDatesActivite.PrenomSalarieInitial;
                        }                        
                    }
                    else if ((ligneSituationSuspensionContrat = ligneAncetre as ILigneMSASituationSuspensionContrat) != null)
                    {
                        // Contract suspension line: the new line is used without a null check, and
                        // IdMSAEntite is set before IdMSA in this branch.
                        ILigneMSASituationSuspensionContrat ligneSituationSuspensionContratDupliquee = mainManager.DeclarationMSAManager.CreateLigneMSASituationSuspensionContrat();
                        ligneSituationSuspensionContratDupliquee.IdMSAEntite = GetIdEntite(lstDictionaryMSASalarie, ligneSituationSuspensionContrat.IdMSAEntite);
                        ligneSituationSuspensionContratDupliquee.IdMSA = msaDuplicate.InstanceId;
                        
                        // This is the shared identity block again, current and Initial values
                        // alike.
                        ligneSituationSuspensionContratDupliquee.IdentifiantEntreprise = ligneSituationSuspensionContrat.IdentifiantEntreprise;
                        ligneSituationSuspensionContratDupliquee.IdentifiantEntrepriseInitial = ligneSituationSuspensionContrat.IdentifiantEntrepriseInitial;
                        ligneSituationSuspensionContratDupliquee.IdentifiantEtablissement = ligneSituationSuspensionContrat.IdentifiantEtablissement;
                        ligneSituationSuspensionContratDupliquee.IdentifiantEtablissementInitial = ligneSituationSuspensionContrat.IdentifiantEtablissementInitial;
                        ligneSituationSuspensionContratDupliquee.CodeActiviteProfessionnelle = ligneSituationSuspensionContrat.CodeActiviteProfessionnelle;
                        ligneSituationSuspensionContratDupliquee.CodeActiviteProfessionnelleInitial = ligneSituationSuspensionContrat.CodeActiviteProfessionnelleInitial;
                        ligneSituationSuspensionContratDupliquee.IdentifiantSalarie = ligneSituationSuspensionContrat.IdentifiantSalarie;
                        ligneSituationSuspensionContratDupliquee.IdentifiantSalarieInitial = ligneSituationSuspensionContrat.IdentifiantSalarieInitial;
                        ligneSituationSuspensionContratDupliquee.NomSalarie = ligneSituationSuspensionContrat.NomSalarie;
                        ligneSituationSuspensionContratDupliquee.NomSalarieInitial = ligneSituationSuspensionContrat.NomSalarieInitial;
                        ligneSituationSuspensionContratDupliquee.PrenomSalarie = ligneSituationSuspensionContrat.PrenomSalarie;
                        ligneSituationSuspensionContratDupliquee.PrenomSalarieInitial = ligneSituationSuspensionContrat.PrenomSalarieInitial;
                        ligneSituationSuspensionContratDupliquee.DateNaissance = ligneSituationSuspensionContrat.DateNaissance;
                        ligneSituationSuspensionContratDupliquee.DateNaissanceInitiale = ligneSituationSuspensionContrat.DateNaissanceInitiale;

                        // The suspension bounds and the suspension code, each with its Initial
                        // value, are the fields specific to this line kind.
                        ligneSituationSuspensionContratDupliquee.DateDebutSuspension = ligneSituationSuspensionContrat.DateDebutSuspension;
                        ligneSituationSuspensionContratDupliquee.DateDebutSuspensionInitiale = ligneSituationSuspensionContrat.DateDebutSuspensionInitiale;
                        ligneSituationSuspensionContratDupliquee.DateFinSuspension = ligneSituationSuspensionContrat.DateFinSuspension;
                        ligneSituationSuspensionContratDupliquee.DateFinSuspensionInitiale = ligneSituationSuspensionContrat.DateFinSuspensionInitiale;
                        ligneSituationSuspensionContratDupliquee.CodeSuspension = ligneSituationSuspensionContrat.CodeSuspension;
                        ligneSituationSuspensionContratDupliquee.CodeSuspensionInitial = ligneSituationSuspensionContrat.CodeSuspensionInitial;
                    }
                    else if ((ligneSituationEltsContrat = ligneAncetre as ILigneMSASituationEltsContrat) != null)
                    {
                        // Contract elements line, attached to the copied employee through the
                        // employee map.
                        ILigneMSASituationEltsContrat ligneSituationEltsContratDupliquee = mainManager.DeclarationMSAManager.CreateLigneMSASituationEltsContrat();
                        ligneSituationEltsContratDupliquee.IdMSA = msaDuplicate.InstanceId;
                        ligneSituationEltsContratDupliquee.IdMSAEntite = GetIdEntite(lstDictionaryMSASalarie, ligneSituationEltsContrat.IdMSAEntite);
                        // This is the same identity block as the other employee lines.
                        ligneSituationEltsContratDupliquee.IdentifiantEntreprise = ligneSituationEltsContrat.IdentifiantEntreprise;
                        ligneSituationEltsContratDupliquee.IdentifiantEntrepriseInitial = ligneSituationEltsContrat.IdentifiantEntrepriseInitial;
                        ligneSituationEltsContratDupliquee.IdentifiantEtablissement = ligneSituationEltsContrat.IdentifiantEtablissement;
                        ligneSituationEltsContratDupliquee.IdentifiantEtablissementInitial = ligneSituationEltsContrat.IdentifiantEtablissementInitial;
                        ligneSituationEltsContratDupliquee.CodeActiviteProfessionnelle = ligneSituationEltsContrat.CodeActiviteProfessionnelle;
                        ligneSituationEltsContratDupliquee.CodeActiviteProfessionnelleInitial = ligneSituationEltsContrat.CodeActiviteProfessionnelleInitial;
                        ligneSituationEltsContratDupliquee.IdentifiantSalarie = ligneSituationEltsContrat.IdentifiantSalarie;
                        ligneSituationEltsContratDupliquee.IdentifiantSalarieInitial = ligneSituationEltsContrat.IdentifiantSalarieInitial;
                        ligneSituationEltsContratDupliquee.NomSalarie = ligneSituationEltsContrat.NomSalarie;
                        ligneSituationEltsContratDupliquee.NomSalarieInitial = ligneSituationEltsContrat.NomSalarieInitial;
                        ligneSituationEltsContratDupliquee.PrenomSalarie = ligneSituationEltsContrat.PrenomSalarie;
                        ligneSituationEltsContratDupliquee.PrenomSalarieInitial = ligneSituationEltsContrat.PrenomSalarieInitial;
                        ligneSituationEltsContratDupliquee.DateNaissance = ligneSituationEltsContrat.DateNaissance;
                        ligneSituationEltsContratDupliquee.DateNaissanceInitiale = ligneSituationEltsContrat.DateNaissanceInitiale;

                        // The effective date and the place of work (commune and department), each
                        // with its Initial value, are the fields specific to this line kind.
                        ligneSituationEltsContratDupliquee.DateEffet = ligneSituationEltsContrat.DateEffet;
                        ligneSituationEltsContratDupliquee.DateEffetInitiale = ligneSituationEltsContrat.DateEffetInitiale;
                        ligneSituationEltsContratDupliquee.CommuneLieuTravail = ligneSituationEltsContrat.CommuneLieuTravail;
                        ligneSituationEltsContratDupliquee.CommuneLieuTravailInitiale = ligneSituationEltsContrat.CommuneLieuTravailInitiale;
                        ligneSituationEltsContratDupliquee.DeptLieuTravail = ligneSituationEltsContrat.DeptLieuTravail;
                        ligneSituationEltsContratDupliquee.DeptLieuTravailInitial = ligneSituationEltsContrat.DeptLieuTravailInitial;
                    }
                    else if ((ligneSituationEltsComplementaires = ligneAncetre as ILigneMSASituationEltsComplementaires) != null)
                    {
                        // Complementary elements line: only the shared identity block is copied,
                        // since this branch has no fields of its own.
                        ILigneMSASituationEltsComplementaires ligneSituationEltsComplementairesDupliquee = mainManager.DeclarationMSAManager.CreateLigneMSASituationEltsComplementaires();
                        ligneSituationEltsComplementairesDupliquee.IdMSAEntite = GetIdEntite(lstDictionaryMSASalarie, ligneSituationEltsComplementaires.IdMSAEntite);
                        ligneSituationEltsComplementairesDupliquee.IdMSA = msaDuplicate.InstanceId;
                        ligneSituationEltsComplementairesDupliquee.IdentifiantEntreprise = ligneSituationEltsComplementaires.IdentifiantEntreprise;
                        ligneSituationEltsComplementairesDupliquee.IdentifiantEntrepriseInitial = ligneSituationEltsComplementaires.IdentifiantEntrepriseInitial;
                        ligneSituationEltsComplementairesDupliquee.IdentifiantEtablissement = ligneSituationEltsComplementaires.IdentifiantEtablissement;
                        ligneSituationEltsComplementairesDupliquee.IdentifiantEtablissementInitial = ligneSituationEltsComplementaires.IdentifiantEtablissementInitial;
                        ligneSituationEltsComplementairesDupliquee.CodeActiviteProfessionnelle = ligneSituationEltsComplementaires.CodeActiviteProfessionnelle;
                        ligneSituationEltsComplementairesDupliquee.CodeActiviteProfessionnelleInitial = ligneSituationEltsComplementaires.CodeActiviteProfessionnelleInitial;
                        ligneSituationEltsComplementairesDupliquee.IdentifiantSalarie = ligneSituationEltsComplementaires.IdentifiantSalarie;
                        ligneSituationEltsComplementairesDupliquee.IdentifiantSalarieInitial = ligneSituationEltsComplementaires.IdentifiantSalarieInitial;
                        ligneSituationEltsComplementairesDupliquee.NomSalarie = ligneSituationEltsComplementaires.NomSalarie;
                        ligneSituationEltsComplementairesDupliquee.NomSalarieInitial = ligneSituationEltsComplementaires.NomSalarieInitial;
                        ligneSituationEltsComplementairesDupliquee.PrenomSalarie = ligneSituationEltsComplementaires.PrenomSalarie;
                        ligneSituationEltsComplementairesDupliquee.PrenomSalarieInitial = ligneSituationEltsComplementaires.PrenomSalarieInitial;
                        ligneSituationEltsComplementairesDupliquee.DateNaissance = ligneSituationEltsComplementaires.DateNaissance;
                        ligneSituationEltsComplementairesDupliquee.DateNaissanceInitiale = ligneSituationEltsComplementaires.DateNaissanceInitiale;
                    }
                    else if ((ligneSituationRemunerationSalaires1 = ligneAncetre as ILigneMSARemunerationSalaires1) != null)
                    {
                        // First remuneration line: the scalar fields are copied first, then the
                        // repeated PE31 elements by index.
                        ILigneMSARemunerationSalaires1 ligneRemunerationSalairesDupliquee = mainManager.DeclarationMSAManager.CreateLigneMSARemunerationSalaires1();
                        ligneRemunerationSalairesDupliquee.IdMSAEntite = GetIdEntite(lstDictionaryMSASalarie, ligneSituationRemunerationSalaires1.IdMSAEntite);
                        ligneRemunerationSalairesDupliquee.IdMSA = msaDuplicate.InstanceId;
                        ligneRemunerationSalairesDupliquee.IdentifiantEntreprise = ligneSituationRemunerationSalaires1.IdentifiantEntreprise;
                        ligneRemunerationSalairesDupliquee.IdentifiantEntrepriseInitial = ligneSituationRemunerationSalaires1.IdentifiantEntrepriseInitial;
                        ligneRemunerationSalairesDupliquee.IdentifiantEtablissement = ligneSituationRemunerationSalaires1.IdentifiantEtablissement;
                        ligneRemunerationSalairesDupliquee.IdentifiantEtablissementInitial = ligneSituationRemunerationSalaires1.IdentifiantEtablissementInitial;
                        ligneRemunerationSalairesDupliquee.CodeActiviteProfessionnelle = ligneSituationRemunerationSalaires1.CodeActiviteProfessionnelle;
                        ligneRemunerationSalairesDupliquee.CodeActiviteProfessionnelleInitial = ligneSituationRemunerationSalaires1.CodeActiviteProfessionnelleInitial;
                        // UniteGestionMSA appears here and on establishment lines, but not on the
                        // other employee line kinds handled above.
                        ligneRemunerationSalairesDupliquee.UniteGestionMSA = ligneSituationRemunerationSalaires1.UniteGestionMSA;
                        ligneRemunerationSalairesDupliquee.UniteGestionMSAInitiale = ligneSituationRemunerationSalaires1.UniteGestionMSAInitiale;
                        ligneRemunerationSalairesDupliquee.IdentifiantSalarie = ligneSituationRemunerationSalaires1.IdentifiantSalarie;
                        ligneRemunerationSalairesDupliquee.IdentifiantSalarieInitial = ligneSituationRemunerationSalaires1.IdentifiantSalarieInitial;
                        ligneRemunerationSalairesDupliquee.NomSalarie = ligneSituationRemunerationSalaires1.NomSalarie;
                        ligneRemunerationSalairesDupliquee.NomSalarieInitial = ligneSituationRemunerationSalaires1.NomSalarieInitial;
                        ligneRemunerationSalairesDupliquee.PrenomSalarie = ligneSituationRemunerationSalaires1.PrenomSalarie;
                        ligneRemunerationSalairesDupliquee.PrenomSalarieInitial = ligneSituationRemunerationSalaires1.PrenomSalarieInitial;
                        ligneRemunerationSalairesDupliquee.DateNaissance = ligneSituationRemunerationSalaires1.DateNaissance;
                        ligneRemunerationSalairesDupliquee.DateNaissanceInitiale = ligneSituationRemunerationSalaires1.DateNaissanceInitiale;

                        // The period bounds, the two Top flags, hours, days worked and the SMIC
                        // amount are each copied with their Initial value.
                        ligneRemunerationSalairesDupliquee.DateDebutPeriode = ligneSituationRemunerationSalaires1.DateDebutPeriode;
                        ligneRemunerationSalairesDupliquee.DateDebutPeriodeInitiale = ligneSituationRemunerationSalaires1.DateDebutPeriodeInitiale;
                        ligneRemunerationSalairesDupliquee.DateFinPeriode = ligneSituationRemunerationSalaires1.DateFinPeriode;
                        ligneRemunerationSalairesDupliquee.DateFinPeriodeInitiale = ligneSituationRemunerationSalaires1.DateFinPeriodeInitiale;
                        ligneRemunerationSalairesDupliquee.TopNeutralisationPlafond = ligneSituationRemunerationSalaires1.TopNeutralisationPlafond;
                        ligneRemunerationSalairesDupliquee.TopNeutralisationPlafondInitial = ligneSituationRemunerationSalaires1.TopNeutralisationPlafondInitial;
                        ligneRemunerationSalairesDupliquee.NbHeuresPeriode = ligneSituationRemunerationSalaires1.NbHeuresPeriode;
                        ligneRemunerationSalairesDupliquee.NbHeuresPeriodeInitial = ligneSituationRemunerationSalaires1.NbHeuresPeriodeInitial;
                        ligneRemunerationSalairesDupliquee.NbJoursTravaillesPeriode = ligneSituationRemunerationSalaires1.NbJoursTravaillesPeriode;
                        ligneRemunerationSalairesDupliquee.NbJoursTravaillesPeriodeInitial = ligneSituationRemunerationSalaires1.NbJoursTravaillesPeriodeInitial;
                        ligneRemunerationSalairesDupliquee.TopSuspensionExoneration = ligneSituationRemunerationSalaires1.TopSuspensionExoneration;
                        ligneRemunerationSalairesDupliquee.TopSuspensionExonerationInitial = ligneSituationRemunerationSalaires1.TopSuspensionExonerationInitial;
                        ligneRemunerationSalairesDupliquee.MontantSMIC = ligneSituationRemunerationSalaires1.MontantSMIC;
                        ligneRemunerationSalairesDupliquee.MontantSMICInitial = ligneSituationRemunerationSalaires1.MontantSMICInitial;

                        // PE31 elements use the same 1-based index loop as PE41 on establishment
                        // lines. These starting values are overwritten by the out arguments before
                        // use.
                        int numero = 1;
                        string codeElement = string.Empty;
                        string indicateurTypeEtablissement = string.Empty;
                        decimal? montantRemuneration = 0;
                        string indicateurTypeSalarie = string.Empty;
                        string indicateurAssujetissement = string.Empty;
                        decimal? montantAyDroits = 0;
                        // The loop stops at the first numero for which GetAllValeurElementPE31
                        // returns false. Example: true for 1 and false for 2 means Set is called
                        // once, with numero 1, and the loop exits with numero = 2.
                        while (GetAllValeurElementPE31(ligneSituationRemunerationSalaires1, numero, out codeElement, out indicateurTypeEtablissement, out montantRemuneration, out indicateurTypeSalarie, out indicateurAssujetissement, out montantAyDroits))
                        {
                            // Values are written at the same index on the duplicate, so element
                            // numbering on the copy matches the model line.
                            SetAllValeurElementPE31(ligneRemunerationSalairesDupliquee, numero, codeElement, indicateurTypeEtablissement, montantRemuneration, indicateurTypeSalarie, indicateurAssujetissement, montantAyDroits);
                            numero++;
                        }
                    }
                    else if ((ligneSituationRemunerationSalaires2 = ligneAncetre as ILigneMSARemunerationSalaires2) != null)
                    {
                        // This branch creates a new line as the target, like the other branches.
                        ILigneMSARemunerationSalaires2 ligneRemunerationSalairesDupliquee = mainManager.DeclarationMSAManager.CreateLigneMSARemunerationSalaires2();
                        // Second remuneration line: the employee map gives the entity, then the
                        // shared identity block and UniteGestionMSA are copied.
                        ligneRemunerationSalairesDupliquee.IdMSAEntite = GetIdEntite(lstDictionaryMSASalarie, ligneSituationRemunerationSalaires2.IdMSAEntite);
                        ligneRemunerationSalairesDupliquee.IdMSA = msaDuplicate.InstanceId;
                        ligneRemunerationSalairesDupliquee.IdentifiantEntreprise = ligneSituationRemunerationSalaires2.IdentifiantEntreprise;
                        ligneRemunerationSalairesDupliquee.IdentifiantEntrepriseInitial = ligneSituationRemunerationSalaires2.IdentifiantEntrepriseInitial;
                        ligneRemunerationSalairesDupliquee.IdentifiantEtablissement = ligneSituationRemunerationSalaires2.IdentifiantEtablissement;
                        ligneRemunerationSalairesDupliquee.IdentifiantEtablissementInitial = ligneSituationRemunerationSalaires2.IdentifiantEtablissementInitial;
                        ligneRemunerationSalairesDupliquee.CodeActiviteProfessionnelle = ligneSituationRemunerationSalaires2.CodeActiviteProfessionnelle;
                        ligneRemunerationSalairesDupliquee.CodeActiviteProfessionnelleInitial = ligneSituationRemunerationSalaires2.CodeActiviteProfessionnelleInitial;
                        ligneRemunerationSalairesDupliquee.UniteGestionMSA = ligneSituationRemunerationSalaires2.UniteGestionMSA;
                        ligneRemunerationSalairesDupliquee.UniteGestionMSAInitial = ligneSituationRemunerationSalaires2.UniteGestionMSAInitial;
                        ligneRemunerationSalairesDupliquee.IdentifiantSalarie = ligneSituationRemunerationSalaires2.IdentifiantSalarie;
                        ligneRemunerationSalairesDupliquee.IdentifiantSalarieInitial = ligneSituationRemunerationSalaires2.IdentifiantSalarieInitial;
                        ligneRemunerationSalairesDupliquee.NomSalarie = ligneSituationRemunerationSalaires2.NomSalarie;
                        ligneRemunerationSalairesDupliquee.NomSalarieInitial = ligneSituationRemunerationSalaires2.NomSalarieInitial;
                        ligneRemunerationSalairesDupliquee.PrenomSalarie = ligneSituationRemunerationSalaires2.PrenomSalarie;
                        ligneRemunerationSalairesDupliquee.PrenomSalarieInitial = ligneSituationRemunerationSalaires2.PrenomSalarieInitial;
                        ligneRemunerationSalairesDupliquee.DateNaissance = ligneSituationRemunerationSalaires2.DateNaissance;
                        ligneRemunerationSalairesDupliquee.DateNaissanceInitiale = ligneSituationRemunerationSalaires2.DateNaissanceInitiale;

                        // Period bounds are followed by four numbered remuneration slots. Each
                        // slot has a type, amount, majoration rate and overtime hours, copied as
                        // current values first and then Initial values. Every slot is copied
                        // whatever it holds, so a slot the model left empty is empty on the copy
                        // too.
                        ligneRemunerationSalairesDupliquee.DateDebutPeriode = ligneSituationRemunerationSalaires2.DateDebutPeriode;
                        ligneRemunerationSalairesDupliquee.DateDebutPeriodeInitiale = ligneSituationRemunerationSalaires2.DateDebutPeriodeInitiale;
                        ligneRemunerationSalairesDupliquee.DateFinPeriode = ligneSituationRemunerationSalaires2.DateFinPeriode;
                        ligneRemunerationSalairesDupliquee.DateFinPeriodeInitiale = ligneSituationRemunerationSalaires2.DateFinPeriodeInitiale;
                        // Slot 1 current values.
                        ligneRemunerationSalairesDupliquee.TypeRemuneration1 = ligneSituationRemunerationSalaires2.TypeRemuneration1;
                        ligneRemunerationSalairesDupliquee.MontantRemuneration1 = ligneSituationRemunerationSalaires2.MontantRemuneration1;
                        ligneRemunerationSalairesDupliquee.TauxMajoration1 = ligneSituationRemunerationSalaires2.TauxMajoration1;
                        ligneRemunerationSalairesDupliquee.NbHeuresSupplementaires1 = ligneSituationRemunerationSalaires2.NbHeuresSupplementaires1;

                        ligneRemunerationSalairesDupliquee.TypeRemuneration1Initial = ligneSituationRemunerationSalaires2.TypeRemuneration1Initial;
                        ligneRemunerationSalairesDupliquee.MontantRemuneration1Initial = ligneSituationRemunerationSalaires2.MontantRemuneration1Initial;
                        ligneRemunerationSalairesDupliquee.TauxMajoration1Initial = ligneSituationRemunerationSalaires2.TauxMajoration1Initial;
                        ligneRemunerationSalairesDupliquee.NbHeuresSupplementaires1Initial = ligneSituationRemunerationSalaires2.NbHeuresSupplementaires1Initial;

                        // Slot 2 has the same four fields, current then Initial.
                        ligneRemunerationSalairesDupliquee.TypeRemuneration2 = ligneSituationRemunerationSalaires2.TypeRemuneration2;
                        ligneRemunerationSalairesDupliquee.MontantRemuneration2 = ligneSituationRemunerationSalaires2.MontantRemuneration2;
                        ligneRemunerationSalairesDupliquee.TauxMajoration2 = ligneSituationRemunerationSalaires2.TauxMajoration2;
                        ligneRemunerationSalairesDupliquee.NbHeuresSupplementaires2 = ligneSituationRemunerationSalaires2.NbHeuresSupplementaires2;

                        ligneRemunerationSalairesDupliquee.TypeRemuneration2Initial = ligneSituationRemunerationSalaires2.TypeRemuneration2Initial;
                        ligneRemunerationSalairesDupliquee.MontantRemuneration2Initial = ligneSituationRemunerationSalaires2.MontantRemuneration2Initial;
                        ligneRemunerationSalairesDupliquee.TauxMajoration2Initial = ligneSituationRemunerationSalaires2.TauxMajoration2Initial;
                        ligneRemunerationSalairesDupliquee.NbHeuresSupplementaires2Initial = ligneSituationRemunerationSalaires2.NbHeuresSupplementaires2Initial;

                        // Slot 3 has the same layout.
                        ligneRemunerationSalairesDupliquee.TypeRemuneration3 = ligneSituationRemunerationSalaires2.TypeRemuneration3;
                        ligneRemunerationSalairesDupliquee.MontantRemuneration3 = ligneSituationRemunerationSalaires2.MontantRemuneration3;
                        ligneRemunerationSalairesDupliquee.TauxMajoration3 = ligneSituationRemunerationSalaires2.TauxMajoration3;
                        ligneRemunerationSalairesDupliquee.NbHeuresSupplementaires3 = ligneSituationRemunerationSalaires2.NbHeuresSupplementaires3;

                        ligneRemunerationSalairesDupliquee.TypeRemuneration3Initial = ligneSituationRemunerationSalaires2.TypeRemuneration3Initial;
                        ligneRemunerationSalairesDupliquee.MontantRemuneration3Initial = ligneSituationRemunerationSalaires2.MontantRemuneration3Initial;
                        ligneRemunerationSalairesDupliquee.TauxMajoration3Initial = ligneSituationRemunerationSalaires2.TauxMajoration3Initial;
                        ligneRemunerationSalairesDupliquee.NbHeuresSupplementaires3Initial = ligneSituationRemunerationSalaires2.NbHeuresSupplementaires3Initial;

                        // Slot 4 is the last slot; no repeated-element loop follows for this line
                        // kind.
                        ligneRemunerationSalairesDupliquee.TypeRemuneration4 = ligneSituationRemunerationSalaires2.TypeRemuneration4;
                        ligneRemunerationSalairesDupliquee.MontantRemuneration4 = ligneSituationRemunerationSalaires2.MontantRemuneration4;
                        ligneRemunerationSalairesDupliquee.TauxMajoration4 = ligneSituationRemunerationSalaires2.TauxMajoration4;
                        ligneRemunerationSalairesDupliquee.NbHeuresSupplementaires4 = ligneSituationRemunerationSalaires2.NbHeuresSupplementaires4;

                        ligneRemunerationSalairesDupliquee.TypeRemuneration4Initial = ligneSituationRemunerationSalaires2.TypeRemuneration4Initial;
                        ligneRemunerationSalairesDupliquee.MontantRemuneration4Initial = ligneSituationRemunerationSalaires2.MontantRemuneration4Initial;
                        ligneRemunerationSalairesDupliquee.TauxMajoration4Initial = ligneSituationRemunerationSalaires2.TauxMajoration4Initial;
                        ligneRemunerationSalairesDupliquee.NbHeuresSupplementaires4Initial = ligneSituationRemunerationSalaires2.NbHeuresSupplementaires4Initial;
                    }
                }
                // Initialisee is set only after every line has been copied, and only on the new
                // MSA. The model is read but never written anywhere in this method.
                msaDuplicate.Initialisee = true;
                // A single Commit covers the header, establishments, employees and all copied
                // lines. None of these writes is committed separately, and errors are reported
                // through the given container.
                scope.Commit(errorContainer, true);
            }
        }
    }
}
