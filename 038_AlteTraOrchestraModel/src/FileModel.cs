/*
 * Declares the data contract for a client, product and billing module as enums and interfaces
 * only, with no method bodies. Each enum is tagged with the SQL type it is stored as and an
 * explicit position for every member. The four entity interfaces are linked both by Guid ids and
 * by navigation properties: a client holds products, a product holds billing rows, and a billing
 * row holds per-month detail rows and other rows linked to it. Several partial declarations of
 * IIsisCielManager add up to create, query, lookup and delete methods for those entities.
 * IPaieOrchestraMainManager is the root that exposes every sub-manager, and the permission flags
 * and GDPR levels are declared beside it.
 */
using System;

namespace AlteTra.Orchestra.Model.Exploitation
{

	/// <summary>
	/// The type named in EnumSqlType matches the enum's underlying type, short here. Every enum in
	/// this file keeps the two matched.
	/// </summary>
	[Sage.Shared.Core.EnumSqlType(typeof(short), ResourceManagerHolder = typeof(AlteTra.Orchestra.Model.Exploitation.ExploitationBaseStrings))]
	[Sage.Shared.Core.EnumOrderedMembers(true)]
	public enum TypeDestinataireMsg : short
	{
		/// <summary>
		/// Each EnumMemberPosition equals the member's implicit value (0, 1, 2). Inserting a member
		/// in the middle would shift the implicit value of every later member, so any value already
		/// saved by number would read back as a different member.
		/// </summary>
		[Sage.Shared.Core.EnumMemberPosition(0)]
		DestSage,
		[Sage.Shared.Core.EnumMemberPosition(1)]
		DestClientSage,
		[Sage.Shared.Core.EnumMemberPosition(2)]
		DestClientPaie
	}

	/// <summary>
	/// Normal takes value and position 0, so default(TypeMessageEnum) is Normal.
	/// </summary>
	[Sage.Shared.Core.EnumSqlType(typeof(short), ResourceManagerHolder = typeof(AlteTra.Orchestra.Model.Exploitation.ExploitationBaseStrings))]
	[Sage.Shared.Core.EnumOrderedMembers(true)]
	public enum TypeMessageEnum : short
	{
		[Sage.Shared.Core.EnumMemberPosition(0)]
		Normal,
		[Sage.Shared.Core.EnumMemberPosition(1)]
		RappelIsis
	}

	/// <summary>
	/// The enum only names three states. Any order between NonLu, Lu and Traite is left to the code
	/// that assigns them.
	/// </summary>
	[Sage.Shared.Core.EnumSqlType(typeof(short), ResourceManagerHolder = typeof(AlteTra.Orchestra.Model.Exploitation.ExploitationBaseStrings))]
	[Sage.Shared.Core.EnumOrderedMembers(true)]
	public enum TypeStatutEnum : short
	{
		[Sage.Shared.Core.EnumMemberPosition(0)]
		NonLu,
		[Sage.Shared.Core.EnumMemberPosition(1)]
		Lu,
		[Sage.Shared.Core.EnumMemberPosition(2)]
		Traite
	}

}

namespace AlteTra.Orchestra.Model.IsisCiel
{

	/// <summary>
	/// Backed by int rather than short. It is the type of IIsisFacturation.Action.
	/// </summary>
	[Sage.Shared.Core.EnumSqlType(typeof(int), ResourceManagerHolder = typeof(AlteTra.Orchestra.Model.IsisCiel.IsisCielBaseStrings))]
	[Sage.Shared.Core.EnumOrderedMembers(true)]
	public enum ActionEnum : int
	{
		[Sage.Shared.Core.EnumMemberPosition(0)]
		Facturation,
		[Sage.Shared.Core.EnumMemberPosition(1)]
		EpRegul,
		[Sage.Shared.Core.EnumMemberPosition(2)]
		SalarieSup,
		[Sage.Shared.Core.EnumMemberPosition(3)]
		Abonnement,
		[Sage.Shared.Core.EnumMemberPosition(4)]
		EpMaj
	}

	public partial interface IIsisCielManager : Valdera.Kernel.Meta.UbiManager
	{
		/// <summary>
		/// Points back to the root manager, which exposes this manager again through
		/// IsisCielManager. Either object can reach the other.
		/// </summary>
		AlteTra.Orchestra.Model.Main.IPaieOrchestraMainManager MainManager {get;}
		/// <summary>
		/// The first four arguments have the same types as the IDClient, IDProduit, Annee and Mois
		/// properties of IIsisFacturation. The result is a list, so one call can return several
		/// billing rows for one client, product and month.
		/// </summary>
		Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.IsisCiel.IIsisFacturation> GetFacturationForIsis(System.Int64 idClient, System.Int64 idProduit, System.Int32 annee, System.Int32 mois, System.Boolean appelQuotidien);
		/// <summary>
		/// This method and the next one share the same signature, an Int64 array of IDProduit
		/// values returning a list of billing rows, and differ only by name.
		/// </summary>
		Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.IsisCiel.IIsisFacturation> GetFacturationLiquidativeForOctave(System.Int64[] idProduits);
		Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.IsisCiel.IIsisFacturation> GetFacturationReabonnementForOctave(System.Int64[] idProduits);
	}

