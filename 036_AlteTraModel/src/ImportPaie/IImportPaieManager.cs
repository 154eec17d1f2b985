using System;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;

using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;

namespace AlteTra.Model.ImportPaie
{
	/// <summary>
	///  Manager : ImportPaieManager
	/// </summary>
	public interface IImportPaieManager : UbiManager
	{
		/// <summary>
		/// Accesseur au manager de la composante Paie Main (implantation obligatoire).
		/// </summary>
		IPaieMainManager MainManager { get; }
		
		/// <summary>
		/// Remplit la base Mimic avec les données déjà importées de l'Edi
		/// </summary>
		bool RemplitDonneesImport(IImport import, ref UbiErrorContainer errorContainer, AffichageAvancement affichage);
		
		/// <summary>
		/// Fonction d'importation en batch et non transactionnal
		/// </summary>
		bool Importe(ref UbiErrorContainer errorContainer, AffichageAvancement affichage);
		
		/// <summary>
		/// Ajout fichier XML et import d'un fichier EDT au format XML
		/// </summary>
		IImport AjouteImport(byte[] fichierXML, ref UbiErrorContainer errorContainer, AffichageAvancement affichage);
		
		/// <summary>
		/// Import d'un fichier EDT au format XML, base sur un flux XML
		/// </summary>
		void Import(System.IO.Stream buffer, int nbElements, ref UbiErrorContainer errorContainer, AfficheProgressionCallback progress, ref string rapport, bool rapportDetaille);
		
		/// <summary>
		/// Import d'un fichier EDT au format XML
		/// </summary> 
		bool Import(string fileName, int nbElements, ref UbiErrorContainer errorContainer, AfficheProgressionCallback progress, ref string rapport, bool rapportDetaille);
	
