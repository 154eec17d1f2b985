/*
 * Exposes contact-maintenance operations to the CoalaScript runtime. ExecuterRubriqueVirtuelle
 * maps a member name to a handler. Two handlers push a string taken from the contacts service. The
 * others run one service operation and push a boolean outcome. Handlers that take script arguments
 * first fetch them with RecupererArgumentsRubrique, then pop them off the returned stack. The
 * companion class supplies the script class name and builds instances wired to a ContactsService
 * that logs to Contacts.log in the temp directory.
 */
using System.IO;
using CalneLia.Core.Log;
using CalneLia.Kernel.CoalaScript;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.DataLayer;
using CalneLia.Kernel.DataLayer.Impl;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Site
{
    /// <summary>
    /// Script-visible object whose operations each delegate to exactly one call on the injected
    /// IContactsService.
    /// </summary>
    public class GestionnaireDeContacts: ObjetLangageGOO
    {
        /// <summary>
        /// Single class descriptor shared by every instance through ThisClass.
        /// </summary>
        public static readonly GestionnaireDeContactsClass gestionnaireDeContactsClass = new GestionnaireDeContactsClass();

        private readonly IContactsService contactsService;

        public GestionnaireDeContacts(IContactsService contactsService)
        {
            this.contactsService = contactsService;
        }

        /// <summary>
        /// Always answers true, with no dependence on the injected service or any instance state.
        /// </summary>
        public override bool EstAccedeParPerform()
        {
            return true;
        }

        /// <summary>
        /// Member names are matched by exact, case-sensitive string comparison. Any name not listed
        /// falls through to the base implementation. uneDate is used only on that fallback path.
        /// </summary>
        public override void ExecuterRubriqueVirtuelle(Rubrique rub, int uneDate, ValueStack stackValues)
        {
            switch (rub.Nom)
            {
                case "ViderLaBase":
                    ExecuterViderLaBase(stackValues);
                    break;
                case "NettoyerLesContacts":
                    ExecuterNettoyerLesContacts(stackValues);
                    break;
                case "NettoyerHistoriquesDesContacts":
                    ExecuterNettoyerHistoriquesDesContacts(stackValues);
                    break;
                case "CompacterHistoriquesDesContacts":
                    ExecuterCompacterHistoriquesDesContacts(rub, stackValues);
                    break;
                case "DedoublonnerRoles":
                    ExecuterDedoublonnerRoles(stackValues);
                    break;
                case "VerifierContactsCertifies":
                    ExecuterVerifierContactsCertifies(stackValues);
                    break;
                case "MigrerRecettesCentresVersSIE":
                    ExecuterMigrerRecettesCentresVersSIE(stackValues);
                    break;
                case "LoggerOperationsDansFichierLog":
                    ExecuterLoggerOperationsDansFichierLog(rub, stackValues);
                    break;
                case "NomFichierLogAdminCabinetReference":
                    ExecuterNomFichierLogAdminCabinetReference(stackValues);
                    break;
                case "NomSousRepertoireLocalContacts":
                    ExecuterNomSousRepertoireLocalContacts(stackValues);
                    break;
                default:
                    base.ExecuterRubriqueVirtuelle(rub, uneDate, stackValues);
                    break;
            }
        }

        private void ExecuterViderLaBase(ValueStack stackValues)
        {
            stackValues.PushBool(EmptyDatabase());
        }

        private void ExecuterNettoyerLesContacts(ValueStack stackValues)
        {
            stackValues.PushBool(CleanPersons());
        }

        private void ExecuterNettoyerHistoriquesDesContacts(ValueStack stackValues)
        {
            stackValues.PushBool(CleanPersonsHistory());
        }

        private void ExecuterNomFichierLogAdminCabinetReference(ValueStack stackValues)
        {
            // The string is pushed as returned, and exceptions from the service are not caught
            // here, unlike the boolean operations.
            stackValues.PushString(contactsService.GetFileNameAdminCabinetReferenceLog());
        }

        private void ExecuterNomSousRepertoireLocalContacts(ValueStack stackValues)
        {
            stackValues.PushString(contactsService.GetDirectoryNameLocalContacts());
        }

        private void ExecuterLoggerOperationsDansFichierLog(Rubrique rub, ValueStack stackValues)
        {
            // Pops run in the reverse of WriteLog's parameter order: idOperation comes off first
            // and idContact last.
            var valeursPile = this.RecupererArgumentsRubrique(rub, stackValues);
            var idOperation = valeursPile.PopString();
            var classeDossier = valeursPile.PopString();
            var reference = valeursPile.PopString();
            var methodePersistanceDonnees = valeursPile.PopString();
            var codification = valeursPile.PopString();
            var description = valeursPile.PopString();
            var idContact = valeursPile.PopString();
            // The pushed boolean is WriteLog's own return value, not one derived from catching an
            // exception as in the other operations.
            stackValues.PushBool(contactsService.WriteLog(idContact, description, codification, methodePersistanceDonnees, reference,
                                                            classeDossier, idOperation));
        }

        private void ExecuterCompacterHistoriquesDesContacts(Rubrique rub, ValueStack stackValues)
        {
            var valeursPile = this.RecupererArgumentsRubrique(rub, stackValues);
            // The single argument is the path of the file that receives the compaction result's
            // text.
            var file = valeursPile.PopString();
            stackValues.PushBool(CompactContactsHistory(file));
        }

        private void ExecuterDedoublonnerRoles(ValueStack stackValues)
        {
            stackValues.PushBool(RemoveRolesDuplicates());
        }

        private void ExecuterVerifierContactsCertifies(ValueStack stackValues)
        {
            stackValues.PushBool(CheckCertifiedContacts());
        }

        private void ExecuterMigrerRecettesCentresVersSIE(ValueStack stackValues)
        {
            stackValues.PushBool(MigrateReceiptsCentersToSIE());
        }

        /// <summary>
        /// Shared pattern for this and the following wrappers: true when the service call returns
        /// normally, false when it throws ContactsServiceException; any other exception type
        /// propagates to the script caller.
        /// </summary>
        private bool EmptyDatabase()
        {
            try
            {
                contactsService.EmptyDatabase();
                return true;
            }
            catch (ContactsServiceException)
            {
                return false;
            }
        }

        private bool CleanPersons()
        {
            try
            {
                contactsService.CleanPersons();
                return true;
            }
            catch (ContactsServiceException)
            {
                return false;
            }
        }

        private bool CleanPersonsHistory()
        {
            try
            {
                contactsService.CleanPersonsHistory();
                return true;
            }
            catch (ContactsServiceException)
            {
                return false;
            }
        }

        private bool CompactContactsHistory(string file)
        {
            try
            {
                // Compaction runs before the file is written. A failing write therefore leaves the
                // history already compacted.
                var result = contactsService.CompactContactsHistory();
                // The ?. operator turns a null result into a null string instead of throwing.
                // Errors from File.WriteAllText are not ContactsServiceException, so they escape
                // instead of producing false.
                File.WriteAllText(file, result?.ToString());
                return true;
            }
            catch (ContactsServiceException)
            {
                return false;
            }
        }

        private bool RemoveRolesDuplicates()
        {
            try
            {
                contactsService.RemoveRolesDuplicates();
                return true;
            }
            catch (ContactsServiceException)
            {
                return false;
            }
        }

        private bool CheckCertifiedContacts()
        {
            try
            {
                contactsService.CheckCertifiedContacts();
                return true;
            }
            catch (ContactsServiceException)
            {
                return false;
            }
        }

        private bool MigrateReceiptsCentersToSIE()
        {
            try
            {
                contactsService.MigrateReceiptsCentersToSIE();
                return true;
            }
            catch (ContactsServiceException)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the static descriptor, so all instances report the same Coala class.
        /// </summary>
        public override CoalaClass ThisClass => gestionnaireDeContactsClass;
    }

    /// <summary>
    /// Descriptor the Coala runtime uses to name the class and create new instances of it.
    /// </summary>
    public sealed class GestionnaireDeContactsClass : ObjetLangageGOOClass
    {
        public override string _NomClasseCoala()
        {
            // Name under which scripts refer to this class; it must match the class scripts expect
            // to instantiate.
            return "GestionnaireDeContacts";
        }

        public override object NewInstance()
        {
            // Each call builds a separate ContactsService and logger, so instances share no
            // service state. The log file is Contacts.log inside the directory returned by
            // EnvironementHelper.NomRepertoireTemp.
            return new GestionnaireDeContacts(new ContactsService(new Log4NetLogger("FileLogger", Path.Combine(EnvironementHelper.NomRepertoireTemp(), "Contacts.log"))));
        }
    }
}
