/*
 * Holds an establishment's parameters and turns on the inherited history management. The base
 * ParametresObject gets its end-of-validity date from GetDateFinValidite, creates entries through
 * NewInstanceHistorique and reads existing ones through GetHistoriques. History entries can also
 * be looked up by the secondary key of instance id, property name and end-of-validity date. A
 * Helper is created lazily and is not serialized. The factory context registers a trigger on the
 * principal collective agreement property.
 */
using System;
using AlteTra.Velnefen.Outils;
using AlteTra.Model.Dossier;
using AlteTra.Model.Outils;
using AlteTra.Model.Main;
using System.Collections;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Dossier
{
	/// <summary>Objet représentant les paramètres d'établissement.</summary>
	[Serializable()]
	public sealed class EtablissementParametresObject : ParametresObject, IEtablissementParametres
	{
		/// <summary>
		/// Because the field is NonSerialized, it is null after deserialization, and the Helper
		/// getter rebuilds it on first access.
		/// </summary>
		[NonSerialized]
		private AlteTra.Model.Dossier.EtablissementParametresHelperObject _helper;
		public AlteTra.Model.Dossier.EtablissementParametresHelperObject Helper
		{
			get { return _helper ?? (_helper = new AlteTra.Model.Dossier.EtablissementParametresHelperObject(this)); }
		}

		private EtablissementParametresObject(EtablissementParametresModel model, UbiMainManager mainManager) : base(model, mainManager) { ConstructorUserCode(); }
		public Guid IdEtablissement { get { return GuidPropertyValue(Model.IdEtablissementProperty); } set { SetGuidPropertyValue(Model.IdEtablissementProperty, value); } }
		public UbiList<IEtablissementParametresHistorique> EtablissementParametresHistoriques { get { return (UbiList<IEtablissementParametresHistorique>) CollectionPropertyValue(Model.EtablissementParametresHistoriquesProperty); } }
		/// <summary>
		/// The key values are passed in the index's order: this object's InstanceId, the property
		/// name, then the end-of-validity date. Only the first match is returned.
		/// </summary>
		public IEtablissementParametresHistorique GetFromEtablissementParametresHistoriques(string nomPropriete, UbiDate dateFinValidite) { UbiIndex index = World.DossierModel.EtablissementParametresHistoriqueModel.SecondaryKey; return (IEtablissementParametresHistorique) index.GetFirstThat(MainManagerObject, new object[] { InstanceId, nomPropriete, dateFinValidite }); }
		public IEtablissement Etablissement { get { return (IEtablissement) GetPropertyValue(Model.EtablissementProperty); } set { SetPropertyValue(Model.EtablissementProperty, value); } }
		private EtablissementParametresModel Model { get { return (EtablissementParametresModel) GetFactory(); } }
		private Factory.FactoryContext FactoryContext { get { return (Factory.FactoryContext) GetFactory().Context; } }
		#region "Développeur"
		private void ConstructorUserCode()
		{
		}
		#region Gestion des Historiques overrides

		/// <summary>
		/// Gère les historiques
		/// </summary>
		protected override bool GestionHistorique => true;
		/// <summary>
		/// Donne la date de fin de validité du moment
		/// </summary>
		/// <returns>Fin de validité du moment</returns>
		protected override UbiDate GetDateFinValidite()
		{
			// The validity period ends on the day before the current pay month begins. For a pay
			// month that starts on the first of a month, this gives the last day of the previous
			// month.
			UbiDate dateFinValidite = PaieOutils.DebutMoisPaie(MainManager).AddDays(-1);
			return dateFinValidite;
		}
		/// <summary>
		/// Redéfinition de la crétation un historique.
		/// </summary>
		/// <returns>Un historique avec les valeurs courantes</returns>
		protected override IHistorique NewInstanceHistorique()
		{
			// The new entry comes from DossierManager rather than being constructed here, so the
			// base class receives an object managed by that manager.
			return MainManager.DossierManager.CreateEtablissementParametresHistorique();
		}
		/// <summary>
		/// Retourne la collection des historiques.
		/// </summary>
		/// <returns></returns>
		protected override IEnumerable GetHistoriques()
		{
			// The base history logic enumerates this collection, so it yields only the entries
			// linked to this parameters object.
			return EtablissementParametresHistoriques;
		}
		#endregion
		#endregion
		/// <summary>Factory de l'objet.</summary>
		[Serializable()]
		public new sealed class Factory : EtablissementParametresModel
		{
			internal Factory(PaieModel model) : base(model, typeof(EtablissementParametresObject), "IEtablissementParametres") { Context = new FactoryContext(this); }
			public override UbiBaseObject NewInstance(UbiMainManager mainManager) { return new EtablissementParametresObject(this, mainManager); }
			/// <summary>Contexte de la factory de l'objet.</summary>
			public new sealed class FactoryContext : ParametresObject.Factory.FactoryContext
			{
				internal FactoryContext(EtablissementParametresModel model) : base(model) { FactoryContextConstructorUserCode(); }
				public new EtablissementParametresModel Model { get { return (EtablissementParametresModel) base.Model; } }
				private void FactoryContextConstructorUserCode()
				{
                    // Registers the property name of IdConventionCollectivePrincipale as a trigger
                    // in the factory context. This runs when the context is created in the Factory
                    // constructor.
                    AjouteDeclencheurPropriete(Model.IdConventionCollectivePrincipaleProperty.Name);
				}
			}
		}
	}
}
