/*
 * Exposes a monthly DSN declaration as a typed persistent object built on DSNAncetreObject. Every
 * property is a thin read or write through base accessors, keyed by a descriptor of the
 * DSNMensuelleModel that GetFactory returns. The object carries the establishment id, the fraction
 * numbering, the link to a first fraction and the list of other fractions. It also holds counters
 * for the month, fund code strings and PASRAU settings. Fractions of one declaration are tied
 * together through IdDSNPremiereFraction, and the other fractions are found through the index on
 * that field, keyed by this object's InstanceId. The nested Factory builds instances and installs
 * its FactoryContext when it is constructed.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Reflection;
using System.Xml.Serialization;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Script;
using Valdera.Security.Model;
using Valdera.Security;

namespace AlteTra.Velnefen.DeclarationDSN
{
	[Serializable()]
	public sealed partial class DSNMensuelleObject : AlteTra.Velnefen.DeclarationDSN.DSNAncetreObject, IDSNMensuelle
	{
		[Serializable()]
		public new sealed partial class Factory : DSNMensuelleModel
		{
			/// <summary>
			/// Registers this object type under the interface name IDSNMensuelle. The context is
			/// created after the base constructor, so it receives the finished factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DSNMensuelleObject), "IDSNMensuelle")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// This is the only way to create the object, since its constructor is private;
				// mainManager is passed on to the base class.
				return new DSNMensuelleObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.DeclarationDSN.DSNAncetreObject.Factory.FactoryContext
			{
				internal FactoryContext(DSNMensuelleModel model) : base(model)
				{
				}
			}
		}

		private DSNMensuelleObject(DSNMensuelleModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public System.Guid IdEtablissement
		{
			get { return this.GuidPropertyValue(this.Model.IdEtablissementProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdEtablissementProperty, value); }
		}

		/// <summary>
		/// NumeroFraction and NombreFractions together place a declaration within its fractions.
		/// ArchiverDSNImplementation tags a declaration with NombreFractions above 1 as
		/// NumeroFraction_NombreFractions, and every other declaration as 1_1.
		/// </summary>
		public int NumeroFraction
		{
			get { return this.IntPropertyValue(this.Model.NumeroFractionProperty); }
			set { this.SetIntPropertyValue(this.Model.NumeroFractionProperty, value); }
		}

		public int NombreFractions
		{
			get { return this.IntPropertyValue(this.Model.NombreFractionsProperty); }
			set { this.SetIntPropertyValue(this.Model.NombreFractionsProperty, value); }
		}

		/// <summary>
		/// Unlike the Guid properties that use GuidPropertyValue, this one goes through the untyped
		/// accessor and is cast to a nullable Guid, so the property can hold null.
		/// </summary>
		public System.Nullable<System.Guid> IdDSNPremiereFraction
		{
			get { return (System.Nullable<System.Guid>) this.GetPropertyValue(this.Model.IdDSNPremiereFractionProperty); }
			set { this.SetPropertyValue(this.Model.IdDSNPremiereFractionProperty, value); }
		}

		/// <summary>
		/// No setter is defined on this object, so callers can only read whether fractioning is
		/// allowed.
		/// </summary>
		public bool FractionnementAutorise
		{
			get { return this.BooleanPropertyValue(this.Model.FractionnementAutoriseProperty); }
		}

		public ChampDeclarationDSN ChampDeclaration
		{
			get { return (ChampDeclarationDSN) this.EnumPropertyValue(this.Model.ChampDeclarationProperty); }
			set { this.SetEnumPropertyValue(this.Model.ChampDeclarationProperty, value); }
		}

		public bool RepriseHistorique
		{
			get { return this.BooleanPropertyValue(this.Model.RepriseHistoriqueProperty); }
			set { this.SetBooleanPropertyValue(this.Model.RepriseHistoriqueProperty, value); }
		}

		/// <summary>
		/// This nullable reference to another declaration is kept beside the RepriseHistorique
		/// flag; nothing in this class ties the two values together.
		/// </summary>
		public System.Nullable<System.Guid> IdDSNReferenceReprise
		{
			get { return (System.Nullable<System.Guid>) this.GetPropertyValue(this.Model.IdDSNReferenceRepriseProperty); }
			set { this.SetPropertyValue(this.Model.IdDSNReferenceRepriseProperty, value); }
		}

		public Valdera.Kernel.DateTime.UbiDate DateEcheance
		{
			get { return this.DatePropertyValue(this.Model.DateEcheanceProperty); }
			set { this.SetDatePropertyValue(this.Model.DateEcheanceProperty, value); }
		}

		/// <summary>
		/// The counters from NbSalaries down to NbVersementUrssaf are plain integers stored exactly
		/// as given. Nothing in this class checks them against each other or against any contract
		/// list.
		/// </summary>
		public int NbSalaries
		{
			get { return this.IntPropertyValue(this.Model.NbSalariesProperty); }
			set { this.SetIntPropertyValue(this.Model.NbSalariesProperty, value); }
		}

		public int NbContratTravail
		{
			get { return this.IntPropertyValue(this.Model.NbContratTravailProperty); }
			set { this.SetIntPropertyValue(this.Model.NbContratTravailProperty, value); }
		}

		public int NbContratCDI
		{
			get { return this.IntPropertyValue(this.Model.NbContratCDIProperty); }
			set { this.SetIntPropertyValue(this.Model.NbContratCDIProperty, value); }
		}

		public int NbContratCDD
		{
			get { return this.IntPropertyValue(this.Model.NbContratCDDProperty); }
			set { this.SetIntPropertyValue(this.Model.NbContratCDDProperty, value); }
		}

		public int NbContratStagiaire
		{
			get { return this.IntPropertyValue(this.Model.NbContratStagiaireProperty); }
			set { this.SetIntPropertyValue(this.Model.NbContratStagiaireProperty, value); }
		}

		public int NbContratApprenti
		{
			get { return this.IntPropertyValue(this.Model.NbContratApprentiProperty); }
			set { this.SetIntPropertyValue(this.Model.NbContratApprentiProperty, value); }
		}

		public int NbEntreeMois
		{
			get { return this.IntPropertyValue(this.Model.NbEntreeMoisProperty); }
			set { this.SetIntPropertyValue(this.Model.NbEntreeMoisProperty, value); }
		}

		public int NbContratFinMois
		{
			get { return this.IntPropertyValue(this.Model.NbContratFinMoisProperty); }
			set { this.SetIntPropertyValue(this.Model.NbContratFinMoisProperty, value); }
		}

		public int NbArretTravailMois
		{
			get { return this.IntPropertyValue(this.Model.NbArretTravailMoisProperty); }
			set { this.SetIntPropertyValue(this.Model.NbArretTravailMoisProperty, value); }
		}

		public int NbSuspensionContratMois
		{
			get { return this.IntPropertyValue(this.Model.NbSuspensionContratMoisProperty); }
			set { this.SetIntPropertyValue(this.Model.NbSuspensionContratMoisProperty, value); }
		}

		public int NbBordereauxUrssaf
		{
			get { return this.IntPropertyValue(this.Model.NbBordereauxUrssafProperty); }
			set { this.SetIntPropertyValue(this.Model.NbBordereauxUrssafProperty, value); }
		}

		public int NbVersementUrssaf
		{
			get { return this.IntPropertyValue(this.Model.NbVersementUrssafProperty); }
			set { this.SetIntPropertyValue(this.Model.NbVersementUrssafProperty, value); }
		}

		/// <summary>
		/// The code and fund fields are plain strings, and this class enforces no format on them.
		/// </summary>
		public string PrevoyanceCode
		{
			get { return this.StringPropertyValue(this.Model.PrevoyanceCodeProperty); }
			set { this.SetStringPropertyValue(this.Model.PrevoyanceCodeProperty, value); }
		}

		public string RetraiteComplementaireCode
		{
			get { return this.StringPropertyValue(this.Model.RetraiteComplementaireCodeProperty); }
			set { this.SetStringPropertyValue(this.Model.RetraiteComplementaireCodeProperty, value); }
		}

		public string CaissesBordereaux
		{
			get { return this.StringPropertyValue(this.Model.CaissesBordereauxProperty); }
			set { this.SetStringPropertyValue(this.Model.CaissesBordereauxProperty, value); }
		}

		public string Caisses
		{
			get { return this.StringPropertyValue(this.Model.CaissesProperty); }
			set { this.SetStringPropertyValue(this.Model.CaissesProperty, value); }
		}

		public string CaissesVersements
		{
			get { return this.StringPropertyValue(this.Model.CaissesVersementsProperty); }
			set { this.SetStringPropertyValue(this.Model.CaissesVersementsProperty, value); }
		}

		public string CaissesVersementComposants
		{
			get { return this.StringPropertyValue(this.Model.CaissesVersementComposantsProperty); }
			set { this.SetStringPropertyValue(this.Model.CaissesVersementComposantsProperty, value); }
		}

		public AlteTra.Model.Dossier.StatutPAS StatutPAS
		{
			get { return (AlteTra.Model.Dossier.StatutPAS) this.EnumPropertyValue(this.Model.StatutPASProperty); }
			set { this.SetEnumPropertyValue(this.Model.StatutPASProperty, value); }
		}

		/// <summary>
		/// EstPASRAU decides how the declaration is archived. ArchiverDSNImplementation describes
		/// it as DSN PASRAU and uses NaturePASRAU to choose its info code.
		/// </summary>
		public bool EstPASRAU
		{
			get { return this.BooleanPropertyValue(this.Model.EstPASRAUProperty); }
			set { this.SetBooleanPropertyValue(this.Model.EstPASRAUProperty, value); }
		}

		public VersionPASRAU VersionPASRAU
		{
			get { return (VersionPASRAU) this.EnumPropertyValue(this.Model.VersionPASRAUProperty); }
			set { this.SetEnumPropertyValue(this.Model.VersionPASRAUProperty, value); }
		}

		public NaturePASRAU NaturePASRAU
		{
			get { return (NaturePASRAU) this.EnumPropertyValue(this.Model.NaturePASRAUProperty); }
			set { this.SetEnumPropertyValue(this.Model.NaturePASRAUProperty, value); }
		}

		/// <summary>
		/// The other fractions are read from the model as a UbiList. The single lookup below uses
		/// the IdxDSNPremiereFraction index, not this list.
		/// </summary>
		public UbiList<IDSNMensuelle> DSNAutresFractions
		{
			get { return (UbiList<IDSNMensuelle>) this.CollectionPropertyValue(this.Model.DSNAutresFractionsProperty); }
		}

		public IDSNMensuelle GetFromDSNAutresFractions(System.Guid instanceId)
		{
			// Returns the first declaration in the first-fraction index that matches this object's
			// InstanceId together with the given id.
			return (IDSNMensuelle)World.DeclarationDSNModel.DSNMensuelleModel.IdxDSNPremiereFractionIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, instanceId);
		}

		public IDSNMensuelle DSNPremiereFraction
		{
			get { return (IDSNMensuelle) this.GetPropertyValue(this.Model.DSNPremiereFractionProperty); }
			set { this.SetPropertyValue(this.Model.DSNPremiereFractionProperty, value); }
		}

		/// <summary>
		/// Casts GetFactory to DSNMensuelleModel, so every property descriptor above comes from
		/// this model.
		/// </summary>
		private new DSNMensuelleModel Model
		{
			get { return (DSNMensuelleModel) this.GetFactory(); }
		}
	}
}
