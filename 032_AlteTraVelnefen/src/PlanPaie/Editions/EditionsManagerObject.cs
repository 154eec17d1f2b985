using System;
using AlteTra.Velnefen.Main;
using AlteTra.Model;
using AlteTra.Model.PlanPaie.Editions;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;

namespace AlteTra.Velnefen.PlanPaie.Editions
{
	/// <summary>
	/// Manager qui contient la liste des groupes de la liste métier
	/// </summary>
	[Serializable]
	public sealed class EditionsManagerObject : PaieManagerObject,
		IEditionsManager
	{
		#region Implementation
		/// <summary>
		///		Retourne le'EditionsManagerModel'de l'instance.
		/// </summary>
		private EditionsManagerModel Model
		{
			get { return (EditionsManagerModel)GetFactory(); }
		}//EditionsManagerObject.Model		

		#region Maintenance code
		/// <summary>
		/// Constructor user code
		/// </summary>
		private void ConstructorUserCode()
		{
		}//EditionsManagerObject.ConstructorUserCode()
		#endregion//Maintenance code

		#region Constructors
		/// <summary>
		///		Initialise une instance d'un objet.
		/// </summary>
		/// <param name="model">Modèle de la classe à instancier.</param>
		/// <param name="mainManager">Manager porteur de l'instance.</param>
		private EditionsManagerObject(EditionsManagerModel model,
											 UbiMainManager mainManager)
											 : base(model, mainManager)
		{
			// Common setup is kept in one method so that any other constructor runs the same
			// steps.
			CommonInitializations(mainManager);
		}//EditionsManagerObject.EditionsManagerObject()

		/// <summary>
		/// Initialisations communes a tous les constructors
		/// </summary>
		/// <param name="mainManager"></param>
		private void CommonInitializations(UbiMainManager mainManager)
		{
			ConstructorUserCode();
		}//EditionsManagerObject.CommonInitializations()
		#endregion

		/// <summary>
		///	 Restitue la mémoire occupée par l'instance.
		///  </summary>
		public override void ReleaseMemory()
		{
			// Adds nothing to the base release and is kept as an override point.
			base.ReleaseMemory();
		}//EditionsManagerObject.ReleaseMemory()
		#endregion//Implementation

		#region Inner class : Factory
		/// <summary>
		/// Classe de fabrication de l'objet métier "AlteTra.Velnefen.PlanPaie.Editions.EditionsManagerObject".
		/// </summary>
		[Serializable]
		public sealed class Factory : EditionsManagerModel
		{
			#region Implementation
			#region Maintenance code
			/// <summary>
			/// Constructor user code
			/// </summary>
			private void ConstructorUserCode()
			{
			}//EditionsManagerObject.Factory.ConstructorUserCode()

			#endregion//Maintenance code

			#endregion//Implementation
			#region Constructors
			/// <summary>
			///		Initialise l'instance.
			/// </summary>
			/// <param name="model">Modèle associé.</param>
			public Factory(PaieModel model) : base(model, typeof(EditionsManagerObject),
															 "EditionsManager", "EditionsManager")
			{
				ConstructorUserCode();
			}//EditionsManagerObject.EditionsManagerObject.Factory.EditionsManagerObject.Factory()

			/// <summary>
			/// Référence toutes les sous-factories 
			/// </summary>
			protected override void InitSubFactories()
			{
				// Each sub-model is the shared static FACTORY of its list class, so all managers
				// use the same factory instance.
				ListeGroupesModel = ListeGroupes.FACTORY;
				ListeGroupes_CompteursModel = ListeGroupes_Compteurs.FACTORY;
				ListeGroupes_RubriquesModel = ListeGroupes_Rubriques.FACTORY;
				ListeGroupes_VariablesModel = ListeGroupes_Variables.FACTORY;
				ListeCumulsRubriquesModel = ListeCumulsRubriques.FACTORY;
				ListeCumulsVariablesModel = ListeCumulsVariables.FACTORY;
				ListeProfilsModeles_RubriquesModel = ListeProfilsModeles_Rubriques.FACTORY;
				ListeProfilsModelesModel = ListeProfilsModeles.FACTORY;
				ListeRubriquesModel = ListeRubriques.FACTORY;
				ListeCumulsRubriques_RubriquesModel = ListeCumulsRubriques_Rubriques.FACTORY;
				ListeCumuls_SousCumulsModel = ListeCumuls_SousCumuls.FACTORY;
				ListeCumulsVariables_VariablesModel = ListeCumulsVariables_Variables.FACTORY;
				ListeVariablesModel = ListeVariables.FACTORY;
			}//EditionsManagerObject.EditionsManagerObject.Factory.InitSubFactories()

			/// <summary>
			///		Crée une instance d'un objet métier "EditionsManagerObject".
			/// </summary>
			/// <param name="mainManager">Manager porteur de l'instance.</param>
			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				return new EditionsManagerObject(this, mainManager);
			}//EditionsManagerObject.EditionsManagerObject.Factory.NewInstance()
			#endregion
		}//EditionsManagerObject.EditionsManagerObject.Factory
		#endregion//Inner class : Factory
	}//EditionsManagerObject
}//AlteTra.VelneFen.PlanPaie.Editions
