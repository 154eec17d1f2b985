using System;
using AlteTra.Model;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.PlanPaie
{
	/// <summary>
	/// Objet metier (velnefen) pour l'entitié métier "SousRisqueVersion"
	/// </summary>
	[Serializable]
	public sealed class SousRisqueVersionObject : PaieObject,
		ISousRisqueVersion
	{
		#region Properties
		/// <summary>
		///  id du sous risque.
		/// </summary>
		public Guid IdSousRisque
	    {
	        get { return GuidPropertyValue(Model.IdSousRisqueProperty); }
	        set { SetGuidPropertyValue(Model.IdSousRisqueProperty, value); }
	    }//SousRisqueVersionObject.IdSousRisque

		/// <summary>
		///  id de la mise à jours du plan paie.
		/// </summary>
		public Guid IdMiseAJourPlanPaie
	    {
	        // Together with IdSousRisque this forms the secondary key used by GetFromVersions to
	        // find a sub-risk's version for a given update.
	        get { return GuidPropertyValue(Model.IdMiseAJourPlanPaieProperty); }
	        set { SetGuidPropertyValue(Model.IdMiseAJourPlanPaieProperty, value); }
	    }//SousRisqueVersionObject.IdMiseAJourPlanPaie

		/// <summary>
		///  identifiant du risque.
		/// </summary>
		public Guid IdRisque
	    {
	        // Written by SousRisqueObject when its IdRisque is set, so it holds the risk for this
	        // update only.
	        get { return GuidPropertyValue(Model.IdRisqueProperty); }
	        set { SetGuidPropertyValue(Model.IdRisqueProperty, value); }
	    }//SousRisqueVersionObject.IdRisque

		/// <summary>
		///  mise à jour du plan paie
		/// </summary>
		public IMiseAJourPlanPaie MiseAJourPlanPaie
	    {
	        // Object counterpart of IdMiseAJourPlanPaie; SousRisqueObject compares it with the
	        // thread's current update to decide whether a new version is needed.
	        get { return (IMiseAJourPlanPaie) GetPropertyValue(Model.MiseAJourPlanPaieProperty); }
	        set { SetPropertyValue(Model.MiseAJourPlanPaieProperty, value); }
	    }//SousRisqueVersionObject.MiseAJourPlanPaie

		/// <summary>
		///  sous risque parent.
		/// </summary>
		public ISousRisque SousRisque
	    {
	        // Parent of the version; SousRisqueValide follows it from each version to its risk.
	        get { return (ISousRisque) GetPropertyValue(Model.SousRisqueProperty); }
	        set { SetPropertyValue(Model.SousRisqueProperty, value); }
	    }//SousRisqueVersionObject.SousRisque

		/// <summary>
		///  risque associé.
		/// </summary>
		public IRisque Risque
	    {
	        get { return (IRisque) GetPropertyValue(Model.RisqueProperty); }
	        set { SetPropertyValue(Model.RisqueProperty, value); }
	    }//SousRisqueVersionObject.Risque
		#endregion//Properties
		#region Relations
		#region Derived relations
		#endregion//Derived relations
		#endregion//Relations

		#region Implementation
		/// <summary>
		///		Retourne la'PaieModel'de l'instance.
		/// </summary>
		private SousRisqueVersionModel Model
		{
			get { return (SousRisqueVersionModel) GetFactory(); }
		}//SousRisqueVersionObject.Model
		/// <summary>
		///		Retourne la'FactoryContext' de l'instance.
		/// </summary>
		private Factory.FactoryContext FactoryContext
		{
			get { return (Factory.FactoryContext) GetFactory().Context; }
		}//SousRisqueVersionObject.FactoryContext

		#region Maintenance code
		/// <summary>
		/// Constructor user code
        /// </summary>
		private void ConstructorUserCode()
		{
		}//SousRisqueVersionObject.ConstructorUserCode()
		#endregion//Maintenance code

		#region Constructors
		/// <summary>
		///		Initialise une instance d'un objet.
		/// </summary>
		/// <param name="model">Modèle de la classe à instancier.</param>
		/// <param name="mainManager">Manager porteur de l'instance.</param>
		private SousRisqueVersionObject(SousRisqueVersionModel model, UbiMainManager mainManager) : base(model, mainManager)
		{
			ConstructorUserCode();
		}//SousRisqueVersionObject.SousRisqueVersionObject()
		#endregion
		#endregion//Implementation

		#region Inner class : Factory
		/// <summary>
		/// Classe de fabrication de l'objet métier "AlteTra.Velnefen.PlanPaie.SousRisqueVersionObject".
		/// </summary>
		[Serializable]
		public sealed new class Factory : SousRisqueVersionModel, IMasterDataFactory
		{
			/// <summary>
			///		Initialise l'instance.
			/// </summary>
			/// <param name="model">Modèle associé.</param>
			internal Factory(PaieModel model) : base(model, typeof(SousRisqueVersionObject), "ISousRisqueVersion")
			{
				// The context must exist before any instance is created, since the objects read
				// their factory's Context.
				Context = new FactoryContext(this);
			}

			/// <summary>
            ///		Crée une instance d'un objet métier "SousRisqueVersionObject".
			/// </summary>
			/// <param name="mainManager">Manager porteur de l'instance.</param>
			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
                return new SousRisqueVersionObject(this, mainManager);
			}//SousRisqueVersionObject.NewInstance()

			#region Inner class : FactoryContext
			/// <summary>
			/// Classe regroupant les méthodes liées à une fabrique inhérente à cet objet
			/// </summary>
			public sealed new class FactoryContext : PaieObject.Factory.FactoryContext
			{
				#region constructors
				/// <summary>
				/// Constructor 
				/// </summary>
				/// <param name="model">Model of SousRisqueVersionObject</param>
				internal FactoryContext(SousRisqueVersionModel model) : base(model)
				{
					FactoryContextConstructorUserCode();
				}//SousRisqueVersionObject.FactoryContext.FactoryContext()
				#endregion

				#region Properties
				/// <summary>
				/// Retourne or défini le Model associé
				/// </summary>
				public new SousRisqueVersionModel Model
				{
					get { return (SousRisqueVersionModel)base.Model; }
				}//SousRisqueVersionObject.FactoryContext.Model
				#endregion//Properties

				#region Implementation
				#region Maintenance code
				/// <summary>
				/// Code a rajouter dans le Constructor (de la classe Factory
				/// </summary>
				private void FactoryContextConstructorUserCode()
				{
				}//SousRisqueVersionObject.FactoryContext.FactoryContextConstructorUserCode()

				#endregion//Maintenance code
				#region Business Rules methods managers
				#endregion//Business Rules methods managers
				#endregion//Implementation
			}//SousRisqueVersionObject.FactoryContext

			#endregion

		}//SousRisqueVersionObject.Factory
		#endregion//Inner class : Factory
	}//SousRisqueVersionObject
}//AlteTra.VelneFen.PlanPaie
