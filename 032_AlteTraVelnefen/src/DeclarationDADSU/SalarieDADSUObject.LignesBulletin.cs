using System;
using System.Collections.Generic;
using System.Linq;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using AlteTra.Model.DeclarationDADSU;
using Valdera.Kernel.Security;
using Valdera.Kernel.Meta;
using APIDOMAINE = AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Dossier;
using AlteTra.Model.Declarations;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Outils;
using AlteTra.Model.Main;
using AlteTra.Model.Bulletins;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.DeclarationDUCS;


namespace AlteTra.Velnefen.DeclarationDADSU
{
    /// <summary>
    /// Classe double d'un salarié DADSU.
    /// </summary>
    public sealed partial class SalarieDADSUObject : PaieObject, ISalarieDADSU
    {
        //************* INFO DADSU ***********
        public void GenereDatesRattachement(UbiDate dateDebut, UbiDate dateFin)
        {
            UbiList<IBulletinRubriquePourDeclaration> bulletinRubriquesModeles = null;
            string whereDecaDeclaRubCondition = string.Empty;
            //On recupère les bulletins du salarié dont la periode de paie est dans la période de regularisation
            UbiList<IBulletin> bulletins = MainManager.BulletinsManager.GetBulletins("IdSalariePoste = " + UbiGuid.DefaultDomain.FormatConstant(Salarie.SalariePoste.InstanceId), null, null);
            // Only payslips that lie entirely within [dateDebut, dateFin] are processed. ToList
            // never returns null, so the check below is always true.
            List<IBulletin> baseBullRCI = bulletins.Where(b => b.DateDebut >= dateDebut && b.DateFin <= dateFin).ToList();
            if (baseBullRCI != null)
            {
                foreach (IBulletin bul in baseBullRCI)
                {
                    whereDecaDeclaRubCondition = "IdBulletin = " + UbiGuid.DefaultDomain.FormatConstant(bul.InstanceId);
                    bulletinRubriquesModeles = MainManager.BulletinsManager.GetBulletinRubriquePourDeclarations(whereDecaDeclaRubCondition);
                        
                    // One transaction per payslip. A failure rolls back only that payslip's lines.
                    using (var uts = new UbiTransactionScope(MainManager))
                    {
                        foreach (IBulletinRubrique bulletinRub in bul.BulletinRubriques)
                        {
                            IRubrique rub = MainManager.PlanPaieManager.GetRubriqueByPK(bulletinRub.IdRubrique);
                            // Lines are matched to declaration lines by item code. When a code
                            // repeats, the first match is used, and unmatched lines keep their
                            // dates.
                            IBulletinRubriquePourDeclaration bulletinRubriqueModele = bulletinRubriquesModeles.Where(br => br.CodeRubrique == rub.Code).FirstOrDefault();
                            if (bulletinRubriqueModele != null)
                            {
                                bulletinRub.DateDebutRattachement = bulletinRubriqueModele.DateDebutRattachement;
                                bulletinRub.DateFinRattachement = bulletinRubriqueModele.DateFinRattachement;
                            }       
                        }
                        uts.Commit();
                    }
                }
            }
        }