		#region ImportPaie
		#region Methodes de requête sur DonneeImport
		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié ImportPaie
		/// </summary>
		UbiList<IDonneeImport> GetAllDonneesImports();

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié ImportPaie
		/// </summary>
		UbiList<IDonneeImport> GetAllDonneesImports(SbfQueryContext queryContext);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié ImportPaie
		/// </summary>
		UbiList<IDonneeImport> GetDonneesImports(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié ImportPaie
		/// </summary>
		UbiList<IDonneeImport> GetDonneesImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// retourne la donnée importée d'un import à partir de son identifiant
		/// </summary>
		IDonneeImport GetByImport(Guid idImport, Guid instanceId);

		/// <summary>
		/// retourne la donnée importée d'un import à partir de son ordre
		/// </summary>
		IDonneeImport GetDonneeImportByIdxOrdreImport(long ordre, Guid idImport);

		#endregion

		#region méthodes d'instanciation sur DonneeImport

		/// <summary>
		/// Takes no arguments, so every field of the new establishment record, including its link
		/// to an import, is left for the caller to set. DeleteEtablissementImport and the
		/// GetEtablissementsImports overloads work on the same type.
		/// </summary>
		IEtablissementImport CreateEtablissementImport();

		/// <summary>
		/// Takes no arguments, so the caller fills in the new employee record. DeleteSalarieImport
		/// and the GetSalariesImports overloads query and remove records of this type.
		/// </summary>
		ISalarieImport CreateSalarieImport();

		/// <summary>
		/// Takes no arguments. Payslip lines, external data and variables are separate types with
		/// their own factories below, so the caller creates and attaches them one by one.
		/// </summary>
		IBulletinImport CreateBulletinImport();

		/// <summary>
		/// Creates the import header record itself. AjouteImport returns the same IImport type, and
		/// GetByImport and GetDonneeImportByIdxOrdreImport use a Guid identifier for an import to
		/// find the data that belongs to it.
		/// </summary>
		IImport CreateImport();

		/// <summary>
		/// The employee address type is queried with GetSalarieAdresseImports and removed with
		/// DeleteSalarieAdresseImport. Both work on the type itself, not on the broader
		/// IAdresseImport lists.
		/// </summary>
		ISalarieAdresseImport CreateSalarieAdresseImport();

		/// <summary>
		/// Creates an establishment address. GetEtablissementAdresseImports and
		/// DeleteEtablissementAdresseImport are the matching query and delete members for this
		/// type.
		/// </summary>
		IEtablissementAdresseImport CreateEtablissementAdresseImport();

		/// <summary>
		/// Creates one payslip line record. It is a separate type from IBulletinImport, with its
		/// own query and delete members.
		/// </summary>
		IBulletinRubriqueImport CreateBulletinRubriqueImport();

		/// <summary>
		/// Unlike several other types here, this one also has a lookup by instance Guid,
		/// GetDSIJImport, besides the list queries and DeleteDSIJImport.
		/// </summary>
		IDSIJImport CreateDSIJImport();

		/// <summary>
		/// External data attached to a payslip. Single records can be fetched by instance Guid
		/// through GetBulletinDonneeExterneImport.
		/// </summary>
		IBulletinDonneeExterneImport CreateBulletinDonneeExterneImport();

		/// <summary>
		/// External data attached to an employee. Single records can be fetched by instance Guid
		/// through GetSalarieDonneeExterneImport.
		/// </summary>
		ISalarieDonneeExterneImport CreateSalarieDonneeExterneImport();

		/// <summary>
		/// External data attached to an establishment. Single records can be fetched by instance
		/// Guid through GetEtablissementDonneeExterneImport.
		/// </summary>
		IEtablissementDonneeExterneImport CreateEtablissementDonneeExterneImport();

		/// <summary>
		/// Only this employee-specific type gets a factory. The broader IHistoriqueImport type has
		/// query and delete members here but no Create member.
		/// </summary>
		ISalarieHistoriqueImport CreateSalarieHistoriqueImport();

		/// <summary>
		/// Creates one employee absence record. It is read back by instance Guid through
		/// GetSalarieAbsenceImport.
		/// </summary>
		ISalarieAbsenceImport CreateSalarieAbsenceImport();

		/// <summary>
		/// Creates one fund record. Its address is a separate ICaisseAdresseImport created by the
		/// next factory.
		/// </summary>
		ICaisseImport CreateCaisseImport();

		/// <summary>
		/// Creates a fund address. It is matched by GetCaisseAdresseImport(Guid) and
		/// DeleteCaisseAdresseImport.
		/// </summary>
		ICaisseAdresseImport CreateCaisseAdresseImport();

		/// <summary>
		/// Only the employee and establishment contract types have factories. The broader
		/// IContratImport type can be queried and deleted but has no Create member here.
		/// </summary>
		ISalarieContratImport CreateSalarieContratImport();

		/// <summary>
		/// Creates an establishment contract. It has its own Get, list and delete members apart
		/// from IContratImport.
		/// </summary>
		IEtablissementContratImport CreateEtablissementContratImport();

		/// <summary>
		/// Creates an employer certificate record. It is read back by instance Guid through
		/// GetAttestationEmployeurImport.
		/// </summary>
		IAttestationEmployeurImport CreateAttestationEmployeurImport();

		/// <summary>
		/// Creates one workplace record. Its address is a separate ILieuTravailAdresseImport, which
		/// refers back to the workplace through CodeLieuTravail rather than through an object
		/// reference.
		/// </summary>
		ILieuTravailImport CreateLieuTravailImport();

		/// <summary>
		/// The new address carries the workplace code in CodeLieuTravail. The caller sets that code
		/// so the address can be matched to its workplace.
		/// </summary>
		ILieuTravailAdresseImport CreateLieuTravailAdresseImport();

		/// <summary>
		/// Creates one calculation settings record. Its lines and variables are separate types with
		/// their own factories.
		/// </summary>
		IParametrageCalculImport CreateParametrageCalculImport();

		/// <summary>
		/// Creates one calculation settings line record, with its own Get by Guid, list and delete
		/// members.
		/// </summary>
		IParametrageCalculRubriqueImport CreateParametrageCalculRubriqueImport();

		/// <summary>
		/// Creates one EmetteurDADSU record. It has no Import suffix, but it is managed like the
		/// other types, with query and delete members.
		/// </summary>
		IEmetteurDADSU CreateEmetteurDADSU();

		/// <summary>
		/// This type has query members and a lookup by Guid, but this interface declares no Delete
		/// member for it.
		/// </summary>
		IParametrageCalculVariableImport CreateParametrageCalculVariableImport();

		/// <summary>
		/// This payslip variable type has query members and a lookup by Guid, but no Delete member
		/// is declared for it in this interface.
		/// </summary>
		IBulletinVariableImport CreateBulletinVariableImport();

		/// <summary>
		/// This type has query members and a lookup by Guid, but this interface declares no Delete
		/// member for it.
		/// </summary>
		IRubriqueImport CreateRubriqueImport();

		/// <summary>
		/// This type has query members and a lookup by Guid, but this interface declares no Delete
		/// member for it.
		/// </summary>
		IVariableImport CreateVariableImport();

		/// <summary>
		/// This type has query members and a lookup by Guid, but this interface declares no Delete
		/// member for it.
		/// </summary>
		IDADSUImport CreateDADSUImport();

		#endregion

		#region méthodes destructeurs sur DonneeImport

		/// <summary>
		/// Supprimer la donnée ImportPaie demandée
		/// </summary>
		bool DeleteDonneeImport(IDonneeImport donneeImport, UbiErrorContainer errorContainer);

		#endregion
		#endregion
	
		#region EtablissementImport
		#region Methodes de requête sur EtablissementImport
		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié EtablissementImport
		/// </summary>
		UbiList<IEtablissementImport> GetAllEtablissementsImports();

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié EtablissementImport
		/// </summary>
		UbiList<IEtablissementImport> GetAllEtablissementsImports(SbfQueryContext queryContext);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié EtablissementImport
		/// </summary>
		UbiList<IEtablissementImport> GetEtablissementsImports(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié EtablissementImport
		/// </summary>
		UbiList<IEtablissementImport> GetEtablissementsImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region méthodes destructeurs sur EtablissementImport

		/// <summary>
		/// Supprimer la donnée EtablissementImport demandée
		/// </summary>
		bool DeleteEtablissementImport(IEtablissementImport etablissementImport, UbiErrorContainer errorContainer);

		#endregion
		#endregion
	
		#region SalarieImport
		#region Methodes de requête sur SalarieImport
		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié SalarieImport
		/// </summary>
		UbiList<ISalarieImport> GetAllSalariesImports();

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié SalarieImport
		/// </summary>
		UbiList<ISalarieImport> GetAllSalariesImports(SbfQueryContext queryContext);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié SalarieImport
		/// </summary>
		UbiList<ISalarieImport> GetSalariesImports(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié SalarieImport
		/// </summary>
		UbiList<ISalarieImport> GetSalariesImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region méthodes destructeurs sur SalarieImport

		/// <summary>
		/// Supprimer la donnée SalarieImport demandée
		/// </summary>
		bool DeleteSalarieImport(ISalarieImport salarieImport, UbiErrorContainer errorContainer);

		#endregion
		#endregion
	
		#region BulletinImport
		#region Methodes de requête sur BulletinImport
		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié BulletinImport
		/// </summary>
		UbiList<IBulletinImport> GetAllBulletinsImports();

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié BulletinImport
		/// </summary>
		UbiList<IBulletinImport> GetAllBulletinsImports(SbfQueryContext queryContext);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié BulletinImport
		/// </summary>
		UbiList<IBulletinImport> GetBulletinsImports(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié BulletinImport
		/// </summary>
		UbiList<IBulletinImport> GetBulletinsImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region méthodes destructeurs sur BulletinImport

		/// <summary>
		/// Supprimer la donnée BulletinImport demandée
		/// </summary>
		bool DeleteBulletinImport(IBulletinImport bulletinImport, UbiErrorContainer errorContainer);

		#endregion
		#endregion
	
		#region Import
		#region Methodes de requête sur Import
		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié Import
		/// </summary>
		UbiList<IImport> GetAllImports();

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié Import
		/// </summary>
		UbiList<IImport> GetAllImports(SbfQueryContext queryContext);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié Import
		/// </summary>
		UbiList<IImport> GetImports(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié Import
		/// </summary>
		UbiList<IImport> GetImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region méthodes destructeurs sur Import

		/// <summary>
		/// Supprimer la donnée Import demandée
		/// </summary>
		bool DeleteImport(IImport import, UbiErrorContainer errorContainer);

		#endregion
		#endregion
	
		#region AdresseImport
		#region Methodes de requête sur AdresseImport
		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié AdresseImport
		/// </summary>
		UbiList<IAdresseImport> GetAllAdresseImports();

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié AdresseImport
		/// </summary>
		UbiList<IAdresseImport> GetAllAdresseImports(SbfQueryContext queryContext);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié AdresseImport
		/// </summary>
		UbiList<IAdresseImport> GetAdresseImports(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié AdresseImport
		/// </summary>
		UbiList<IAdresseImport> GetAdresseImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region méthodes destructeurs sur AdresseImport

		/// <summary>
		/// Supprimer la donnée AdresseImport demandée
		/// </summary>
		bool DeleteAdresseImport(IAdresseImport adresseImport, UbiErrorContainer errorContainer);

		#endregion
		#endregion
	
		#region SalarieAdresseImport
		#region Methodes de requête sur SalarieAdresseImport
		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié SalarieAdresseImport
		/// </summary>
		UbiList<ISalarieAdresseImport> GetAllSalarieAdresseImports();

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié SalarieAdresseImport
		/// </summary>
		UbiList<ISalarieAdresseImport> GetAllSalarieAdresseImports(SbfQueryContext queryContext);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié SalarieAdresseImport
		/// </summary>
		UbiList<ISalarieAdresseImport> GetSalarieAdresseImports(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié SalarieAdresseImport
		/// </summary>
		UbiList<ISalarieAdresseImport> GetSalarieAdresseImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region méthodes destructeurs sur SalarieAdresseImport

		/// <summary>
		/// Supprimer la donnée SalarieAdresseImport demandée
		/// </summary>
		bool DeleteSalarieAdresseImport(ISalarieAdresseImport salarieAdresseImport, UbiErrorContainer errorContainer);

		#endregion
		#endregion
	
		#region EtablissementAdresseImport
		#region Methodes de requête sur EtablissementAdresseImport
		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié EtablissementAdresseImport
		/// </summary>
		UbiList<IEtablissementAdresseImport> GetAllEtablissementAdresseImports();

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié EtablissementAdresseImport
		/// </summary>
		UbiList<IEtablissementAdresseImport> GetAllEtablissementAdresseImports(SbfQueryContext queryContext);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié EtablissementAdresseImport
		/// </summary>
		UbiList<IEtablissementAdresseImport> GetEtablissementAdresseImports(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié EtablissementAdresseImport
		/// </summary>
		UbiList<IEtablissementAdresseImport> GetEtablissementAdresseImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region méthodes destructeurs sur EtablissementAdresseImport

		/// <summary>
		/// Supprimer la donnée EtablissementAdresseImport demandée
		/// </summary>
		bool DeleteEtablissementAdresseImport(IEtablissementAdresseImport etablissementAdresseImport, UbiErrorContainer errorContainer);

		#endregion
		#endregion
	
		#region BulletinRubriqueImport
		#region Methodes de requête sur BulletinRubriqueImport
		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié BulletinRubriqueImport
		/// </summary>
		UbiList<IBulletinRubriqueImport> GetAllBulletinRubriqueImports();

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié BulletinRubriqueImport
		/// </summary>
		UbiList<IBulletinRubriqueImport> GetAllBulletinRubriqueImports(SbfQueryContext queryContext);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié BulletinRubriqueImport
		/// </summary>
		UbiList<IBulletinRubriqueImport> GetBulletinRubriqueImports(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié BulletinRubriqueImport
		/// </summary>
		UbiList<IBulletinRubriqueImport> GetBulletinRubriqueImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region méthodes destructeurs sur BulletinRubriqueImport

		/// <summary>
		/// Supprimer la donnée BulletinRubriqueImport demandée
		/// </summary>
		bool DeleteBulletinRubriqueImport(IBulletinRubriqueImport bulletinRubriqueImport, UbiErrorContainer errorContainer);

		#endregion
		#endregion
	
		#region DSIJImport
		#region Methodes de requête sur DSIJImport
		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié DSIJImport
		/// </summary>
		UbiList<IDSIJImport> GetAllDSIJImports();

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié DSIJImport
		/// </summary>
		UbiList<IDSIJImport> GetAllDSIJImports(SbfQueryContext queryContext);

		/// <summary>
		/// retourne la donnée DSIJImport correspondant à l'identifiant
		/// </summary>
		IDSIJImport GetDSIJImport(Guid instanceId);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié DSIJImport
		/// </summary>
		UbiList<IDSIJImport> GetDSIJImports(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié DSIJImport
		/// </summary>
		UbiList<IDSIJImport> GetDSIJImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region méthodes destructeurs sur DSIJImport

		/// <summary>
		/// Supprimer la donnée DSIJImport demandée
		/// </summary>
		bool DeleteDSIJImport(IDSIJImport dSIJImport, UbiErrorContainer errorContainer);

		#endregion
		#endregion
	
		#region BulletinDonneeExterneImport
		#region Methodes de requête sur BulletinDonneeExterneImport
		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié BulletinDonneeExterneImport
		/// </summary>
		UbiList<IBulletinDonneeExterneImport> GetAllBulletinDonneeExterneImports();

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié BulletinDonneeExterneImport
		/// </summary>
		UbiList<IBulletinDonneeExterneImport> GetAllBulletinDonneeExterneImports(SbfQueryContext queryContext);

		/// <summary>
		/// retourne la donnée BulletinDonneeExterneImport correspondant à l'identifiant
		/// </summary>
		IBulletinDonneeExterneImport GetBulletinDonneeExterneImport(Guid instanceId);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié BulletinDonneeExterneImport
		/// </summary>
		UbiList<IBulletinDonneeExterneImport> GetBulletinDonneeExterneImports(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié BulletinDonneeExterneImport
		/// </summary>
		UbiList<IBulletinDonneeExterneImport> GetBulletinDonneeExterneImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region méthodes destructeurs sur BulletinDonneeExterneImport

		/// <summary>
		/// Supprimer la donnée BulletinDonneeExterneImport demandée
		/// </summary>
		bool DeleteBulletinDonneeExterneImport(IBulletinDonneeExterneImport bulletinDonneeExterneImport, UbiErrorContainer errorContainer);

		#endregion
		#endregion
	
		#region SalarieDonneeExterneImport
		#region Methodes de requête sur SalarieDonneeExterneImport
		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié SalarieDonneeExterneImport
		/// </summary>
		UbiList<ISalarieDonneeExterneImport> GetAllSalarieDonneeExterneImports();

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié SalarieDonneeExterneImport
		/// </summary>
		UbiList<ISalarieDonneeExterneImport> GetAllSalarieDonneeExterneImports(SbfQueryContext queryContext);

		/// <summary>
		/// retourne la donnée SalarieDonneeExterneImport correspondant à l'identifiant
		/// </summary>
		ISalarieDonneeExterneImport GetSalarieDonneeExterneImport(Guid instanceId);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié SalarieDonneeExterneImport
		/// </summary>
		UbiList<ISalarieDonneeExterneImport> GetSalarieDonneeExterneImports(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié SalarieDonneeExterneImport
		/// </summary>
		UbiList<ISalarieDonneeExterneImport> GetSalarieDonneeExterneImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region méthodes destructeurs sur SalarieDonneeExterneImport

		/// <summary>
		/// Supprimer la donnée SalarieDonneeExterneImport demandée
		/// </summary>
		bool DeleteSalarieDonneeExterneImport(ISalarieDonneeExterneImport salarieDonneeExterneImport, UbiErrorContainer errorContainer);

		#endregion
		#endregion
	
		#region EtablissementDonneeExterneImport
		#region Methodes de requête sur EtablissementDonneeExterneImport
		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié EtablissementDonneeExterneImport
		/// </summary>
		UbiList<IEtablissementDonneeExterneImport> GetAllEtablissementDonneeExterneImports();

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié EtablissementDonneeExterneImport
		/// </summary>
		UbiList<IEtablissementDonneeExterneImport> GetAllEtablissementDonneeExterneImports(SbfQueryContext queryContext);

		/// <summary>
		/// retourne la donnée EtablissementDonneeExterneImport correspondant à l'identifiant
		/// </summary>
		IEtablissementDonneeExterneImport GetEtablissementDonneeExterneImport(Guid instanceId);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié EtablissementDonneeExterneImport
		/// </summary>
		UbiList<IEtablissementDonneeExterneImport> GetEtablissementDonneeExterneImports(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié EtablissementDonneeExterneImport
		/// </summary>
		UbiList<IEtablissementDonneeExterneImport> GetEtablissementDonneeExterneImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region méthodes destructeurs sur EtablissementDonneeExterneImport

		/// <summary>
		/// Supprimer la donnée EtablissementDonneeExterneImport demandée
		/// </summary>
		bool DeleteEtablissementDonneeExterneImport(IEtablissementDonneeExterneImport etablissementDonneeExterneImport, UbiErrorContainer errorContainer);

		#endregion
		#endregion
	
		#region HistoriqueImport
		#region Methodes de requête sur HistoriqueImport
		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié HistoriqueImport
		/// </summary>
		UbiList<IHistoriqueImport> GetAllHistoriqueImports();

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié HistoriqueImport
		/// </summary>
		UbiList<IHistoriqueImport> GetAllHistoriqueImports(SbfQueryContext queryContext);

		/// <summary>
		/// retourne la donnée HistoriqueImport correspondant à l'identifiant
		/// </summary>
		IHistoriqueImport GetHistoriqueImport(Guid instanceId);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié HistoriqueImport
		/// </summary>
		UbiList<IHistoriqueImport> GetHistoriqueImports(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié HistoriqueImport
		/// </summary>
		UbiList<IHistoriqueImport> GetHistoriqueImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region méthodes destructeurs sur HistoriqueImport

		/// <summary>
		/// Supprimer la donnée HistoriqueImport demandée
		/// </summary>
		bool DeleteHistoriqueImport(IHistoriqueImport historiqueImport, UbiErrorContainer errorContainer);

		#endregion
		#endregion
	
		#region SalarieHistoriqueImport
		#region Methodes de requête sur SalarieHistoriqueImport
		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié SalarieHistoriqueImport
		/// </summary>
		UbiList<ISalarieHistoriqueImport> GetAllSalarieHistoriqueImports();

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié salarieHistoriqueImport
		/// </summary>
		UbiList<ISalarieHistoriqueImport> GetAllSalarieHistoriqueImports(SbfQueryContext queryContext);

		/// <summary>
		/// retourne la donnée salarieHistoriqueImport correspondant à l'identifiant
		/// </summary>
		ISalarieHistoriqueImport GetSalarieHistoriqueImport(Guid instanceId);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié salarieHistoriqueImport
		/// </summary>
		UbiList<ISalarieHistoriqueImport> GetSalarieHistoriqueImports(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié salarieHistoriqueImport
		/// </summary>
		UbiList<ISalarieHistoriqueImport> GetSalarieHistoriqueImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region méthodes destructeurs sur SalarieHistoriqueImport

		/// <summary>
		/// Supprimer la donnée salarieHistoriqueImport demandée
		/// </summary>
		bool DeleteSalarieHistoriqueImport(ISalarieHistoriqueImport salarieHistoriqueImport, UbiErrorContainer errorContainer);

		#endregion
		#endregion
	
		#region SalarieAbsenceImport
		#region Methodes de requête sur SalarieAbsenceImport
		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié SalarieAbsenceImport
		/// </summary>
		UbiList<ISalarieAbsenceImport> GetAllSalarieAbsenceImports();

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié SalarieAbsenceImport
		/// </summary>
		UbiList<ISalarieAbsenceImport> GetAllSalarieAbsenceImports(SbfQueryContext queryContext);

		/// <summary>
		/// retourne la donnée SalarieAbsenceImport correspondant à l'identifiant
		/// </summary>
		ISalarieAbsenceImport GetSalarieAbsenceImport(Guid instanceId);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié SalarieAbsenceImport
		/// </summary>
		UbiList<ISalarieAbsenceImport> GetSalarieAbsenceImports(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié SalarieAbsenceImport
		/// </summary>
		UbiList<ISalarieAbsenceImport> GetSalarieAbsenceImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region méthodes destructeurs sur SalarieAbsenceImport

		/// <summary>
		/// Supprimer la donnée SalarieAbsenceImport demandée
		/// </summary>
		bool DeleteSalarieAbsenceImport(ISalarieAbsenceImport salarieAbsenceImport, UbiErrorContainer errorContainer);

		#endregion
		#endregion
	
		#region CaisseImport
		#region Methodes de requête sur CaisseImport
		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié CaisseImport
		/// </summary>
		UbiList<ICaisseImport> GetAllCaisseImports();

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié CaisseImport
		/// </summary>
		UbiList<ICaisseImport> GetAllCaisseImports(SbfQueryContext queryContext);

		/// <summary>
		/// retourne la donnée CaisseImport correspondant à l'identifiant
		/// </summary>
		ICaisseImport GetCaisseImport(Guid instanceId);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié CaisseImport
		/// </summary>
		UbiList<ICaisseImport> GetCaisseImports(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié CaisseImport
		/// </summary>
		UbiList<ICaisseImport> GetCaisseImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region méthodes destructeurs sur CaisseImport

		/// <summary>
		/// Supprimer la donnée CaisseImport demandée
		/// </summary>
		bool DeleteCaisseImport(ICaisseImport caisseImport, UbiErrorContainer errorContainer);

		#endregion
		#endregion
	
		#region CaisseAdresseImport
		#region Methodes de requête sur CaisseAdresseImport
		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié CaisseAdresseImport
		/// </summary>
		UbiList<ICaisseAdresseImport> GetAllCaisseAdresseImports();

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié CaisseAdresseImport
		/// </summary>
		UbiList<ICaisseAdresseImport> GetAllCaisseAdresseImports(SbfQueryContext queryContext);

		/// <summary>
		/// retourne la donnée CaisseAdresseImport correspondant à l'identifiant
		/// </summary>
		ICaisseAdresseImport GetCaisseAdresseImport(Guid instanceId);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié CaisseAdresseImport
		/// </summary>
		UbiList<ICaisseAdresseImport> GetCaisseAdresseImports(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié CaisseAdresseImport
		/// </summary>
		UbiList<ICaisseAdresseImport> GetCaisseAdresseImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region méthodes destructeurs sur CaisseAdresseImport

		/// <summary>
		/// Supprimer la donnée CaisseAdresseImport demandée
		/// </summary>
		bool DeleteCaisseAdresseImport(ICaisseAdresseImport caisseAdresseImport, UbiErrorContainer errorContainer);

		#endregion
		#endregion
	
		#region ContratImport
		#region Methodes de requête sur ContratImport
		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié ContratImport
		/// </summary>
		UbiList<IContratImport> GetAllContratImports();

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié ContratImport
		/// </summary>
		UbiList<IContratImport> GetAllContratImports(SbfQueryContext queryContext);

		/// <summary>
		/// retourne la donnée ContratImport correspondant à l'identifiant
		/// </summary>
		IContratImport GetContratImport(Guid instanceId);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié ContratImport
		/// </summary>
		UbiList<IContratImport> GetContratImports(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié ContratImport
		/// </summary>
		UbiList<IContratImport> GetContratImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region méthodes destructeurs sur ContratImport

		/// <summary>
		/// Supprimer la donnée ContratImport demandée
		/// </summary>
		bool DeleteContratImport(IContratImport contratImport, UbiErrorContainer errorContainer);

		#endregion
		#endregion
	
		#region SalarieContratImport
		#region Methodes de requête sur SalarieContratImport
		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié SalarieContratImport
		/// </summary>
		UbiList<ISalarieContratImport> GetAllSalarieContratImports();

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié SalarieContratImport
		/// </summary>
		UbiList<ISalarieContratImport> GetAllSalarieContratImports(SbfQueryContext queryContext);

		/// <summary>
		/// retourne la donnée SalarieContratImport correspondant à l'identifiant
		/// </summary>
		ISalarieContratImport GetSalarieContratImport(Guid instanceId);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié SalarieContratImport
		/// </summary>
		UbiList<ISalarieContratImport> GetSalarieContratImports(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié SalarieContratImport
		/// </summary>
		UbiList<ISalarieContratImport> GetSalarieContratImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region méthodes destructeurs sur SalarieContratImport

		/// <summary>
		/// Supprimer la donnée SalarieContratImport demandée
		/// </summary>
		bool DeleteSalarieContratImport(ISalarieContratImport salarieContratImport, UbiErrorContainer errorContainer);

		#endregion
		#endregion
	
		#region EtablissementContratImport
		#region Methodes de requête sur EtablissementContratImport
		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié EtablissementContratImport
		/// </summary>
		UbiList<IEtablissementContratImport> GetAllEtablissementContratImports();

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié EtablissementContratImport
		/// </summary>
		UbiList<IEtablissementContratImport> GetAllEtablissementContratImports(SbfQueryContext queryContext);

		/// <summary>
		/// retourne la donnée EtablissementContratImport correspondant à l'identifiant
		/// </summary>
		IEtablissementContratImport GetEtablissementContratImport(Guid instanceId);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié EtablissementContratImport
		/// </summary>
		UbiList<IEtablissementContratImport> GetEtablissementContratImports(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié EtablissementContratImport
		/// </summary>
		UbiList<IEtablissementContratImport> GetEtablissementContratImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region méthodes destructeurs sur EtablissementContratImport

		/// <summary>
		/// Supprimer la donnée EtablissementContratImport demandée
		/// </summary>
		bool DeleteEtablissementContratImport(IEtablissementContratImport etablissementContratImport, UbiErrorContainer errorContainer);

		#endregion
		#endregion
	
		#region AttestationEmployeurImport
		#region Methodes de requête sur AttestationEmployeurImport
		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié AttestationEmployeurImport
		/// </summary>
		UbiList<IAttestationEmployeurImport> GetAllAttestationEmployeurImports();

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié AttestationEmployeurImport
		/// </summary>
		UbiList<IAttestationEmployeurImport> GetAllAttestationEmployeurImports(SbfQueryContext queryContext);

		/// <summary>
		/// retourne la donnée AttestationEmployeurImport correspondant à l'identifiant
		/// </summary>
		IAttestationEmployeurImport GetAttestationEmployeurImport(Guid instanceId);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié AttestationEmployeurImport
		/// </summary>
		UbiList<IAttestationEmployeurImport> GetAttestationEmployeurImports(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié AttestationEmployeurImport
		/// </summary>
		UbiList<IAttestationEmployeurImport> GetAttestationEmployeurImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region méthodes destructeurs sur AttestationEmployeurImport

		/// <summary>
		/// Supprimer la donnée AttestationEmployeurImport demandée
		/// </summary>
		bool DeleteAttestationEmployeurImport(IAttestationEmployeurImport attestationEmployeurImport, UbiErrorContainer errorContainer);

		#endregion
		#endregion
	
		#region LieuTravailImport
		#region Methodes de requête sur LieuTravailImport
		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié LieuTravailImport
		/// </summary>
		UbiList<ILieuTravailImport> GetAllLieuTravailImports();

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié LieuTravailImport
		/// </summary>
		UbiList<ILieuTravailImport> GetAllLieuTravailImports(SbfQueryContext queryContext);

		/// <summary>
		/// retourne la donnée LieuTravailImport correspondant à l'identifiant
		/// </summary>
		ILieuTravailImport GetLieuTravailImport(Guid instanceId);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié LieuTravailImport
		/// </summary>
		UbiList<ILieuTravailImport> GetLieuTravailImports(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié LieuTravailImport
		/// </summary>
		UbiList<ILieuTravailImport> GetLieuTravailImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region méthodes destructeurs sur LieuTravailImport

		/// <summary>
		/// Supprimer la donnée LieuTravailImport demandée
		/// </summary>
		bool DeleteLieuTravailImport(ILieuTravailImport lieuTravailImport, UbiErrorContainer errorContainer);

		#endregion
		#endregion
	
		#region LieuTravailAdresseImport
		#region Methodes de requête sur LieuTravailAdresseImport
		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié LieuTravailAdresseImport
		/// </summary>
		UbiList<ILieuTravailAdresseImport> GetAllLieuTravailAdresseImports();

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié LieuTravailAdresseImport
		/// </summary>
		UbiList<ILieuTravailAdresseImport> GetAllLieuTravailAdresseImports(SbfQueryContext queryContext);

		/// <summary>
		/// retourne la donnée LieuTravailAdresseImport correspondant à l'identifiant
		/// </summary>
		ILieuTravailAdresseImport GetLieuTravailAdresseImport(Guid instanceId);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié LieuTravailAdresseImport
		/// </summary>
		UbiList<ILieuTravailAdresseImport> GetLieuTravailAdresseImports(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié LieuTravailAdresseImport
		/// </summary>
		UbiList<ILieuTravailAdresseImport> GetLieuTravailAdresseImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region méthodes destructeurs sur LieuTravailAdresseImport

		/// <summary>
		/// Supprimer la donnée LieuTravailAdresseImport demandée
		/// </summary>
		bool DeleteLieuTravailAdresseImport(ILieuTravailAdresseImport lieuTravailAdresseImport, UbiErrorContainer errorContainer);

		#endregion
		#endregion
	
		#region ParametrageCalculImport
		#region Methodes de requête sur ParametrageCalculImport
		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié ParametrageCalculImport
		/// </summary>
		UbiList<IParametrageCalculImport> GetAllParametrageCalculImports();

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié ParametrageCalculImport
		/// </summary>
		UbiList<IParametrageCalculImport> GetAllParametrageCalculImports(SbfQueryContext queryContext);

		/// <summary>
		/// retourne la donnée ParametrageCalculImport correspondant à l'identifiant
		/// </summary>
		IParametrageCalculImport GetParametrageCalculImport(Guid instanceId);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié ParametrageCalculImport
		/// </summary>
		UbiList<IParametrageCalculImport> GetParametrageCalculImports(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié ParametrageCalculImport
		/// </summary>
		UbiList<IParametrageCalculImport> GetParametrageCalculImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region méthodes destructeurs sur ParametrageCalculImport

		/// <summary>
		/// Supprimer la donnée ParametrageCalculImport demandée
		/// </summary>
		bool DeleteParametrageCalculImport(IParametrageCalculImport parametrageCalculImport, UbiErrorContainer errorContainer);

		#endregion
		#endregion
	
		#region ParametrageCalculRubriqueImport
		#region Methodes de requête sur ParametrageCalculRubriqueImport
		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié ParametrageCalculRubriqueImport
		/// </summary>
		UbiList<IParametrageCalculRubriqueImport> GetAllParametrageCalculRubriqueImports();

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié ParametrageCalculRubriqueImport
		/// </summary>
		UbiList<IParametrageCalculRubriqueImport> GetAllParametrageCalculRubriqueImports(SbfQueryContext queryContext);

		/// <summary>
		/// retourne la donnée ParametrageCalculRubriqueImport correspondant à l'identifiant
		/// </summary>
		IParametrageCalculRubriqueImport GetParametrageCalculRubriqueImport(Guid instanceId);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié ParametrageCalculRubriqueImport
		/// </summary>
		UbiList<IParametrageCalculRubriqueImport> GetParametrageCalculRubriqueImports(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié ParametrageCalculRubriqueImport
		/// </summary>
		UbiList<IParametrageCalculRubriqueImport> GetParametrageCalculRubriqueImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region méthodes destructeurs sur ParametrageCalculRubriqueImport

		/// <summary>
		/// Supprimer la donnée ParametrageCalculRubriqueImport demandée
		/// </summary>
		bool DeleteParametrageCalculRubriqueImport(IParametrageCalculRubriqueImport parametrageCalculRubriqueImport, UbiErrorContainer errorContainer);

		#endregion
		#endregion
	
		#region EmetteurDADSU
		#region Methodes de requête sur EmetteurDADSU
		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié EmetteurDADSU
		/// </summary>
		UbiList<IEmetteurDADSU> GetAllEmetteurDADSUs();

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié EmetteurDADSU
		/// </summary>
		UbiList<IEmetteurDADSU> GetAllEmetteurDADSUs(SbfQueryContext queryContext);

		/// <summary>
		/// retourne la donnée EmetteurDADSU correspondant à l'identifiant
		/// </summary>
		IEmetteurDADSU GetEmetteurDADSU(Guid instanceId);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié EmetteurDADSU
		/// </summary>
		UbiList<IEmetteurDADSU> GetEmetteurDADSUs(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié EmetteurDADSU
		/// </summary>
		UbiList<IEmetteurDADSU> GetEmetteurDADSUs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion

		#region méthodes destructeurs sur EmetteurDADSU

		/// <summary>
		/// Supprimer la donnée EmetteurDADSU demandée
		/// </summary>
		bool DeleteEmetteurDADSU(IEmetteurDADSU emetteurDADSU, UbiErrorContainer errorContainer);

		#endregion
		#endregion
	
		#region ParametrageCalculVariableImport
		#region Methodes de requête sur ParametrageCalculVariableImport
		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié ParametrageCalculVariableImport
		/// </summary>
		UbiList<IParametrageCalculVariableImport> GetAllParametrageCalculVariableImports();

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié ParametrageCalculVariableImport
		/// </summary>
		UbiList<IParametrageCalculVariableImport> GetAllParametrageCalculVariableImports(SbfQueryContext queryContext);


		/// <summary>
		/// retourne la donnée ParametrageCalculVariableImport correspondant à l'identifiant
		/// </summary>
		IParametrageCalculVariableImport GetParametrageCalculVariableImport(Guid instanceId);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié ParametrageCalculVariableImport
		/// </summary>
		UbiList<IParametrageCalculVariableImport> GetParametrageCalculVariableImports(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié ParametrageCalculVariableImport
		/// </summary>
		UbiList<IParametrageCalculVariableImport> GetParametrageCalculVariableImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion
		#endregion
	
		#region BulletinVariableImport
		#region Methodes de requête sur BulletinVariableImport
		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié BulletinVariableImport
		/// </summary>
		UbiList<IBulletinVariableImport> GetAllBulletinVariableImports();

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié BulletinVariableImport
		/// </summary>
		UbiList<IBulletinVariableImport> GetAllBulletinVariableImports(SbfQueryContext queryContext);


		/// <summary>
		/// retourne la donnée BulletinVariableImport correspondant à l'identifiant
		/// </summary>
		IBulletinVariableImport GetBulletinVariableImport(Guid instanceId);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié BulletinVariableImport
		/// </summary>
		UbiList<IBulletinVariableImport> GetBulletinVariableImports(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié BulletinVariableImport
		/// </summary>
		UbiList<IBulletinVariableImport> GetBulletinVariableImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion
		#endregion
	
		#region RubriqueImport
		#region Methodes de requête sur RubriqueImport
		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié RubriqueImport
		/// </summary>
		UbiList<IRubriqueImport> GetAllRubriqueImports();

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié RubriqueImport
		/// </summary>
		UbiList<IRubriqueImport> GetAllRubriqueImports(SbfQueryContext queryContext);

		/// <summary>
		/// retourne la donnée RubriqueImport correspondant à l'identifiant
		/// </summary>
		IRubriqueImport GetRubriqueImport(Guid instanceId);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié RubriqueImport
		/// </summary>
		UbiList<IRubriqueImport> GetRubriqueImports(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié RubriqueImport
		/// </summary>
		UbiList<IRubriqueImport> GetRubriqueImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion
		#endregion
	
		#region VariableImport
		#region Methodes de requête sur VariableImport
		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié VariableImport
		/// </summary>
		UbiList<IVariableImport> GetAllVariableImports();

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié VariableImport
		/// </summary>
		UbiList<IVariableImport> GetAllVariableImports(SbfQueryContext queryContext);

		/// <summary>
		/// retourne la donnée VariableImport correspondant à l'identifiant
		/// </summary>
		IVariableImport GetVariableImport(Guid instanceId);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié VariableImport
		/// </summary>
		UbiList<IVariableImport> GetVariableImports(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié VariableImport
		/// </summary>
		UbiList<IVariableImport> GetVariableImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion
		#endregion
	
		#region DADSUImport
		#region Methodes de requête sur DADSUImport
		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié DADSUImport
		/// </summary>
		UbiList<IDADSUImport> GetAllDADSUImports();

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié DADSUImport
		/// </summary>
		UbiList<IDADSUImport> GetAllDADSUImports(SbfQueryContext queryContext);

		/// <summary>
		/// retourne la donnée DADSUImport correspondant à l'identifiant
		/// </summary>
		IDADSUImport GetDADSUImport(Guid instanceId);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié DADSUImport
		/// </summary>
		UbiList<IDADSUImport> GetDADSUImports(string suchThat, string distinctOn, string sortedBy);

		/// <summary>
		/// retourne la liste des classes dans lesquelles sera instancié DADSUImport
		/// </summary>
		UbiList<IDADSUImport> GetDADSUImports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

		#endregion
		#endregion
	}
}
