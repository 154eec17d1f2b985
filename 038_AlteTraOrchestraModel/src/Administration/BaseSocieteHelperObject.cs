/*
 * Wraps a company base record and gathers what administration lists, connections and billing need
 * from it. Folder values go through _societe, which is null when the base is offline or its
 * payroll managers are absent. In that case each getter falls back to a default: null, -1, true or
 * OK. The payroll main manager is loaded lazily into a field; connection data come from the shared
 * cache and configuration. Billing methods count employee positions and valid payslips and compare
 * them with the active product's limits.
 */
using System;
using Sage.Common.Tools.Configuration;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Parametres;
using AlteTra.Model.Salaries;
using AlteTra.Orchestra.Model.IsisCiel;
using AlteTra.Orchestra.Model.Main;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

namespace AlteTra.Orchestra.Model.Administration
{
    #region Définition de la classe BaseSocieteHelperObject

    public sealed class BaseSocieteHelperObject : PaieOrchestraHelperObject
    {
        /// <summary>
        /// Filled on the first PaieMainManager read; null means not loaded, which
        /// IsPaieMainManagerLoaded and InvalidatePaieCache test without forcing a load.
        /// </summary>
        private AlteTra.Model.Main.IPaieMainManager _paieMainManager;
        #region Constructeurs

        public BaseSocieteHelperObject(IBaseSociete baseSociete)
            : base(baseSociete)
        {
        }

        #endregion Constructeurs
        #region Getters/Setters sur les attributs de liste

        public bool EqualsPaieMainManager(IPaieMainManager paieMainManager)
        {
            // Compares the cached field, not the lazy property, so the check never triggers a
            // load.
            return PaieOutils.NullablePropertEquality(_paieMainManager, paieMainManager);
        }

        public bool IsPaieMainManagerLoaded
        {
            get
            {
                return _paieMainManager != null;
            }
        }

        public IPaieMainManager PaieMainManager
        {
            get
            {
                if (_paieMainManager == null)
                {
                    // Loaded once, even when the base is not in the current host, then reused on
                    // later reads.
                    _paieMainManager = BaseSociete.MainManager.GetPaieMainManagerEvenIfNotInCurrentHost(BaseSociete);
                }

                return _paieMainManager;
            }
        }


        public void InvalidatePaieCache(string message)
        {
            // Only a manager already loaded is invalidated; nothing is loaded just to clear it.
            if (_paieMainManager != null)
            {
                _paieMainManager.InvalidePaieCache(message);
            }
        }