	/// <summary>
	/// One of the six arguments of GetIsisFacturationBySK, so two rows that differ only in this
	/// case are still told apart by that lookup.
	/// </summary>
	[Sage.Shared.Core.EnumSqlType(typeof(short), ResourceManagerHolder = typeof(AlteTra.Orchestra.Model.IsisCiel.IsisCielBaseStrings))]
	[Sage.Shared.Core.EnumOrderedMembers(true)]
	public enum CasFacturationEnum : short
	{
		[Sage.Shared.Core.EnumMemberPosition(0)]
		DepassementBoite,
		[Sage.Shared.Core.EnumMemberPosition(1)]
		AbonnementMensuel,
		[Sage.Shared.Core.EnumMemberPosition(2)]
		AugmentationSalaries,
		[Sage.Shared.Core.EnumMemberPosition(3)]
		MiseAJourAbonnementAnnuel
	}

	/// <summary>
	/// Aucun sits at position 4, not 0. So default(FamilleEnum), and any unset FamilleClient, reads
	/// as GrandCompte rather than Aucun.
	/// </summary>
	[Sage.Shared.Core.EnumSqlType(typeof(int), ResourceManagerHolder = typeof(AlteTra.Orchestra.Model.IsisCiel.IsisCielBaseStrings))]
	[Sage.Shared.Core.EnumOrderedMembers(true)]
	public enum FamilleEnum : int
	{
		[Sage.Shared.Core.EnumMemberPosition(0)]
		GrandCompte,
		[Sage.Shared.Core.EnumMemberPosition(1)]
		Client,
		[Sage.Shared.Core.EnumMemberPosition(2)]
		Expert,
		[Sage.Shared.Core.EnumMemberPosition(3)]
		Revendeur,
		[Sage.Shared.Core.EnumMemberPosition(4)]
		Aucun
	}

	public partial interface IIsisClientCiel : AlteTra.Orchestra.Model.Main.IPaieOrchestraTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder
	{
		/// <summary>
		/// CodeClient and IDClient form one pair of identifiers. CodeClientISIS and IDClientISIS,
		/// declared further down, form a second, independent pair on the same client.
		/// </summary>
		System.String CodeClient
		{
			get;
			set;
		}
		System.String RaisonSociale
		{
			get;
			set;
		}
		System.String RaisonSocialeComplementaire
		{
			get;
			set;
		}
		AlteTra.Orchestra.Model.IsisCiel.FamilleEnum FamilleClient
		{
			get;
			set;
		}
		System.String Adresse1
		{
			get;
			set;
		}
		System.String Adresse2
		{
			get;
			set;
		}
		System.String Adresse3
		{
			get;
			set;
		}
		System.String CodePostal
		{
			get;
			set;
		}
		System.String Ville
		{
			get;
			set;
		}
		System.String Pays
		{
			get;
			set;
		}
		System.String Nom
		{
			get;
			set;
		}
		System.String Prenom
		{
			get;
			set;
		}
		System.String Email
		{
			get;
			set;
		}
		System.String Telephone
		{
			get;
			set;
		}
		/// <summary>
		/// The Int64 key for GetIsisClientCielBySK, which returns a single client. IIsisProduit and
		/// IIsisFacturation carry their own IDClient copies as plain numbers, not as navigations.
		/// </summary>
		System.Int64 IDClient
		{
			get;
			set;
		}
		/// <summary>
		/// A nullable Guid, so a client may have no linked record. The matching lookup returns a
		/// list, so several clients can share the same value.
		/// </summary>
		System.Nullable<System.Guid> IdClientSage
		{
			get;
			set;
		}
		System.Boolean ClientTest
		{
			get;
			set;
		}
		/// <summary>
		/// A plain flag that is declared with no link to the manager's DeleteIsisClientCiel.
		/// Setting it changes a field; it is not the same action as calling that method.
		/// </summary>
		System.Boolean SupprimeIsis
		{
			get;
			set;
		}
		/// <summary>
		/// Getter-only, like Produits, so callers can read this list but cannot replace it through
		/// the interface. It is declared as a separate list from Produits.
		/// </summary>
		Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.IsisCiel.IIsisProduit> ProduitsActifsClient
		{
			get;
		}
		/// <summary>
		/// IIsisProduit declares its own TypeClient of the same enum. Both are independent settable
		/// properties.
		/// </summary>
		AlteTra.Orchestra.Model.IsisCiel.TypeClientEnum TypeClient
		{
			get;
			set;
		}
		System.String Siret
		{
			get;
			set;
		}
		/// <summary>
		/// Kept apart from IDClient. Code that matches clients must use the same one of the two ids
		/// on both sides.
		/// </summary>
		System.Int64 IDClientISIS
		{
			get;
			set;
		}
		System.String CodeClientISIS
		{
			get;
			set;
		}
		/// <summary>
		/// Browsable(false) hides this list from property grids and designers. Each product in it
		/// points back to its client through IdIsisClientCiel and ClientCiel.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.IsisCiel.IIsisProduit> Produits
		{
			get;
		}

		/// <summary>
		/// Picks one member of Produits by the Guid each entity exposes as an instance-id holder.
		/// </summary>
		AlteTra.Orchestra.Model.IsisCiel.IIsisProduit GetFromProduits(System.Guid instanceId);
		[System.ComponentModel.Browsable(false)]
		AlteTra.Orchestra.Model.Administration.IClientSage ClientSage
		{
			get;
			set;
		}
	}

	public partial interface IIsisDepassementBulletinsDetail : AlteTra.Orchestra.Model.Main.IPaieOrchestraTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder
	{
		/// <summary>
		/// A child row of one IIsisFacturation, reached through IdIsisFacturation. The parent's
		/// GetFromIsisDepassementBulletinsDetails looks rows up by year and month and returns a
		/// single detail, so two rows for the same year and month could not both be returned by it.
		/// </summary>
		System.Guid IdIsisFacturation
		{
			get;
			set;
		}
		System.Int32 Mois
		{
			get;
			set;
		}
		System.Int32 Annee
		{
			get;
			set;
		}
		System.Int32 Quantite
		{
			get;
			set;
		}
		[System.ComponentModel.Browsable(false)]
		AlteTra.Orchestra.Model.IsisCiel.IIsisFacturation IsisFacturation
		{
			get;
			set;
		}
	}

