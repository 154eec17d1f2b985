/*
 * Holds a company's parameters on top of the common ParametresObject behaviour and links them to
 * the owning company by id and reference. When defaults are filled, it turns on nine control
 * flags, five for establishments and four for employees. A helper object is created lazily and is
 * not serialized. New instances are built only through the nested Factory.
 */
using System;
using AlteTra.Velnefen.Outils;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;
namespace AlteTra.Velnefen.Dossier
{
	/// <summary>Objet représentant les paramètres de la societe.</summary>
	[Serializable()]
	public sealed class SocieteParametresObject : ParametresObject, ISocieteParametres
	{
		/// <summary>
		/// Because the field is NonSerialized, it is null after deserialization, and the Helper
		/// getter rebuilds it on demand.
		/// </summary>
		[NonSerialized]
		private AlteTra.Model.Dossier.SocieteParametresHelperObject _helper;
		public AlteTra.Model.Dossier.SocieteParametresHelperObject Helper
		{
			get { return _helper ?? (_helper = new AlteTra.Model.Dossier.SocieteParametresHelperObject(this)); }
		}

		private SocieteParametresObject(SocieteParametresModel model, UbiMainManager mainManager) : base(model, mainManager) { ConstructorUserCode(); }
		public Guid IdSociete { get { return GuidPropertyValue(Model.IdSocieteProperty); } set { SetGuidPropertyValue(Model.IdSocieteProperty, value); } }
		public ISociete Societe { get { return (ISociete) GetPropertyValue(Model.SocieteProperty); } set { SetPropertyValue(Model.SocieteProperty, value); } }
		private SocieteParametresModel Model { get { return (SocieteParametresModel) GetFactory(); } }
		private Factory.FactoryContext FactoryContext { get { return (Factory.FactoryContext) GetFactory().Context; } }
		#region "Développeur"
		private void ConstructorUserCode()
		{
		}
		public override void FillDefaultValues()
		{
			// The base defaults run first, so the assignments below take precedence over any
			// values the base sets for these flags.
			base.FillDefaultValues();
			ControleETAEffectif = true;
			ControleETANoAffiliation = true;
			ControleETAOrganismeSS = true;
			ControleETATauxAT = true;
			ControleETATauxContributionTransport = true;
			ControleSALContratParticulierApprentis = true;
			ControleSALContratParticulierCIE = true;
			ControleSALProfilApprentis = true;
			ControleSALTauxAT = true;
		}
		#endregion
		/// <summary>Factory de l'objet.</summary>
		[Serializable()]
		public new sealed class Factory : SocieteParametresModel
		{
			/// <summary>
			/// Registers this object type and its interface name with the model and attaches its
			/// context. NewInstance then passes this factory as the model, which Model casts back.
			/// </summary>
			internal Factory(PaieModel model) : base(model, typeof(SocieteParametresObject), "ISocieteParametres") { Context = new FactoryContext(this); }
			public override UbiBaseObject NewInstance(UbiMainManager mainManager) { return new SocieteParametresObject(this, mainManager); }
			/// <summary>Contexte de la factory de l'objet.</summary>
			public new sealed class FactoryContext : ParametresObject.Factory.FactoryContext
			{
				internal FactoryContext(SocieteParametresModel model) : base(model) { FactoryContextConstructorUserCode(); }
				public new SocieteParametresModel Model { get { return (SocieteParametresModel) base.Model; } }
				private void FactoryContextConstructorUserCode()
				{
				}
			}
		}
	}
}