        public int NbSalaries
        {
            get
            {
                // Returns -1 when the folder is unreachable; otherwise counts every employee
                // returned by the base's own PaieMainManager.
                if (_societe != null)
                {
                    return BaseSociete.PaieMainManager.SalariesManager.GetAllSalaries().Count;
                }
                else
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// Re-evaluated on each access and never cached; null when the base is offline or the
        /// manager or dossier manager is missing.
        /// </summary>
        private ISociete _societe
        {
            get
            {
                if (!BaseSociete.IsOffLine && BaseSociete.PaieMainManager != null && BaseSociete.PaieMainManager.DossierManager != null)
                {
                    return BaseSociete.PaieMainManager.DossierManager.Societe;
                }

                return null;
            }
        }

        private IEtablissement _etablissementPrincipal
        {
            get
            {
                if (_societe != null)
                {
                    return _societe.EtablissementPrincipal;
                }

                return null;
            }
        }
        
        public string CodeConventionCollective
        {
            get
            {
                // Each link in the chain is checked, so any missing level yields null.
                if (_etablissementPrincipal != null && _etablissementPrincipal.EtablissementParametres != null && _etablissementPrincipal.EtablissementParametres.ConventionCollectivePrincipale != null)
                {
                    return _etablissementPrincipal.EtablissementParametres.ConventionCollectivePrincipale.Code;
                }

                return null;
            }
        }

        //Voir Phase 18 du cahier design
        public string Contact
        {
            get
            {
                return null;
            }
        }

        //Voir Phase 18 du cahier design
        public string NoTelephoneContact
        {
            get
            {
                return null;
            }
        }

        public string PeriodeEnCours 
        {
            get
            {
                if (_societe != null)
                {
                    // Gives the current work period as a string from the bulletins manager, or
                    // null without a folder.
                    return BaseSociete.PaieMainManager.BulletinsManager.PeriodeTravailEnCours();
                }

                return null;
            }
        }

        public string Version
        {
            get
            {
                if (_societe != null)
                {
                    return _societe.Version;
                }
                return null;
            }
        }

        /// <summary>Date de création du dossier</summary>
        public UbiDate DateCreationDossier
        {
            get
            {
                if (_societe != null)
                {
                    return _societe.DateCreationDossier;
                }
                return null;
            }
        }

        /// <summary>validité de la société</summary>
        public bool Valide
        {
            get
            {
                // An unreachable folder counts as valid; only a loaded folder is checked against
                // its parameters.
                return _societe == null || _societe.SocieteParametres.EntiteValide;
            }
        }

        public bool TousSalariesValides
        {
            get
            {
                // Returns false at the first employee whose post parameters are invalid; with no
                // folder or no employees the result is true.
                if (_societe != null)
                {
                    foreach (ISalarie salarie in _societe.MainManager.SalariesManager.GetAllSalaries())
                    {
                        if (!salarie.SalariePoste.SalariePosteParametres.EntiteValide)
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
        }

        public bool AccesClientDesactive
        {
            get
            {
                return _societe != null && _societe.AccesClientDesactive;
            }
        }

        public StatutAssistanceEnum StatutAssistance
        {
            get
            {
                if (_societe != null)
                {
                    return _societe.StatutAssistance;
                }
                // OK is the default when the folder cannot be read.
                return StatutAssistanceEnum.OK;
            }
        }

        public string CodeClientPaie
        {
            get
            {
                if (BaseSociete.ClientPaie == null)
                {
                    return null;
                }

                return BaseSociete.ClientPaie.Code;
            }
        }

        public string CodeClientSI
        {
            get
            {
                IClientPaie clientPaie = BaseSociete.ClientPaie;

                // Only the first product in the list is read, not the active one; null when there
                // is none or it has no client record.
                if (clientPaie != null && clientPaie.IsisProduits.Count > 0)
                {
                    IIsisProduit isisProduit = clientPaie.IsisProduits[0];

                    IIsisClientCiel isisClientCiel = isisProduit.ClientCiel;
                    if (isisClientCiel != null)
                    {
                        return isisClientCiel.CodeClient;
                    }
                }

                return null;
            }
        }

        /// <summary>Retourne le nom du serveur (celui de la configuration si on utilise le serveur commun).</summary>
        public string NomServeurPourConnexion
        {
            get
            {
                // The common-server marker is replaced by the configured common server, which
                // defaults to localhost.
                if (BaseSociete.NomServeur == "@COMMON_SERVER@")
                {
                    return SctConfiguration.GetStringValue("Paie.DataBase.CommonServer", "localhost");
                }
                else
                {
                    return BaseSociete.NomServeur;
                }
            }
        }

        /// <summary>
        /// Splits on ':', then ';', then '=', and returns the first SERVER value, with its PORT
        /// entry from the same segment appended when there is one. For "a:b;SERVER=srv;PORT=1433"
        /// the second segment holds SERVER=srv, so the result is "srv;PORT=1433". The SERVER key is
        /// compared untrimmed, the PORT key trimmed, and pairs holding a second '=' are skipped.
        /// Returns null when no SERVER pair is found.
        /// </summary>
        private string GetServerFromUrl(string url)
        {
            string[] sqlUrlParts = url.Split(':');
            foreach (string sqlUrlPart in sqlUrlParts)
            {
                string[] parts = sqlUrlPart.Split(';');
                foreach (string part in parts)
                {
                    string[] keyValPair = part.Split('=');
                    if (keyValPair.Length == 2)
                    {
                        if (keyValPair[0].ToUpper() == "SERVER")
                        {
                            string port = Array.Find(parts, p => p.Trim().ToUpper().StartsWith("PORT="));
                            return keyValPair[1].Trim() + (port == null ? "" : ";" + port.Trim());
                        }
                    }
                }
            }
            return null;
        }

        public string GetNomServeur(SbfSqlDialect dialect)
        {
            // The server is taken from the shared database URL in the cache, not from the base's
            // NomServeur.
            return this.GetServerFromUrl(UbiCache.DatabaseUrl);
        }

        /// <summary>Construction de l'URL pour se connecter à la base</summary>
        public string GetUrl(SbfSqlDialect dialect)
        {
            string nomServeur = GetNomServeur(dialect);
            // The dialect assembles the URL from the server and this base's database name.
            return dialect.GetUrl(nomServeur, BaseSociete.NomBase);
        }

        public string GetLogin()
        {
            return Valdera.Kernel.Meta.UbiCache.DatabaseLogin;
        }

        public System.Security.SecureString GetMotPasse()
        {
            return Valdera.Kernel.Meta.UbiCache.DatabasePassword;
        }

        public string GetSchemaName()
        {
            // A null or empty schema on the base falls back to the shared cache schema.
            if (string.IsNullOrEmpty(BaseSociete.DbSchemaName))
            {
                return UbiCache.DatabaseSchema;
            }
            else
            {
                return BaseSociete.DbSchemaName;
            }
        }

        /// <summary>
        /// Counts payslips that are valid and end on or after the first real payroll date. Returns
        /// 0 when there is no folder, and also when that date is unset, since then no payslip
        /// passes the test.
        /// </summary>
        public int GetNombreBulletinsValidesDepuisPremierePaie()
        {
            // Fetched by instance id on each call rather than through the cached PaieMainManager.
            IPaieMainManager paieMainManager = BaseSociete.MainManager.GetPaieMainManager(BaseSociete.InstanceId);
            ISociete societe = paieMainManager.DossierManager.Societe;
            if (societe == null)
            {
                return 0;
            }

            UbiDate datePremierBulletin = societe.DatePremierePaieReelle;

            int nbBulletins = 0;
            foreach (IBulletin bulletin in paieMainManager.BulletinsManager.GetAllBulletins())
            {
                if (datePremierBulletin != null && bulletin.DateFin >= datePremierBulletin && bulletin.StatutInterne == StatutBulletinEnum.Valide)
                {
                    nbBulletins++;
                }
            }

            return nbBulletins;
        }

        /// <summary>
        /// Sends the reminder form of the product's client: its subject and message go by mail, under
        /// the Ciel brand, to the given address or, when empty, to the notification address (as the
        /// payroll's other notices). The delay and the form id are not part of the mail.
        /// </summary>
        public static void CallAndSendNpeFormulaireRappel(IIsisProduit isisProduit, string objet, string destinataire, string message, int delai, Guid idFormulaire)
        {
            string adresse = string.IsNullOrEmpty(destinataire) ? SctConfiguration.GetStringValue("Paie.Octave.AdresseMailNotification") : destinataire;
            PaieOrchestraMail.SendMail(adresse, PaieOrchestraMail.AdresseNePasRepondre, objet, message, null, TypeMarque.Ciel);
        }

        /// <summary>
        /// False for a null base or when the client has no active product.
        /// </summary>
        public static bool IsClientEbat(IBaseSociete baseSociete)
        {
            if (baseSociete != null)
            {
                IIsisProduit isisProduit = baseSociete.ClientPaie.GetIsisProduitActif();
                if (isisProduit != null)
                {
                    return isisProduit.TypeClient == TypeClientEnum.ClientEbat;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns twelve counts of employee positions, filling one slot per month. Index 0 is the
        /// month ending the window and index i is i months before it. The Ebat detail mode only
        /// fills index 0, for one month. The window's end is passed back through dateReference; the
        /// early returns leave it untouched and give all zeros.
        /// </summary>
        public int[] GetInfosFacturationForIsis(int annee, int mois, ref UbiDate dateReference)
        {
            bool AvecDetailMois = IsClientEbat(BaseSociete);

            IPaieMainManager paieMainManager = BaseSociete.MainManager.GetPaieMainManager(BaseSociete.InstanceId);
            ISociete societe = paieMainManager.DossierManager.Societe;

            int[] retour = new int[12];
            bool[] tab = new bool[12];

            if (societe == null)
            {
                return retour;
            }

            UbiDate datePremierBulletin = societe.DatePremierePaieReelle;

            UbiDate debMois = null;
            UbiDate finMois = null;

            // With -1/-1 the window starts at the first real payroll month, or else at the
            // earliest payslip's month. It runs for twelve months, so a start in month 3 ends at
            // the end of month 2 the next year.
            if (annee == -1 && mois == -1)
            {
                if (datePremierBulletin != null)
                {
                    debMois = datePremierBulletin.BegOfMonth;
                }
                else
                {
                    // Sorting by end date makes the first payslip found the earliest one.
                    foreach (IBulletin bulletin in PaieMainManager.BulletinsManager.GetAllBulletins().SortedBy(CstBulletin.DateFin))
                    {
                        if (bulletin.EstBulletin())
                        {
                            debMois = bulletin.DateFin.BegOfMonth;
                            break;
                        }
                    }
                }

                if (debMois == null)
                {
                    return retour;
                }

                finMois = debMois.AddMonths(11).EndOfMonth;
            }
            else if (AvecDetailMois)
            {
                // Ebat detail mode: the window is the single requested month.
                debMois = new UbiDate(annee, mois, 1);
                finMois = debMois.EndOfMonth;
            }
            else
            {
                // The window runs from the first day of the requested month one year back to the
                // last day of the previous month. For month 5 it covers month 5 last year to the
                // end of month 4, raised to the first payroll month when that is later.
                finMois = new UbiDate(annee, mois, 1);
                debMois = finMois.AddYears(-1);
                if (datePremierBulletin != null)
                {
                    if (datePremierBulletin > debMois)
                    {
                        debMois = new UbiDate(datePremierBulletin.Year, datePremierBulletin.Month, 1);
                    }
                }
                finMois = finMois.AddDays(-1);
            }

            foreach (ISalariePoste item in paieMainManager.SalariesManager.GetAllSalariePostes())
            {
                // Reset for each position, so a position counts at most once per month however
                // many payslips it has.
                for (int i = 0; i < tab.Length; i++)
                {
                    tab[i] = false;
                }

                foreach (IBulletin bulletin in item.Bulletins)
                {
                    if (!AvecDetailMois)
                    {
                        if (bulletin.EstBulletin() && bulletin.DateFin <= finMois && bulletin.DateFin >= debMois && bulletin.StatutInterne == StatutBulletinEnum.Valide)
                        {
                            // Gives how many months back from the window end. With the end in
                            // month 4, a payslip ending in month 11 gives 4-11=-7, wrapped to 5.
                            // The window spans at most twelve months, so indexes stay within 0 to
                            // 11.
                            int nbMois = finMois.Month - bulletin.DateFin.Month;
                            if (nbMois < 0) nbMois += 12;
                            tab[nbMois] = true;
                        }
                    }
                    else
                    {
                        // The position counts once, in slot 0, when a payslip was first calculated
                        // within the month and ends on or after the first real payroll. The break
                        // stops at the first such payslip.
                        if (bulletin.EstBulletin() && bulletin.DatePremierCalcul != null && bulletin.DatePremierCalcul <= finMois && bulletin.DatePremierCalcul >= debMois
                            && datePremierBulletin != null && bulletin.DateFin >= datePremierBulletin)
                        {
                            tab[0] = true;
                            break;
                        }
                    }
                }

                for (int i = 0; i < 12; i++)
                {
                    if (tab[i]) retour[i]++;
                }
            }


            // When the window's last month has no count, slot 0 takes the first nonzero count
            // going back. For [0,0,7,5,...] it becomes 7; if every slot is 0 it stays 0.
            if (!AvecDetailMois && retour[0] == 0)
            {
                int ValeurNormale = 0;
                for (int i = 1; i < 12; i++)
                {
                    if (retour[i] != 0)
                    {
                        ValeurNormale = retour[i];
                        break;
                    }
                }

                retour[0] = ValeurNormale;
            }

            dateReference = finMois;

            return retour;
        }

        /// <summary>
        /// Only a box subscription that has not yet sent its employee count is checked. It is true
        /// when the employee count reaches the quantity: 10 employees against a quantity of 10
        /// gives true.
        /// </summary>
        public bool GetNombreDeSalariesDepasseForIsis()
        {
            IIsisProduit isisProduit = BaseSociete.ClientPaie.GetIsisProduitActif();

            if (isisProduit == null) return false;
            if (isisProduit.TypeAbonnement != TypeAbonnementEnum.Boite) return false;
            if (isisProduit.NombreDeSalariesEnvoye) return false;

            return !(BaseSociete.PaieMainManager.SalariesManager.GetListeSalaries(TraitementsEnum.TousLesSalaries, null, null).Count < isisProduit.Quantite);
        }

        /// <summary>
        /// Only for an active product sold per payslip whose overrun is not yet confirmed. The
        /// count adds valid payslips since the first payroll to those pending for the period when
        /// validating a month, or to one for the payslip being validated. True when the count
        /// reaches the configured box limit.
        /// </summary>
        public bool GetNombreDeBulletinsDepasseForIsis(bool validationMois)
        {
            int nbBulletins = 0;
            IIsisProduit isisProduit = BaseSociete.ClientPaie.GetIsisProduitActif();
            if (isisProduit != null && isisProduit.BoiteParBulletins && !isisProduit.DepassementBoiteConfirme)
            {
                nbBulletins = GetNombreBulletinsValidesDepuisPremierePaie();
                if (validationMois)
                {
                    UbiList<AlteTra.Model.Bulletins.IBulletin> paieBulletins = BaseSociete.PaieMainManager.BulletinsManager.GetBulletinsAValiderPeriode();
                    if (paieBulletins != null)
                    {
                        nbBulletins += paieBulletins.Count;
                    }
                }
                else
                {
                    nbBulletins++;
                }
            }

            // Called on every run, with 0 when the product conditions above are not met.
            PaieOrchestraMail.SendMailDixBulletinsConsommes(nbBulletins, BaseSociete);
            return (nbBulletins >= ValeursDefaut.Instance.Orchestra.NbBulletinsBoite);
        }

        public int GetNombreDeBulletinsAValiderPeriodeForIsis()
        {
            UbiList<AlteTra.Model.Bulletins.IBulletin> paieBulletins = BaseSociete.PaieMainManager.BulletinsManager.GetBulletinsAValiderPeriode();
            if (paieBulletins != null)
            {
                return paieBulletins.Count;
            }

            return 0;
        }

        public void SetDepassementBoiteConfirme()
        {
            IIsisProduit isisProduit = BaseSociete.ClientPaie.GetIsisProduitActif();

            if (isisProduit != null)
            {
                // The flag is written in a transaction and committed before the billing log line
                // is added.
                using (UbiTransactionScope services = new UbiTransactionScope(BaseSociete.MainManager))
                {
                    isisProduit.DepassementBoiteConfirme = true;
                    services.Commit();

                    AlteTra.Model.Main.PaieLogFacturation.Add("Dépassement boîte confirmé");
                }
            }
        }

        /// <summary>Réinitialise le mot de passe de l'utilisateur principal.</summary>
        public void ReinitialisationMotPasse(TypeMarque marque)
        {
            IUtilisateur utilisateur = GetUtilisateurPrincipal();
            if (utilisateur != null)
            {
                utilisateur.ReinitialisationMotPasse(marque);
            }
        }

        /// <summary>
        /// Returns the main user, else the first user linked to the base, else null.
        /// </summary>
        public IUtilisateur GetUtilisateurPrincipal()
        {
            IUtilisateur utilisateur = BaseSociete.MainManager.AdministrationManager.GetUtilisateurPrincipalByBaseSociete(BaseSociete);
            if (utilisateur != null)
            {
                return utilisateur;
            }

            // Si pas d'utilisateur principal on prend le premier de la liste
            foreach (IUtilisateur uti in BaseSociete.MainManager.AdministrationManager.GetAllUtilisateursByBaseSociete(BaseSociete))
            {
                return uti;
            }

            return null;
        }

        #endregion Getters/Setters sur les attributs de liste
        
        #region Migration CIEL

        private bool EstDossierMigreCiel()
        {
            return _societe != null && _societe.MigreCiel;
        }

        public bool ExerciceRepriseCiel(int Annee)
        {
            // True only for a folder migrated from the other product and one of the two listed
            // years.
            return EstDossierMigreCiel() && (Annee == 2008 || Annee == 2009);
        }

        #endregion

        /// <summary>
        /// Casts the base transactable, which the constructor received as this interface.
        /// </summary>
        public IBaseSociete BaseSociete
        {
            get
            {
                return (IBaseSociete)this.Transactable;
            }
        }

    }
    #endregion Définition de la classe BaseSocieteHelperObject
}