	public partial interface IIsisFacturation : AlteTra.Orchestra.Model.Main.IPaieOrchestraTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder
	{
		/// <summary>
		/// A billing row. GetIsisFacturationBySK takes IDClient, IDProduit, Annee, Mois,
		/// CasFacturation and NoOrdre together to find exactly one row.
		/// </summary>
		System.String CodeClient
		{
			get;
			set;
		}
		System.Int64 IDClient
		{
			get;
			set;
		}
		System.String CodeProduit
		{
			get;
			set;
		}
		System.Int64 IDProduit
		{
			get;
			set;
		}
		System.Int32 Quantite
		{
			get;
			set;
		}
		/// <summary>
		/// Mois and Annee are separate from MoisDeFacturation and AnneeDeFacturation further down.
		/// The interface lets the two periods differ.
		/// </summary>
		System.Int32 Mois
		{
			get;
			set;
		}
		System.Int32 Annee
		{
			get;
			set;
		}
		/// <summary>
		/// IIsisProduit declares its own DateFinContrat. The value on the billing row is a separate
		/// settable copy.
		/// </summary>
		Valdera.Kernel.DateTime.UbiDate DateFinContrat
		{
			get;
			set;
		}
		Valdera.Kernel.DateTime.UbiDate DateDemande
		{
			get;
			set;
		}
		/// <summary>
		/// Independent of NePasFacturer. The two Booleans can be set in any combination.
		/// </summary>
		System.Boolean FacturationFaite
		{
			get;
			set;
		}
		/// <summary>
		/// A row reaches its product two ways: this Guid matches the IsisProduit navigation, while
		/// the Int64 IDProduit matches GetIsisProduitBySK.
		/// </summary>
		System.Guid IdIsisProduit
		{
			get;
			set;
		}
		AlteTra.Orchestra.Model.IsisCiel.ActionEnum Action
		{
			get;
			set;
		}
		System.String Commentaire
		{
			get;
			set;
		}
		/// <summary>
		/// The last part of the six-value lookup, which separates rows that share the other five.
		/// For example, two rows with the same client, product, year, month and case are kept apart
		/// by NoOrdre 1 and NoOrdre 2.
		/// </summary>
		System.Int32 NoOrdre
		{
			get;
			set;
		}
		/// <summary>
		/// QuantiteM1 to QuantiteM11 are eleven separate Int32 properties beside Quantite, not an
		/// array. Code that walks them must name each one.
		/// </summary>
		System.Int32 QuantiteM1
		{
			get;
			set;
		}
		System.Int32 QuantiteM2
		{
			get;
			set;
		}
		System.Int32 QuantiteM3
		{
			get;
			set;
		}
		System.Int32 QuantiteM4
		{
			get;
			set;
		}
		System.Int32 QuantiteM5
		{
			get;
			set;
		}
		System.Int32 QuantiteM6
		{
			get;
			set;
		}
		System.Int32 QuantiteM7
		{
			get;
			set;
		}
		System.Int32 QuantiteM8
		{
			get;
			set;
		}
		System.Int32 QuantiteM9
		{
			get;
			set;
		}
		System.Int32 QuantiteM10
		{
			get;
			set;
		}
		System.Int32 QuantiteM11
		{
			get;
			set;
		}
		/// <summary>
		/// A second month and year pair, kept apart from Mois and Annee.
		/// </summary>
		System.Int32 MoisDeFacturation
		{
			get;
			set;
		}
		System.Int32 AnneeDeFacturation
		{
			get;
			set;
		}
		System.Boolean NePasFacturer
		{
			get;
			set;
		}
		/// <summary>
		/// Typed by CasFacturationEnum, which is short-backed. Its default is DepassementBoite at
		/// position 0.
		/// </summary>
		AlteTra.Orchestra.Model.IsisCiel.CasFacturationEnum CasFacturation
		{
			get;
			set;
		}
		/// <summary>
		/// A nullable self-link: null means the row has no principal row. IsisFacturationPrincipale
		/// navigates to that row, and IsisFacturationsLiees lists the rows in the other direction.
		/// </summary>
		System.Nullable<System.Guid> IdFacturationPrincipale
		{
			get;
			set;
		}
		[System.ComponentModel.Browsable(false)]
		Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.IsisCiel.IIsisDepassementBulletinsDetail> IsisDepassementBulletinsDetails
		{
			get;
		}

		/// <summary>
		/// Unlike the other GetFrom methods, this one looks a child up by year and month instead of
		/// by Guid.
		/// </summary>
		AlteTra.Orchestra.Model.IsisCiel.IIsisDepassementBulletinsDetail GetFromIsisDepassementBulletinsDetails(System.Int32 annee, System.Int32 mois);
		[System.ComponentModel.Browsable(false)]
		Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.IsisCiel.IIsisFacturation> IsisFacturationsLiees
		{
			get;
		}

		/// <summary>
		/// Finds one linked row by instance Guid, within IsisFacturationsLiees.
		/// </summary>
		AlteTra.Orchestra.Model.IsisCiel.IIsisFacturation GetFromIsisFacturationsLiees(System.Guid instanceId);
		[System.ComponentModel.Browsable(false)]
		AlteTra.Orchestra.Model.IsisCiel.IIsisProduit IsisProduit
		{
			get;
			set;
		}
		[System.ComponentModel.Browsable(false)]
		AlteTra.Orchestra.Model.IsisCiel.IIsisFacturation IsisFacturationPrincipale
		{
			get;
			set;
		}
	}