        public void GereOrganismesSurLignesBulletin(UbiDate dateDebut, UbiDate dateFin, bool enDsn)
        {
            //On recupère les bulletins du salarié dont la periode de paie est dans la période de regularisation
            UbiList<IBulletin> bulletins = MainManager.BulletinsManager.GetBulletins("IdSalariePoste = " + UbiGuid.DefaultDomain.FormatConstant(Salarie.SalariePoste.InstanceId), null, null);
            List<IBulletin> bulletinsRCI = bulletins.Where(b => b.DateDebut >= dateDebut && b.DateFin <= dateFin).ToList();
            if (bulletinsRCI != null)
            {
                foreach (IBulletin bul in bulletinsRCI)
                {
                    using (var uts = new UbiTransactionScope(MainManager))
                    {
                        foreach (IBulletinRubrique bulletinRub in bul.BulletinRubriques)
                        {
                            if (bulletinRub.Rubrique.TypeRubrique == TypeRubriqueEnum.Cotisation)
                            {
                                //Recherche si la societe a un organisme associé à la rubrique.
                                IOrganisme organisme = bulletinRub.Rubrique.GetOrganisme(bul);
                                if (organisme != null)
                                {
                                    //associe l'organisme trouvé sur la ligne bulletin
                                    ICaisseExterne cExt = MainManager.LienPaieExterneManager.GetCaisseExterneBySK(organisme.Code);
                                    if (cExt != null)
                                    {
                                        bulletinRub.IdCaisseDADSU = cExt.InstanceId;
                                        AssociePeriodiciteRubriqueSurLigneBulletin(organisme, bulletinRub);
                                        //En fonction du type de l’organisme, on détermine le champ où l’on met à jour le
                                        //n° d’organisme ou le n° de contrat de cet organisme pour cette ligne bulletin.
                                        if (DSNPaieHelper.EstOrganismeRetraite(organisme.TypeOrganisme) ||
                                            DSNPaieHelper.EstOrganismeMSA(organisme.TypeOrganisme) ||
                                            DSNPaieHelper.EstCaisseRetraiteComplementaire(organisme.TypeOrganisme) ||
                                            organisme.TypeOrganisme == TypeOrganismeEnum.ASSURANCE_VIEILLESSE)
                                            bulletinRub.IDContratDADSU = organisme.InstanceId.ToString();

                                        else if (organisme.TypeOrganisme == TypeOrganismeEnum.CAISSE_PREVOYANCE || organisme.TypeOrganisme == TypeOrganismeEnum.ASSURANCE ||
                                                organisme.TypeOrganisme == TypeOrganismeEnum.CAISSE_RETRAITE_COMPLEMENTAIRE)
                                        {
                                            //Récupère les contrats de ce salarié au niveau du poste
                                            UbiList<ISalariePosteContratSocial> salariePosteContratSocials = MainManager.SalariesManager.GetSalariePosteContratSocials("IdSalariePoste = " + UbiGuid.DefaultDomain.FormatConstant(Salarie.SalariePoste.InstanceId));

                                            UbiList<IDossierContratSocial> dossierContratSocials = new UbiList<IDossierContratSocial>();
                                            foreach (ISalariePosteContratSocial salariePosteContratSocial in salariePosteContratSocials)
                                            {
                                                IDossierContratSocial dossierContratSocial = MainManager.DossierManager.GetDossierContratSocialByPK(salariePosteContratSocial.IdDossierContratSocial);
                                                //On prend les contrats valides dans la période de paie et qui contiennent la rubrique en cours.
                                                if (dossierContratSocial.DateAffiliationStockee <= bul.DateDebut &&
                                                    (dossierContratSocial.DateResiliationStockee == null || dossierContratSocial.DateResiliationStockee >= bul.DateFin))
                                                    foreach (IRubrique rub in dossierContratSocial.Rubriques)
                                                    {
                                                        // A contract is added once per matching item, so it
                                                        // can appear several times. That does not change
                                                        // which one is first.
                                                        if (rub.Code == bulletinRub.CodeRubrique)
                                                            dossierContratSocials.Add(dossierContratSocial);
                                                    }
                                            }

                                            // Among the contracts valid for the whole payslip
                                            // period that include this item, the oldest
                                            // affiliation not excluded from the current
                                            // declaration kind is preferred. Which flag applies
                                            // depends on enDsn. If every contract is excluded, the
                                            // oldest one is taken anyway. With no contract at all,
                                            // the ID stays null and the line may then be deleted.
                                            bulletinRub.IDContratDADSU = dossierContratSocials.Where(d => enDsn ? !d.NePasDeclarer : !d.NePasDeclarerDADSU).OrderBy(d => d.DateAffiliationStockee).FirstOrDefault()?.InstanceId.ToString();
                                            if (String.IsNullOrEmpty(bulletinRub.IDContratDADSU))
                                                bulletinRub.IDContratDADSU = dossierContratSocials.OrderBy(d => d.DateAffiliationStockee).FirstOrDefault()?.InstanceId.ToString();
                                            SupprimeLigneBulletinVide(bulletinRub);
                                        }
                                    }
                                }
                                else
                                {
                                    // A contribution line whose item has no fund for this payslip
                                    // is deleted when it has no contract and both amounts are
                                    // zero.
                                    SupprimeLigneBulletinVide(bulletinRub);
                                }
                            }
                        }
                        uts.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// A line is removed only if it has no contract and both the employer and employee shares
        /// are zero. Errors from the deletion go into a container that is discarded.
        /// </summary>
        private void SupprimeLigneBulletinVide(IBulletinRubrique bulletinRubrique)
        {
            //Si la ligne bulletin n'est attachée à aucun organisme, et que ça montant est à 0, on la supprime.
            if (bulletinRubrique.IDContratDADSU == null && bulletinRubrique.PartPatronale == 0 && bulletinRubrique.PartSalariale == 0)
            {
                MainManager.BulletinsManager.DeleteBulletinRubrique(bulletinRubrique, new UbiErrorContainer());
            }
        }

        private void AssociePeriodiciteRubriqueSurLigneBulletin(IOrganisme organisme, IBulletinRubrique bulletinRubrique)
        {
            // Only construction-sector pension funds get a periodicity on the line. It is set to
            // the item's own periodicity when that is monthly, quarterly or annual and differs
            // from the fund's declaration periodicity.
            if (organisme.TypeOrganisme == TypeOrganismeEnum.CAISSE_RETRAITE_BTP)
            {
                IRubrique rubrique = bulletinRubrique.Rubrique;
                PeriodiciteDUCSEnum? periodiciteRetraite = GetPeriodiciteOrganisme(organisme);
                if (rubrique != null
                    && periodiciteRetraite.HasValue)
                {
                    PeriodiciteEnum periodiciteRubrique = rubrique.Periodicite;
                    PeriodiciteEnum perioDadsu = GetPeriodiciteByPeriodiciteDucs(periodiciteRetraite.Value);
                    if (PeriodiciteMensuelleTrimestrielleAnnuelle(periodiciteRubrique) && perioDadsu != periodiciteRubrique)
                        bulletinRubrique.DS_Periodicite = periodiciteRubrique;
                }
            }
        }

        private bool PeriodiciteMensuelleTrimestrielleAnnuelle(PeriodiciteEnum periodicite)
        {
            switch (periodicite)
            {
                case PeriodiciteEnum.ANNUELLE:
                case PeriodiciteEnum.MENSUELLE:
                case PeriodiciteEnum.TRIMESTRIELLE:
                    return true;
                default:
                    return false;
            }
        }

        public static PeriodiciteDUCSEnum? GetPeriodiciteOrganisme(IOrganisme organisme)
        {
            // A group's periodicity takes priority over the fund's own. Null means neither is set,
            // and then no periodicity is written.
            if (organisme.GroupesOrganismesDUCS != null)
            {
                return organisme.GroupesOrganismesDUCS.Periodicite;
            }
            else if (organisme.OrganismeDUCS != null)
            {
                return organisme.OrganismeDUCS.Periodicite;
            }
            return null;
        }

        #region Méthodes privées

        /// <summary>
        /// Recherche du contact de déclarations. S'il n'y en a pas, il le crée.
        /// </summary>
        private void GereContactDeclarations()
        {
            // Recherche de l'établissement principal.
            IEtablissement etablissement = MainManager.DossierManager.EtablissementPrincipal;
            IContactDeclaration contactDeclaration = null;
            IEtablissementContact etablissementContact = null;
            if (etablissement != null
                && etablissement.EtablissementDeclarations != null && etablissement.EtablissementContacts != null)
            {
                etablissementContact = etablissement.EtablissementContacts.FirstElement;
                // A declaration contact is created only when none exists and the establishment has
                // a contact. Its identity, email and phone are copied from the first establishment
                // contact.
                contactDeclaration = etablissement.EtablissementDeclarations.ContactDeclarations;
                if (contactDeclaration == null && etablissementContact != null)
                {
                    using (UbiTransactionScope uts = new UbiTransactionScope(MainManager))
                    {
                        contactDeclaration = etablissement.MainManager.DeclarationsManager.CreateContactDeclaration();
                        etablissement.EtablissementDeclarations.IdContactDeclarations = contactDeclaration.InstanceId;
                        contactDeclaration.Civilite = etablissementContact.Civilite;
                        contactDeclaration.Prenom = etablissementContact.Prenom;
                        contactDeclaration.Nom = etablissementContact.Nom;
                        contactDeclaration.Adresse.Email = etablissementContact.Adresse.Email;
                        contactDeclaration.Adresse.Telephone1 = etablissementContact.Adresse.Telephone1;
                        uts.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Retourne le code statut agirc arcco à partir du staut conventionnel passé en paramètre.  
        /// </summary>
        /// <param name="statutConventionnel">Le statut conventionnel dont on veut obtenir le code statut Agirc Arrco.</param>
        /// <returns>
        /// Le code qui correspond au statut conventionnel passé en paramètre.
        /// </returns>
        private String GetStatutAgircArrcoFromStatutConventionnel(IStatutConventionnel statutConventionnel)
        {
            // Par défaut, on retourne le code 01 qui représente le statut agirc arcco non cadre.
            String codeStatutAgircArrco = "01";
            // Executive-type statuses, plus the code "2205NC2", map to "04". Everything else maps
            // to "01".
            if (statutConventionnel.TypeStatutConventionnel == TypeStatutConventionnelEnum.CadreList
                || statutConventionnel.TypeStatutConventionnel == TypeStatutConventionnelEnum.CadreSupActifList
                 || statutConventionnel.TypeStatutConventionnel == TypeStatutConventionnelEnum.CadreSupInactif
                 || statutConventionnel.TypeStatutConventionnel == TypeStatutConventionnelEnum.Dirigeant
                 || statutConventionnel.Code == "2205NC2")
            {
                // Dans le cas où le statut est cadre, on retourne le code statut agirc arcco pour les cadres.
                codeStatutAgircArrco = "04";
            }

            return codeStatutAgircArrco;
        }

        /// <summary>
        /// Détermine la radiation à appliquer sur les contrats.
        /// </summary>
        /// <param name="codeMotif">Code du motif de fin de contrat.</param>
        /// <returns>Code de la radiation contrat.</returns>
        private String ChercheMotifRadiation(string codeMotif)
        {
            string typeRadiationContrat = "10";

            // On controle le code motif pour déterminer le bon code de radiation
            switch (codeMotif)
            {
                case "11":
                case "91":
                case "12":
                case "92":
                case "14":
                case "15":
                case "20":
                case "86":
                case "87":
                case "88":
                case "89":
                case "93":
                    {
                        typeRadiationContrat = "08";
                        break;
                    }
                case "38":
                case "39":
                    {
                        typeRadiationContrat = "09";
                        break;
                    }
                default:
                    {
                        typeRadiationContrat = "10";
                        break;
                    }
            }

            return typeRadiationContrat;
        }

        private void MiseAJourVariablesCIBTP()
        {
            string codeInstitution = null;
            string noAffiliation = null;
            foreach (var assoSalariePosteOrganisme in Salarie.SalariePoste.AssociationsSalariePosteOrganisme)
            { // Recherche de l'organisme CIBTP associé.
                // The first non-excluded paid-leave fund on the employee's position wins. If the
                // establishment has no link to it, the affiliation number stays null but the
                // institution code is kept.
                if (assoSalariePosteOrganisme.Organisme.TypeOrganisme == TypeOrganismeEnum.CAISSE_CONGE_PAYES && !assoSalariePosteOrganisme.Exclus)
                {
                    codeInstitution = assoSalariePosteOrganisme.Organisme.CodeInstitutionDADSU;
                    var asso = MainManager.DossierManager.GetAssociationEtablissementOrganismeBySK(Salarie.SalariePoste.Etablissement.InstanceId, assoSalariePosteOrganisme.Organisme.InstanceId);
                    if (asso == null)
                        break;
                    noAffiliation = asso.NoAffiliation;
                    break;
                }
            }

            // Fallback to the establishment's default paid-leave fund. Its affiliation number is
            // taken even when the employee is excluded from it, while the institution code is not.
            if (codeInstitution == null)
            { // On n'a pas trouvé l'organisme dans les associations SalariePosteOrganisme... Recherche de l'organisme CIBTP associé au niveau de l'établissement.
                foreach (IAssociationEtablissementOrganisme assoEtablissementOrganisme in Salarie.SalariePoste.Etablissement.AssociationsEtablissementOrganisme)
                {
                    if (assoEtablissementOrganisme.Organisme.TypeOrganisme == TypeOrganismeEnum.CAISSE_CONGE_PAYES && assoEtablissementOrganisme.Defaut)
                    {
                        var assoSalPosteOrg = MainManager.SalariesManager.GetAssociationSalariePosteOrganisme(Salarie.SalariePoste.InstanceId, assoEtablissementOrganisme.Organisme.InstanceId);
                        if (assoSalPosteOrg == null || !assoSalPosteOrg.Exclus)
                        {
                            codeInstitution = assoEtablissementOrganisme.Organisme.CodeInstitutionDADSU;
                        }
                        noAffiliation = assoEtablissementOrganisme.NoAffiliation;
                        break;
                    }
                }
            }

            Guid sasInstanceId = Salarie.SalarieDADSU.InstanceId;
            //Numéros de caisse
            ISalarieDADSURubrique numCaisse = MainManager.DeclarationDADSUManager.GetSalarieDADSURubriqueBySK(sasInstanceId, "NUMERO_CAISSE_CP", null);
            if (numCaisse == null)
            {
                numCaisse = MainManager.DeclarationDADSUManager.CreateSalarieDADSURubrique();
                numCaisse.DateFinValidite = null;
                numCaisse.Numero = "NUMERO_CAISSE_CP";
                numCaisse.IdSalarieDADSU = sasInstanceId;
            }
            // Both rows are written even when the values are null, so earlier values are cleared.
            numCaisse.Valeur = codeInstitution;
            //Numéros d'adhérent
            ISalarieDADSURubrique adherentCIBTP = MainManager.DeclarationDADSUManager.GetSalarieDADSURubriqueBySK(sasInstanceId, "ADHESION_CIBTP", null);
            if (adherentCIBTP == null)
            {
                adherentCIBTP = MainManager.DeclarationDADSUManager.CreateSalarieDADSURubrique();
                adherentCIBTP.DateFinValidite = null;
                adherentCIBTP.Numero = "ADHESION_CIBTP";
                adherentCIBTP.IdSalarieDADSU = sasInstanceId;
            }
            adherentCIBTP.Valeur = noAffiliation;
            
            
        }

        /// <summary>
        /// Creates a DECALAGE_PAIE row. A null end date marks the open (current) value.
        /// </summary>
        private ISalarieDADSURubrique CreationSalarieDadsuRubrique(UbiDate datefinValidité, string valeur)
        {
            ISalarieDADSURubrique modResult = MainManager.DeclarationDADSUManager.CreateSalarieDADSURubrique();
            modResult.DateFinValidite = datefinValidité;
            modResult.IdSalarieDADSU = Salarie.SalarieDADSU.InstanceId;
            modResult.Numero = "DECALAGE_PAIE";
            modResult.Valeur = valeur;
            return modResult;
        }

  
        private UbiList<IBulletin> FiltrerBulletinsAutresQueReprise(UbiList<IBulletin> bulletins)
        {
            UbiList<IBulletin> resul = new UbiList<IBulletin>();
            foreach (IBulletin bul in bulletins)
            {
                if (bul.Type == TypeBulletinEnum.Normal)
                {
                    resul.Add(bul);
                }
            }
            return resul;
        }

        /// <summary>
        /// Ajout le mise à jour de la variable DECALAGE_PAIE
        /// </summary>
        /// <param name="dateDebut">date de début de la regularisation.</param>
        /// <param name="dateFin">date de fin de la régularisation.</param>
        private void MiseAJourVariableDecalagePaie(UbiDate dateDebut, UbiDate dateFin)
        {
            //Récupération de la liste des bulletins du salarié dans la période de la régularisation.
            UbiList<IBulletin> bulletins = CstBulletin.ScriptDansPeriode(Salarie.SalariePoste.Bulletins, RechercheDate.DateDebut, dateDebut, dateFin, false);
            //Si la liste des bulletins comprend au moins un bulletin.
            if (bulletins != null)
            {
                // Only Normal payslips take part. The list is then sorted by DateFin, because the
                // loop below depends on chronological order. If filtering leaves nothing, no row
                // is written.
                bulletins = FiltrerBulletinsAutresQueReprise(bulletins);
                bulletins=bulletins.SortedBy("DateFin");
                if (bulletins.Count > 0)
                {
                    //Récupération du décalage de la société.
                    bool decalageSociete = MainManager.DossierManager.SocieteParametres.DecalagePaie;
                    //Declaration de la variable valeurRetour.
                    string valeurRetour = null;
                    ISalarieDADSURubrique modSalarieDadsuRubrique;
                    int nbrBulletins = bulletins.Count;
                    //Si le decalage du premier bulletin n'est pas renseigné
                    bool decalagePremierBul = bulletins[0].DecalageDePaie == null ? ChercherLeDecalage(bulletins[0], decalageSociete) : (bool)bulletins[0].DecalageDePaie;
                    //Si le premier bulletin Precedent est null.
                    if (bulletins[0].BulletinPrecedent == null)
                    {
                        if (decalagePremierBul)
                            valeurRetour = "03";
                        else
                            valeurRetour = "01";
                    }
                    else
                    {
                        //Sinon on prend le bulletin précédent et on récupère son décalage et la rubrique DecalagePaie liée
                        IBulletin premierBulletinPrec = bulletins[0].BulletinPrecedent;

                        bool decalagePremierBulPrec = premierBulletinPrec.DecalageDePaie == null ? ChercherLeDecalage(premierBulletinPrec, decalageSociete) : (bool)premierBulletinPrec.DecalageDePaie;
                        modSalarieDadsuRubrique = MainManager.DeclarationDADSUManager.GetSalarieDADSURubriqueBySK(Salarie.SalarieDADSU.InstanceId, "DECALAGE_PAIE", premierBulletinPrec.DateFin);

                        // When no dated row exists at the previous payslip's end date, the current
                        // open value is copied into a row that closes on that date, so the state
                        // before the period is kept.
                        if (modSalarieDadsuRubrique == null)
                        {
                            ISalarieDADSURubrique valSalDadsu2 = MainManager.DeclarationDADSUManager.GetSalarieDADSURubriqueBySK(Salarie.SalarieDADSU.InstanceId, "DECALAGE_PAIE", null);
                            if (valSalDadsu2!=null)
                            CreationSalarieDadsuRubrique(premierBulletinPrec.DateFin, valSalDadsu2.Valeur);                           
                        }
                        // The first payslip is compared with the payslip before the period. If
                        // both have the same indicator, the value is stable, "03" when shifted and
                        // "01" when not. If they differ, it is a change into the period, "02" for
                        // shifted and "04" for unshifted.
                        if (decalagePremierBul == decalagePremierBulPrec)
                        {
                            if(decalagePremierBul)
                                valeurRetour = "03";
                            else
                                valeurRetour = "01";
                        }
                        else
                        {
                            if (decalagePremierBul)
                            {
                                valeurRetour = "02";
                            }
                            else
                            {
                                valeurRetour = "04";
                            }
                        }
                    }
                    // Each later payslip is compared with its own previous payslip, which may fall
                    // outside the period. When the indicator changes, the value in force until
                    // then is stored with an end date equal to that previous payslip's end date,
                    // and the open value becomes "02" for a switch to shifted pay or "04" for a
                    // switch back. With three payslips unshifted, shifted, shifted, the result is
                    // one row "01" ending at the first payslip's end date and an open row "02".
                    for (int i = 1; i < nbrBulletins; i++)
                    {
                        //Liste des bulletins - 1 pour recup le bulletin Precedent pour le comparer avec le bulletin en cours.
                        IBulletin bulletinPrec = bulletins[i].BulletinPrecedent;
                        //Si le bulletin n'a pas de bulletin précédent on prend celui par défaut.
                        bool decalagePrec = bulletinPrec != null && bulletinPrec.DecalageDePaie != null ?
                        (bool)bulletinPrec.DecalageDePaie : ChercherLeDecalage(bulletinPrec, decalageSociete);
                        //Si le bulletin a un décalage on le prend sinon on prend celui par défaut.
                        bool decalageBulletin = bulletins[i].DecalageDePaie == null ? ChercherLeDecalage(bulletins[i], decalageSociete) : (bool)bulletins[i].DecalageDePaie;
                        //Si le décalage de la paie actuelle ne correspond pas au décalage de la paie Precedent.
                        if (decalagePrec != decalageBulletin)
                        {
                            modSalarieDadsuRubrique = bulletinPrec == null ? null : MainManager.DeclarationDADSUManager.GetSalarieDADSURubriqueBySK(Salarie.SalarieDADSU.InstanceId, "DECALAGE_PAIE", bulletinPrec.DateFin);
                            //On met la rubrique en fonction du décalage. 
                            if (decalageBulletin)
                            {
                                if (modSalarieDadsuRubrique == null && bulletinPrec != null)
                                {
                                    // valeurRetour still holds the value from before this change,
                                    // so the closed row records the old state. It must be written
                                    // before valeurRetour is overwritten below.
                                    this.CreationSalarieDadsuRubrique(bulletinPrec.DateFin, valeurRetour);
                                }
                                valeurRetour = "02";
                            }
                            else
                            {
                                if (modSalarieDadsuRubrique == null && bulletinPrec != null)
                                {
                                    this.CreationSalarieDadsuRubrique(bulletinPrec.DateFin, valeurRetour);
                                }
                                valeurRetour = "04";
                            }
                        }
                    }
                    // The open row (no end date) always holds the last computed value. It is
                    // created if it is missing, otherwise it is overwritten.
                    modSalarieDadsuRubrique = MainManager.DeclarationDADSUManager.GetSalarieDADSURubriqueBySK(Salarie.SalarieDADSU.InstanceId, "DECALAGE_PAIE", null);
                    if (modSalarieDadsuRubrique == null)
                    {
                        this.CreationSalarieDadsuRubrique(null, valeurRetour);
                    }
                    else
                    {
                        modSalarieDadsuRubrique.Valeur = valeurRetour;
                    }
                }
            }
            // S'il n'y a pas de bulletins (salarié entrée sur période avec Vcs)
            else
            {
                //On prend le 31 12 de l'année DSN
                if (dateFin.Month.CompareTo(12) == 0)
                {
                    if (dateFin.Day.CompareTo(31) == 0)
                    {
                        ISalarieDADSURubrique modifiedRubrique = MainManager.DeclarationDADSUManager.GetSalarieDADSURubriqueBySK(Salarie.SalarieDADSU.InstanceId, "DECALAGE_PAIE", dateFin);
                        //On regarde si le salarié est entré en décembre de l'année
                        UbiDate dateSortiePrev = Salarie.SalariePoste.DateEntree;
                        if (dateSortiePrev.Month.CompareTo(12) == 0)
                        {
                            if (dateSortiePrev.Year.CompareTo(dateFin.Year) == 0)
                            {
                                if (modifiedRubrique == null)
                                {
                                    this.CreationSalarieDadsuRubrique(dateFin, "05");
                                }
                                else
                                {
                                    if (modifiedRubrique.Valeur != "05")
                                    {
                                        modifiedRubrique.Valeur = "05";
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Cherche le décalage sur un bulletin.
        /// </summary>
        /// <param name="bul">Le bulletin où est situé le décalage.</param>
        /// <param name="decalageSociete">Le decalage de la société à mettre par défaut s'il n'y a pas de décalage trouvé.</param>
        /// <returns>True s'il y a décalage on retourne vrai, sinon on retourne faux.</returns>
        private bool ChercherLeDecalage(IBulletin bul, bool decalageSociete)
        {
            object valeur = null;
            IEtablissement etablissement = null;
            // Without a payslip or an establishment at its end date, the company setting is used.
            // The establishment value at the payslip end date otherwise takes priority.
            if (bul != null)
            {
                etablissement = Salarie.SalariePoste.GetEtablissementAtDate(bul.DateFin);
            }
            if (etablissement != null)
            {
                valeur = etablissement.EtablissementParametres.GetValeurAtDate("DecalagePaie", bul.DateFin);
            }
            if (valeur == null)
            {
                return decalageSociete;
            }
            return (bool)valeur;
        }

        #endregion Méthodes privées

        #region Méthodes communes

        /// <summary>
        /// Retourne le label de la selection de résultat PeriodeSalarie.
        /// </summary>
        /// <returns>
        /// Le label en questions.
        /// </returns>
        private String LabelImplementation
        {
            get { return Salarie.Nom + " " + Salarie.Prenom; }
        }
        #endregion
    }
}
