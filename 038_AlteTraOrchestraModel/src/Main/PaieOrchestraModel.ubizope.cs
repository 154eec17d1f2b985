/*
 * Abstract base of the PaieOrchestra world model. Its constructor registers the enum domains, the
 * nine local package names and the imported tenant world, then sets the world flags and the meta
 * model version. The static domain fields only point at kernel string, Guid, integer, date and
 * password domains. Of the optional ones, only FKFacultativeDomain and Entier64FacultatifDomain
 * take a nullable form; the others share the default used by their required counterparts. A
 * derived class must supply the nine manager models through the abstract properties and may
 * publish itself through Instance.
 */
using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

using AlteTra.Orchestra.Model.Main;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Model.Validations;
using AlteTra.Orchestra.Model.Traitements;
using AlteTra.Orchestra.Model.Autorisations;
using AlteTra.Orchestra.Model.Exploitation;
using AlteTra.Orchestra.Model.IsisCiel;
using AlteTra.Orchestra.Model.MasterData;
using AlteTra.Orchestra.Model.Modelisation;
using AlteTra.Model.Dossier;

using Sage.Components.Tenant.Model.Main;

namespace AlteTra.Orchestra.Model.Main
{
    /// <summary>
    /// Generated class for world AlteTra.Orchestra.Model.Main.PaieOrchestraModel .
	/// <para> </para>
    /// </summary>
    public abstract class PaieOrchestraModel : UbiBaseWorld
    {
        /// <summary>
        /// Force static preinitialisation of managers
        /// </summary>

        public readonly SbfTenantModel ImportedSbfTenantModel = SbfTenantModel.Instance;