	public partial interface IIsisProduit : AlteTra.Orchestra.Model.Main.IPaieOrchestraTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder
	{
		/// <summary>
		/// A product carries several separate Int64 ids: IDContrat, IDProduit, IDClient and
		/// IDProduitISIS. GetIsisProduitBySK looks products up by IDProduit only.
		/// </summary>
		System.Int64 IDContrat
		{
			get;
			set;
		}
		System.String CodeProduit
		{
			get;
			set;
		}
		Valdera.Kernel.DateTime.UbiDate DateReferencement
		{
			get;
			set;
		}
		Valdera.Kernel.DateTime.UbiDate DateDebutContrat
		{
			get;
			set;
		}
		Valdera.Kernel.DateTime.UbiDate DateFinContrat
		{
			get;
			set;
		}
		AlteTra.Orchestra.Model.IsisCiel.TypeContratEnum TypeContrat
		{
			get;
			set;
		}
		System.Int32 Quantite
		{
			get;
			set;
		}
		System.Boolean Abandon
		{
			get;
			set;
		}
		Valdera.Kernel.DateTime.UbiDate DateAbandon
		{
			get;
			set;
		}
		System.Boolean SuppressionContrat
		{
			get;
			set;
		}
		/// <summary>
		/// Typed by StatutClientEsolutionEnum, so an unset status reads as Normal, the member at
		/// position 0.
		/// </summary>
		AlteTra.Orchestra.Model.IsisCiel.StatutClientEsolutionEnum Statut
		{
			get;
			set;
		}
		System.Int32 NombreSalariePresent
		{
			get;
			set;
		}
		System.Int32 NombreBulletins
		{
			get;
			set;
		}
		System.Int64 IDProduit
		{
			get;
			set;
		}
		/// <summary>
		/// A required Guid, unlike the nullable IdClientPaie below. The ClientCiel navigation
		/// further down is its object form.
		/// </summary>
		System.Guid IdIsisClientCiel
		{
			get;
			set;
		}
		System.Nullable<System.Guid> IdClientPaie
		{
			get;
			set;
		}
		System.Int64 IDClient
		{
			get;
			set;
		}
		/// <summary>
		/// Default is Annuel, at position 0. Sans is the last member, so it is not what an unset
		/// value holds.
		/// </summary>
		AlteTra.Orchestra.Model.IsisCiel.TypeAbonnementEnum TypeAbonnement
		{
			get;
			set;
		}
		System.Boolean DepassementBoiteConfirme
		{
			get;
			set;
		}
		System.Boolean ForceAutorisation
		{
			get;
			set;
		}
		/// <summary>
		/// A Boolean despite its name, not a count. It pairs with NombreDeBulletinsEnvoye further
		/// down.
		/// </summary>
		System.Boolean NombreDeSalariesEnvoye
		{
			get;
			set;
		}
		System.Boolean SupprimeIsis
		{
			get;
			set;
		}
		/// <summary>
		/// Typed by TypeMigrationEnum. IdMigrationControleur, MigrationControleur and
		/// MailMigrationEnvoye hold the rest of this product's migration data.
		/// </summary>
		AlteTra.Orchestra.Model.IsisCiel.TypeMigrationEnum MigrationCiel
		{
			get;
			set;
		}
		/// <summary>
		/// Getter-only text, so callers cannot assign it through the interface.
		/// </summary>
		System.String DateCreationAsString
		{
			get;
		}
		System.Nullable<System.Guid> IdMigrationControleur
		{
			get;
			set;
		}
		System.Boolean MailMigrationEnvoye
		{
			get;
			set;
		}
		/// <summary>
		/// BoiteParBulletins and BoiteAnnuelle are getter-only Booleans. Callers cannot assign
		/// them; only the implementing class supplies their values.
		/// </summary>
		System.Boolean BoiteParBulletins
		{
			get;
		}
		System.Boolean BoiteAnnuelle
		{
			get;
		}
		System.Boolean SpecifiqueBellalin
		{
			get;
			set;
		}
		System.Boolean NombreDeBulletinsEnvoye
		{
			get;
			set;
		}
		System.Boolean DesactiveParClient
		{
			get;
			set;
		}
		System.Boolean ForceEDI
		{
			get;
			set;
		}
		AlteTra.Orchestra.Model.IsisCiel.TypeClientEnum TypeClient
		{
			get;
			set;
		}
		System.Int64 IDProduitISIS
		{
			get;
			set;
		}
		System.String CodeProduitISIS
		{
			get;
			set;
		}
		/// <summary>
		/// The reverse side of IIsisFacturation.IsisProduit. GetFromIsisFacturations picks one item
		/// from it by Guid.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.IsisCiel.IIsisFacturation> IsisFacturations
		{
			get;
		}

		AlteTra.Orchestra.Model.IsisCiel.IIsisFacturation GetFromIsisFacturations(System.Guid instanceId);
		[System.ComponentModel.Browsable(false)]
		AlteTra.Orchestra.Model.Administration.IClientPaie ClientPaie
		{
			get;
			set;
		}
		[System.ComponentModel.Browsable(false)]
		AlteTra.Orchestra.Model.Administration.IUtilisateur MigrationControleur
		{
			get;
			set;
		}
		[System.ComponentModel.Browsable(false)]
		AlteTra.Orchestra.Model.IsisCiel.IIsisClientCiel ClientCiel
		{
			get;
			set;
		}
	}

	public partial interface IIsisCielManager : Valdera.Kernel.Meta.UbiManager
	{
		/// <summary>
		/// One of four sets of methods with the same shape, one per entity: create, get all (with
		/// or without a query context), get by Guid, filtered query, and delete.
		/// </summary>
		AlteTra.Orchestra.Model.IsisCiel.IIsisProduit CreateIsisProduit();
		Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.IsisCiel.IIsisProduit> GetAllIsisProduits();
		/// <summary>
		/// Takes an SbfQueryContext in addition; otherwise it is the same call as the overload
		/// above.
		/// </summary>
		Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.IsisCiel.IIsisProduit> GetAllIsisProduits(Valdera.Kernel.Meta.SbfQueryContext queryContext);
		AlteTra.Orchestra.Model.IsisCiel.IIsisProduit GetIsisProduit(System.Guid instanceId);
		/// <summary>
		/// suchThat, distinctOn and sortedBy are plain strings, so the compiler checks nothing in
		/// them. Any mistake in them can only show up at run time.
		/// </summary>
		Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.IsisCiel.IIsisProduit> GetIsisProduits(System.String suchThat, System.String distinctOn, System.String sortedBy);
		Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.IsisCiel.IIsisProduit> GetIsisProduits(Valdera.Kernel.Meta.SbfQueryContext queryContext, System.String suchThat, System.String distinctOn, System.String sortedBy);
		/// <summary>
		/// Returns a Boolean and takes an error container supplied by the caller, so callers should
		/// read both results.
		/// </summary>
		System.Boolean DeleteIsisProduit(AlteTra.Orchestra.Model.IsisCiel.IIsisProduit isisProduit, Valdera.Kernel.Core.UbiErrorContainer errorContainer);
	}

	public partial interface IIsisClientCiel : AlteTra.Orchestra.Model.Main.IPaieOrchestraTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder
	{
	}

	public partial interface IIsisFacturation : AlteTra.Orchestra.Model.Main.IPaieOrchestraTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder
	{
	}

	public partial interface IIsisProduit : AlteTra.Orchestra.Model.Main.IPaieOrchestraTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder
	{
	}

	/// <summary>
	/// Twenty-two members with positions 0 to 21, int-backed. The NePasFacturer member here is
	/// independent of the NePasFacturer Boolean on IIsisFacturation.
	/// </summary>
	[Sage.Shared.Core.EnumSqlType(typeof(int), ResourceManagerHolder = typeof(AlteTra.Orchestra.Model.IsisCiel.IsisCielBaseStrings))]
	[Sage.Shared.Core.EnumOrderedMembers(true)]
	public enum StatutClientEsolutionEnum : int
	{
		[Sage.Shared.Core.EnumMemberPosition(0)]
		Normal,
		[Sage.Shared.Core.EnumMemberPosition(1)]
		Gratuit,
		[Sage.Shared.Core.EnumMemberPosition(2)]
		Rentador,
		[Sage.Shared.Core.EnumMemberPosition(3)]
		Prel_RIB,
		[Sage.Shared.Core.EnumMemberPosition(4)]
		Impaye,
		[Sage.Shared.Core.EnumMemberPosition(5)]
		Bloque,
		[Sage.Shared.Core.EnumMemberPosition(6)]
		Resilie,
		[Sage.Shared.Core.EnumMemberPosition(7)]
		NePasFacturer,
		[Sage.Shared.Core.EnumMemberPosition(8)]
		Hotline,
		[Sage.Shared.Core.EnumMemberPosition(9)]
		RelanceRIB,
		[Sage.Shared.Core.EnumMemberPosition(10)]
		RIBTarifSpecial,
		[Sage.Shared.Core.EnumMemberPosition(11)]
		Decouverte,
		[Sage.Shared.Core.EnumMemberPosition(12)]
		ResilieDecouverte,
		[Sage.Shared.Core.EnumMemberPosition(13)]
		RIBDecouverte,
		[Sage.Shared.Core.EnumMemberPosition(14)]
		Bellalin,
		[Sage.Shared.Core.EnumMemberPosition(15)]
		BELLALIN2007,
		[Sage.Shared.Core.EnumMemberPosition(16)]
		Agea,
		[Sage.Shared.Core.EnumMemberPosition(17)]
		Epbcd,
		[Sage.Shared.Core.EnumMemberPosition(18)]
		ResilieEpbcd,
		[Sage.Shared.Core.EnumMemberPosition(19)]
		RelanceRIBTarifSpecial,
		[Sage.Shared.Core.EnumMemberPosition(20)]
		OffreDecouverte,
		[Sage.Shared.Core.EnumMemberPosition(21)]
		ChangementFormule
	}

	[Sage.Shared.Core.EnumSqlType(typeof(int), ResourceManagerHolder = typeof(AlteTra.Orchestra.Model.IsisCiel.IsisCielBaseStrings))]
	[Sage.Shared.Core.EnumOrderedMembers(true)]
	public enum TypeAbonnementEnum : int
	{
		[Sage.Shared.Core.EnumMemberPosition(0)]
		Annuel,
		[Sage.Shared.Core.EnumMemberPosition(1)]
		Mensuel,
		[Sage.Shared.Core.EnumMemberPosition(2)]
		Boite,
		[Sage.Shared.Core.EnumMemberPosition(3)]
		Essai,
		[Sage.Shared.Core.EnumMemberPosition(4)]
		Migration,
		[Sage.Shared.Core.EnumMemberPosition(5)]
		ControleCommuniquee,
		[Sage.Shared.Core.EnumMemberPosition(6)]
		Sans
	}