        /// <summary>
        /// Passes the world name "PaieOrchestra" and "1" to UbiBaseWorld. C# runs instance field
        /// initializers before the base constructor, so ImportedSbfTenantModel already holds
        /// SbfTenantModel.Instance when the body below reaches AddImportedWorld.
        /// </summary>
        protected PaieOrchestraModel() : base("PaieOrchestra", "1")
        {
			// Each call wraps one enum type in a domain through UbiCSharpEnum.Domain.MakeDomain
			// and adds it to the world. Twenty-nine enums are registered this way, and every one
			// gets the same false argument.
			AddDomain(UbiCSharpEnum.Domain.MakeDomain(typeof(TypeSGBD), false));
			AddDomain(UbiCSharpEnum.Domain.MakeDomain(typeof(TypeMarque), false));
			AddDomain(UbiCSharpEnum.Domain.MakeDomain(typeof(TypeCivilite), false));
			AddDomain(UbiCSharpEnum.Domain.MakeDomain(typeof(BisTerEnum), false));
			AddDomain(UbiCSharpEnum.Domain.MakeDomain(typeof(TypeApplication), false));
			AddDomain(UbiCSharpEnum.Domain.MakeDomain(typeof(StatutAssistanceEnum), false));
			AddDomain(UbiCSharpEnum.Domain.MakeDomain(typeof(TypeMigrationCiel), false));
			AddDomain(UbiCSharpEnum.Domain.MakeDomain(typeof(TypeTransfert), false));
			AddDomain(UbiCSharpEnum.Domain.MakeDomain(typeof(TypePreference), false));
			AddDomain(UbiCSharpEnum.Domain.MakeDomain(typeof(TypeMarquePourListeSocietesEnum), false));
			AddDomain(UbiCSharpEnum.Domain.MakeDomain(typeof(EtatActivationDSNEnum), false));
			AddDomain(UbiCSharpEnum.Domain.MakeDomain(typeof(TypeUtilisateur), false));
			AddDomain(UbiCSharpEnum.Domain.MakeDomain(typeof(TypeConsentement), false));
			AddDomain(UbiCSharpEnum.Domain.MakeDomain(typeof(Declenchement), false));
			AddDomain(UbiCSharpEnum.Domain.MakeDomain(typeof(DroitEnum), false));
			AddDomain(UbiCSharpEnum.Domain.MakeDomain(typeof(TypeStatutEnum), false));
			AddDomain(UbiCSharpEnum.Domain.MakeDomain(typeof(TypeDestinataireMsg), false));
			AddDomain(UbiCSharpEnum.Domain.MakeDomain(typeof(TypeMessageEnum), false));
			AddDomain(UbiCSharpEnum.Domain.MakeDomain(typeof(TypeActualiteEnum), false));
			AddDomain(UbiCSharpEnum.Domain.MakeDomain(typeof(MarqueEnum), false));
			AddDomain(UbiCSharpEnum.Domain.MakeDomain(typeof(FamilleEnum), false));
			AddDomain(UbiCSharpEnum.Domain.MakeDomain(typeof(TypeContratEnum), false));
			AddDomain(UbiCSharpEnum.Domain.MakeDomain(typeof(StatutClientEsolutionEnum), false));
			AddDomain(UbiCSharpEnum.Domain.MakeDomain(typeof(TypeAbonnementEnum), false));
			AddDomain(UbiCSharpEnum.Domain.MakeDomain(typeof(ActionEnum), false));
			AddDomain(UbiCSharpEnum.Domain.MakeDomain(typeof(TypeMigrationEnum), false));
			AddDomain(UbiCSharpEnum.Domain.MakeDomain(typeof(CasFacturationEnum), false));
			AddDomain(UbiCSharpEnum.Domain.MakeDomain(typeof(TypeClientEnum), false));
			AddDomain(UbiCSharpEnum.Domain.MakeDomain(typeof(StoryActionEnum), false));

            // Local packages
            AddImportedPackage("AlteTra.Orchestra.Model.Main");
            // These names, together with Main on the line before, are the same strings as the
            // AlteTra.Orchestra.Model namespaces in the using directives above. Because they are
            // passed as plain strings, the compiler does not catch a renamed namespace here.
            AddImportedPackage("AlteTra.Orchestra.Model.Administration");
            AddImportedPackage("AlteTra.Orchestra.Model.Validations");
            AddImportedPackage("AlteTra.Orchestra.Model.Traitements");
            AddImportedPackage("AlteTra.Orchestra.Model.Autorisations");
            AddImportedPackage("AlteTra.Orchestra.Model.Exploitation");
            AddImportedPackage("AlteTra.Orchestra.Model.IsisCiel");
            AddImportedPackage("AlteTra.Orchestra.Model.MasterData");
            AddImportedPackage("AlteTra.Orchestra.Model.Modelisation");

        	// Imported world
        	AddImportedWorld(ImportedSbfTenantModel);

        	// The last steps set inherited world settings: AutoCreateSubObjects, UseScopeMode and
        	// the meta model version. They run after every domain, package and imported world is
        	// registered, and none of them is declared in this class.
        	AutoCreateSubObjects = true;
        	UseScopeMode = true;

            // The value 124 is assigned as is to the inherited VelnefenMetaModelVersion; this
            // class does not read it back.
            VelnefenMetaModelVersion = 124;
        }

        /// <summary>
        /// Static accessor for the world. This class never assigns it; the protected setter leaves
        /// that to a derived class, so it reads null until one does.
        /// </summary>
        static public PaieOrchestraModel Instance { get; protected set; }
        
        /// <summary>
		/// DomainesDeMeta associé au world
        /// </summary>
        public readonly static UbiDomain CodeDomain = UbiString.DefaultDomain;

        /// <summary>
		/// DomainesDeMeta associé au world
        /// </summary>
        public readonly static UbiDomain ChaineMaxFacultativeDomain = UbiString.DefaultDomain;

        /// <summary>
		/// DomainesDeMeta associé au world
        /// </summary>
        public readonly static UbiDomain MotPasseDomain = UbiString.DefaultDomain;

        /// <summary>
		/// DomainesDeMeta associé au world
        /// </summary>
        public readonly static UbiDomain CodeAutoNumeriqueDomain = UbiString.DefaultDomain;

        /// <summary>
		/// DomainesDeMeta associé au world
        /// </summary>
        public readonly static UbiDomain CodeAutoBaseSocieteDomain = UbiString.DefaultDomain;

        /// <summary>
		/// DomainesDeMeta associé au world
        /// </summary>
        public readonly static UbiDomain CodeAutoClientPaieDomain = UbiString.DefaultDomain;

        /// <summary>
		/// DomainesDeMeta associé au world
        /// </summary>
        public readonly static UbiDomain CodeAutoClientSageDomain = UbiString.DefaultDomain;