	/// <summary>
	/// Short-backed with two members. The same enum types TypeClient on both IIsisClientCiel and
	/// IIsisProduit.
	/// </summary>
	[Sage.Shared.Core.EnumSqlType(typeof(short), ResourceManagerHolder = typeof(AlteTra.Orchestra.Model.IsisCiel.IsisCielBaseStrings))]
	[Sage.Shared.Core.EnumOrderedMembers(true)]
	public enum TypeClientEnum : short
	{
		[Sage.Shared.Core.EnumMemberPosition(0)]
		ClientProprietaire,
		[Sage.Shared.Core.EnumMemberPosition(1)]
		ClientEbat
	}

	/// <summary>
	/// Int-backed with eight members at positions 0 to 7. Garantie is the default value.
	/// </summary>
	[Sage.Shared.Core.EnumSqlType(typeof(int), ResourceManagerHolder = typeof(AlteTra.Orchestra.Model.IsisCiel.IsisCielBaseStrings))]
	[Sage.Shared.Core.EnumOrderedMembers(true)]
	public enum TypeContratEnum : int
	{
		[Sage.Shared.Core.EnumMemberPosition(0)]
		Garantie,
		[Sage.Shared.Core.EnumMemberPosition(1)]
		GarantieHorsChaine,
		[Sage.Shared.Core.EnumMemberPosition(2)]
		Assistance,
		[Sage.Shared.Core.EnumMemberPosition(3)]
		Privilege,
		[Sage.Shared.Core.EnumMemberPosition(4)]
		Premier,
		[Sage.Shared.Core.EnumMemberPosition(5)]
		Platine,
		[Sage.Shared.Core.EnumMemberPosition(6)]
		PrivilegeMensuel,
		[Sage.Shared.Core.EnumMemberPosition(7)]
		Edi
	}

	/// <summary>
	/// MigrationNonFaite is at position 0, so a product whose MigrationCiel was never set reads as
	/// not migrated.
	/// </summary>
	[Sage.Shared.Core.EnumSqlType(typeof(int), ResourceManagerHolder = typeof(AlteTra.Orchestra.Model.IsisCiel.IsisCielBaseStrings))]
	[Sage.Shared.Core.EnumOrderedMembers(true)]
	public enum TypeMigrationEnum : int
	{
		[Sage.Shared.Core.EnumMemberPosition(0)]
		MigrationNonFaite,
		[Sage.Shared.Core.EnumMemberPosition(1)]
		MigrationEnCours,
		[Sage.Shared.Core.EnumMemberPosition(2)]
		MigrationFaite,
		[Sage.Shared.Core.EnumMemberPosition(3)]
		MigrationValidee
	}

	public partial interface IIsisDepassementBulletinsDetail : AlteTra.Orchestra.Model.Main.IPaieOrchestraTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder
	{
	}

	public partial interface IIsisCielManager : Valdera.Kernel.Meta.UbiManager
	{
		/// <summary>
		/// The client set of create, query, lookup and delete methods, followed by the sets for
		/// billing rows and detail rows.
		/// </summary>
		AlteTra.Orchestra.Model.IsisCiel.IIsisClientCiel CreateIsisClientCiel();
		Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.IsisCiel.IIsisClientCiel> GetAllIsisClientCiels();
		Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.IsisCiel.IIsisClientCiel> GetAllIsisClientCiels(Valdera.Kernel.Meta.SbfQueryContext queryContext);
		AlteTra.Orchestra.Model.IsisCiel.IIsisClientCiel GetIsisClientCiel(System.Guid instanceId);
		Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.IsisCiel.IIsisClientCiel> GetIsisClientCiels(System.String suchThat, System.String distinctOn, System.String sortedBy);
		Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.IsisCiel.IIsisClientCiel> GetIsisClientCiels(Valdera.Kernel.Meta.SbfQueryContext queryContext, System.String suchThat, System.String distinctOn, System.String sortedBy);
		System.Boolean DeleteIsisClientCiel(AlteTra.Orchestra.Model.IsisCiel.IIsisClientCiel isisClientCiel, Valdera.Kernel.Core.UbiErrorContainer errorContainer);
		AlteTra.Orchestra.Model.IsisCiel.IIsisFacturation CreateIsisFacturation();
		Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.IsisCiel.IIsisFacturation> GetAllIsisFacturations();
		Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.IsisCiel.IIsisFacturation> GetAllIsisFacturations(Valdera.Kernel.Meta.SbfQueryContext queryContext);
		AlteTra.Orchestra.Model.IsisCiel.IIsisFacturation GetIsisFacturation(System.Guid instanceId);
		Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.IsisCiel.IIsisFacturation> GetIsisFacturations(System.String suchThat, System.String distinctOn, System.String sortedBy);
		Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.IsisCiel.IIsisFacturation> GetIsisFacturations(Valdera.Kernel.Meta.SbfQueryContext queryContext, System.String suchThat, System.String distinctOn, System.String sortedBy);
		System.Boolean DeleteIsisFacturation(AlteTra.Orchestra.Model.IsisCiel.IIsisFacturation isisFacturation, Valdera.Kernel.Core.UbiErrorContainer errorContainer);
		AlteTra.Orchestra.Model.IsisCiel.IIsisDepassementBulletinsDetail CreateIsisDepassementBulletinsDetail();
		Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.IsisCiel.IIsisDepassementBulletinsDetail> GetAllIsisDepassementBulletinsDetails();
		Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.IsisCiel.IIsisDepassementBulletinsDetail> GetAllIsisDepassementBulletinsDetails(Valdera.Kernel.Meta.SbfQueryContext queryContext);
		AlteTra.Orchestra.Model.IsisCiel.IIsisDepassementBulletinsDetail GetIsisDepassementBulletinsDetail(System.Guid instanceId);
		Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.IsisCiel.IIsisDepassementBulletinsDetail> GetIsisDepassementBulletinsDetails(System.String suchThat, System.String distinctOn, System.String sortedBy);
		Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.IsisCiel.IIsisDepassementBulletinsDetail> GetIsisDepassementBulletinsDetails(Valdera.Kernel.Meta.SbfQueryContext queryContext, System.String suchThat, System.String distinctOn, System.String sortedBy);
		System.Boolean DeleteIsisDepassementBulletinsDetail(AlteTra.Orchestra.Model.IsisCiel.IIsisDepassementBulletinsDetail isisDepassementBulletinsDetail, Valdera.Kernel.Core.UbiErrorContainer errorContainer);
	}

	public partial interface IIsisCielManager : Valdera.Kernel.Meta.UbiManager
	{
		/// <summary>
		/// The arguments match six IIsisFacturation properties, and the method returns a single
		/// row. This is the lookup that NoOrdre and CasFacturation take part in.
		/// </summary>
		AlteTra.Orchestra.Model.IsisCiel.IIsisFacturation GetIsisFacturationBySK(System.Int64 iDClient, System.Int64 iDProduit, System.Int32 annee, System.Int32 mois, AlteTra.Orchestra.Model.IsisCiel.CasFacturationEnum casFacturation, System.Int32 noOrdre);
		/// <summary>
		/// Takes the nullable principal id together with an instance Guid, and returns one row.
		/// </summary>
		AlteTra.Orchestra.Model.IsisCiel.IIsisFacturation GetIsisFacturationByIdxFacturationPrincipale(System.Nullable<System.Guid> idFacturationPrincipale, System.Guid instanceId);
	}

	public partial interface IIsisCielManager : Valdera.Kernel.Meta.UbiManager
	{
		/// <summary>
		/// Returns a single product for an Int64 IDProduit.
		/// </summary>
		AlteTra.Orchestra.Model.IsisCiel.IIsisProduit GetIsisProduitBySK(System.Int64 iDProduit);
	}

	public partial interface IIsisCielManager : Valdera.Kernel.Meta.UbiManager
	{
		AlteTra.Orchestra.Model.IsisCiel.IIsisClientCiel GetIsisClientCielBySK(System.Int64 iDClient);
		/// <summary>
		/// Returns a list, so several clients can share one value of this nullable link.
		/// </summary>
		Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.IsisCiel.IIsisClientCiel> GetIsisClientCielByIdxIsisClientByClientSage(System.Nullable<System.Guid> idClientSage);
		Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.IsisCiel.IIsisClientCiel> GetIsisClientCielByIdxIsisClientByClientSage(Valdera.Kernel.Meta.SbfQueryContext queryContext, System.Nullable<System.Guid> idClientSage);
		/// <summary>
		/// Also returns a list, so a Siret is not treated as unique among clients.
		/// </summary>
		Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.IsisCiel.IIsisClientCiel> GetIsisClientCielBySiret(System.String siret);
		Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.IsisCiel.IIsisClientCiel> GetIsisClientCielBySiret(Valdera.Kernel.Meta.SbfQueryContext queryContext, System.String siret);
	}

	public partial interface IMigrationProduitDto
	{
		/// <summary>
		/// A plain data shape that does not inherit the transactable or bindable bases the entities
		/// use, and the manager declares no create or delete for it. Controleur here is a string,
		/// while IIsisProduit.MigrationControleur is an IUtilisateur.
		/// </summary>
		System.Int64 IDProduit
		{
			get;
			set;
		}
		System.String CodeClient
		{
			get;
			set;
		}
		System.String RaisonSociale
		{
			get;
			set;
		}
		Valdera.Kernel.DateTime.UbiDate DateCreation
		{
			get;
			set;
		}
		System.String Controleur
		{
			get;
			set;
		}
		System.String RapportInterne
		{
			get;
			set;
		}
	}

	public partial interface IEtatFacturationDto
	{
		/// <summary>
		/// Another plain data shape with no entity bases. CodeClient, IDProduit and TypeAbonnement
		/// have the same types as the product and client fields of the same name.
		/// </summary>
		System.String CodeClient
		{
			get;
			set;
		}
		System.Int64 IDProduit
		{
			get;
			set;
		}
		AlteTra.Orchestra.Model.IsisCiel.TypeAbonnementEnum TypeAbonnement
		{
			get;
			set;
		}
		Valdera.Kernel.DateTime.UbiDate DateEcheance
		{
			get;
			set;
		}
		Valdera.Kernel.DateTime.UbiDate DatePremierePaie
		{
			get;
			set;
		}
		System.Int32 NbSalariesActifs
		{
			get;
			set;
		}
		System.String RaisonSociale
		{
			get;
			set;
		}
		/// <summary>
		/// The first of eighteen separate Int32 columns running from OctobrePrecedente to
		/// MarsSuivante (3 + 12 + 3). Adding a month means adding a new property.
		/// </summary>
		System.Int32 OctobrePrecedente
		{
			get;
			set;
		}
		System.Int32 NovembrePrecedente
		{
			get;
			set;
		}
		System.Int32 DecembrePrecedente
		{
			get;
			set;
		}
		System.Int32 Janvier
		{
			get;
			set;
		}
		System.Int32 Fevrier
		{
			get;
			set;
		}
		System.Int32 Mars
		{
			get;
			set;
		}
		System.Int32 Avril
		{
			get;
			set;
		}
		System.Int32 Mai
		{
			get;
			set;
		}
		System.Int32 Juin
		{
			get;
			set;
		}
		System.Int32 Juillet
		{
			get;
			set;
		}
		System.Int32 Aout
		{
			get;
			set;
		}
		System.Int32 Septembre
		{
			get;
			set;
		}
		System.Int32 Octobre
		{
			get;
			set;
		}
		System.Int32 Novembre
		{
			get;
			set;
		}
		System.Int32 Decembre
		{
			get;
			set;
		}
		System.Int32 JanvierSuivante
		{
			get;
			set;
		}
		System.Int32 FevrierSuivante
		{
			get;
			set;
		}
		System.Int32 MarsSuivante
		{
			get;
			set;
		}
		/// <summary>
		/// A free-text period, apart from the numeric month columns.
		/// </summary>
		System.String PeriodeEnCours
		{
			get;
			set;
		}
		System.Int32 QuantiteIsis
		{
			get;
			set;
		}
	}

}