        /// <summary>
		/// DomainesDeMeta associé au world
        /// </summary>
        public readonly static UbiDomain CodeAutoUtilisateurDomain = UbiString.DefaultDomain;

        /// <summary>
		/// DomainesDeMeta associé au world
        /// </summary>
        public readonly static UbiDomain FKObligatoireDomain = UbiGuid.DefaultDomain;

        /// <summary>
		/// DomainesDeMeta associé au world
        /// </summary>
        public readonly static UbiDomain FKFacultativeDomain = UbiGuid.NullableDomain;

        /// <summary>
		/// DomainesDeMeta associé au world
        /// </summary>
        public readonly static UbiDomain ChaineLongueFacultativeDomain = UbiString.DefaultDomain;

        /// <summary>
		/// DomainesDeMeta associé au world
        /// </summary>
        public readonly static UbiDomain ChaineLongueObligatoireDomain = UbiString.DefaultDomain;

        /// <summary>
		/// DomainesDeMeta associé au world
        /// </summary>
        public readonly static UbiDomain CodeFacultatifDomain = UbiString.DefaultDomain;

        /// <summary>
		/// DomainesDeMeta associé au world
        /// </summary>
        public readonly static UbiDomain CodeObligatoireDomain = UbiString.DefaultDomain;

        /// <summary>
		/// DomainesDeMeta associé au world
        /// </summary>
        public readonly static UbiDomain Entier32ObligatoireDomain = UbiInteger.Int32Domain;

        /// <summary>
		/// DomainesDeMeta associé au world
        /// </summary>
        public readonly static UbiDomain DateFacultativeDomain = UbiDate.DefaultDomain;

        /// <summary>
		/// DomainesDeMeta associé au world
        /// </summary>
        public readonly static UbiDomain DateObligatoireDomain = UbiDate.DefaultDomain;

        /// <summary>
		/// DomainesDeMeta associé au world
        /// </summary>
        public readonly static UbiDomain AdresseCodePostalObligatoireDomain = UbiString.DefaultDomain;

        /// <summary>
		/// DomainesDeMeta associé au world
        /// </summary>
        public readonly static UbiDomain AdresseNumeroRueFacultatifDomain = UbiString.DefaultDomain;

        /// <summary>
		/// DomainesDeMeta associé au world
        /// </summary>
        public readonly static UbiDomain MotPasseObligatoireDomain = UbiPassword.DefaultDomain;

        /// <summary>
		/// DomainesDeMeta associé au world
        /// </summary>
        public readonly static UbiDomain AdresseCodePostalFacultatifDomain = UbiString.DefaultDomain;

        /// <summary>
		/// DomainesDeMeta associé au world
        /// </summary>
        public readonly static UbiDomain Entier64ObligatoireDomain = UbiInteger.Int64Domain;

        /// <summary>
		/// DomainesDeMeta associé au world
        /// </summary>
        public readonly static UbiDomain Entier64FacultatifDomain = UbiInteger.Int64Domain.MakeNullable();

        /// <summary>
		/// DomainesDeMeta associé au world
        /// </summary>
        public readonly static UbiDomain SIRET_SiretFacultatifDomain = UbiString.DefaultDomain;

        /// <summary>
        /// Each abstract property returns the manager model of one local package, one per package
        /// registered in the constructor. The concrete world derived from this class provides them,
        /// and nothing in this class reads them. MainManagerModel is typed as the abstract
        /// PaieOrchestraMainManagerModel of this namespace.
        /// </summary>
        public abstract PaieOrchestraMainManagerModel MainManagerModel { get; }

        /// <summary>
        /// AdministrationModel and the properties after it follow the package order of the
        /// constructor, from Administration through Modelisation.
        /// </summary>
        public abstract AdministrationManagerModel AdministrationModel { get; }

        public abstract ValidationsManagerModel ValidationsModel { get; }

        public abstract TraitementsManagerModel TraitementsModel { get; }

        public abstract AutorisationsManagerModel AutorisationsModel { get; }

        public abstract ExploitationManagerModel ExploitationModel { get; }

        public abstract IsisCielManagerModel IsisCielModel { get; }

        public abstract MasterDataManagerModel MasterDataModel { get; }

        public abstract ModelisationManagerModel ModelisationModel { get; }
    }
}