namespace AlteTra.Orchestra.Model.Main
{

	public partial interface IPaieMainManagerProvider
	{
		/// <summary>
		/// Resolves a manager from an IBaseSociete object. The root manager adds overloads that
		/// take a code string or a Guid.
		/// </summary>
		AlteTra.Model.Main.IPaieMainManager GetPaieMainManager(AlteTra.Orchestra.Model.Administration.IBaseSociete baseSociete);
	}

	/// <summary>
	/// A [Flags] enum that starts at 2, so bit value 1 is never used. For example, Creation |
	/// Lecture = 2 + 16 = 18.
	/// </summary>
	[System.Flags()]
	public enum FlagDroits : int
	{
		/// <summary>
		/// Because Aucun is 0, x.HasFlag(FlagDroits.Aucun) returns true for every value. Testing x
		/// == Aucun checks for no rights at all.
		/// </summary>
		Aucun = 0,
		Creation = 2,
		Modification = 4,
		Suppression = 8,
		Lecture = 16,
		/// <summary>
		/// Total = 2 + 4 + 8 + 16 = 30, the four rights together. Use (x &amp; Total) == Total to
		/// require all four.
		/// </summary>
		Total = 30
	}

	public partial interface IPaieOrchestraMainManager : Valdera.Kernel.Meta.UbiMainManager, Sage.Common.Tools.Services.ISctServiceContainerProvider, AlteTra.Orchestra.Model.Main.IPaieMainManagerProvider
	{
		/// <summary>
		/// Takes the company object and the new name as separate arguments; the method returns
		/// nothing.
		/// </summary>
		void SetRaisonSocial(AlteTra.Orchestra.Model.Administration.IBaseSociete societe, System.String raisonSociale);
		/// <summary>
		/// Has the same argument and return type as GetPaieMainManager(IBaseSociete) and is
		/// declared as a separate member with its own name.
		/// </summary>
		AlteTra.Model.Main.IPaieMainManager GetPaieMainManagerEvenIfNotInCurrentHost(AlteTra.Orchestra.Model.Administration.IBaseSociete baseSociete);
	}

	public partial interface IPaieOrchestraMainManager : Valdera.Kernel.Meta.UbiMainManager, Sage.Common.Tools.Services.ISctServiceContainerProvider, AlteTra.Orchestra.Model.Main.IPaieMainManagerProvider
	{
		/// <summary>
		/// Every property of this partial interface is getter-only, so the current user and the
		/// sub-managers cannot be replaced through the interface.
		/// </summary>
		AlteTra.Orchestra.Model.Administration.IUtilisateur CurrentUser
		{
			get;
		}
		AlteTra.Orchestra.Model.Administration.IAdministrationManager AdministrationManager
		{
			get;
		}
		AlteTra.Orchestra.Model.Validations.IValidationsManager ValidationsManager
		{
			get;
		}
		AlteTra.Orchestra.Model.Traitements.ITraitementsManager TraitementsManager
		{
			get;
		}
		AlteTra.Orchestra.Model.Autorisations.IAutorisationsManager AutorisationsManager
		{
			get;
		}
		AlteTra.Orchestra.Model.Exploitation.IExploitationManager ExploitationManager
		{
			get;
		}
		/// <summary>
		/// The same object whose MainManager property leads back here.
		/// </summary>
		AlteTra.Orchestra.Model.IsisCiel.IIsisCielManager IsisCielManager
		{
			get;
		}
		AlteTra.Orchestra.Model.MasterData.IMasterDataManager MasterDataManager
		{
			get;
		}
		AlteTra.Orchestra.Model.Modelisation.IModelisationManager ModelisationManager
		{
			get;
		}
		Sage.Components.Tenant.Model.Main.ISbfTenantMainManager SbfTenantMainManager
		{
			get;
		}
	}

	public partial interface IPaieOrchestraMainManager : Valdera.Kernel.Meta.UbiMainManager, Sage.Common.Tools.Services.ISctServiceContainerProvider, AlteTra.Orchestra.Model.Main.IPaieMainManagerProvider
	{
		AlteTra.Model.Main.IPaieMainManager GetPaieMainManager(System.String codeBaseSociete);
		AlteTra.Model.Main.IPaieMainManager GetPaieMainManager(System.Guid idBaseSociete);
		/// <summary>
		/// Takes two strings, a company code and an address string, and returns a
		/// PaieRemoteConfiguration.
		/// </summary>
		AlteTra.Orchestra.Model.Main.PaieRemoteConfiguration GetRemoteConfiguration(System.String companyCode, System.String ipOrchestra);
	}

	/// <summary>
	/// Values start at 1, so default(GdprLevel) is 0, which has no name. An unset field of this
	/// type matches none of the three levels.
	/// </summary>
	public enum GdprLevel : int
	{
		Level1 = 1,
		Level2 = 2,
		Level3 = 3
	}
}
