using System;
using Valdera.Kernel;
using Sage.Common.Tools;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Sage.Components;	
using Sage.Components.Tenant.Velnefen;
using AlteTra.Orchestra.Model.Main;
using AlteTra.Orchestra.Model.Validations;
using AlteTra.Orchestra.Model;
using AlteTra.Orchestra.Velnefen.Main;
	
namespace AlteTra.Orchestra.Velnefen.Validations	
    {
	/// <summary>
	/// Description of ValidationsManagerObject.
	/// </summary>	
	[Serializable]
	public sealed class ValidationsManagerObject : PaieOrchestraManagerObject, IValidationsManager
		{

		#region ctor
		
		/// <summary>
		/// The constructor is private, so instances come only from Factory.NewInstance.
		/// </summary>
		private ValidationsManagerObject(ValidationsManagerModel model, UbiMainManager mainManager) : base(model, mainManager)
			{
			CommonInitializations(mainManager);
			}
		
		void CommonInitializations(UbiMainManager mainManager)
			{

			ConstructorUserCode();
			}

		private void ConstructorUserCode()
			{
			}
			
		#endregion
	
		#region Release memory
		
		/// <summary>
		/// Release memory consumed in this task
		/// </summary>
		public override void ReleaseMemory()
			{
			base.ReleaseMemory();
			}

		#endregion

		#region Shortcut accessors

		/// <summary>
		/// The factory is the ValidationsManagerModel, which makes this cast valid.
		/// </summary>
		private ValidationsManagerModel Model
			{
			get
				{
				return (ValidationsManagerModel)GetFactory();
				}
			}

		#endregion	
		#region Implementation
		#endregion
		
		#region Factory class

		/// <summary>
		/// Fabrique de gestionnaires d'instances de classe ValidationsManagerObject et factory instance
		/// </summary>
		[Serializable]
		public sealed class Factory : ValidationsManagerModel
			{
			#region ctor

			/// <summary>
			/// The type and the two names bind this factory to ValidationsManagerObject.
			/// </summary>
			public Factory(PaieOrchestraModel model): base(model, typeof(ValidationsManagerObject), "ValidationsManager", "ValidationsManager")
				{
				ConstructorUserCode();
				}

			private void ConstructorUserCode()
				{
				}
			#endregion

			#region accès aux sous-factory	
			

			/// <summary>
			/// Création des différentes sous-factory
			/// </summary>
			protected override void InitSubFactories()
				{
				}

			#endregion

			#region NewInstance

			/// <summary>
			/// Création d'une instance de gestionnaire d'instance de la métaclasse Validations
			/// </summary>
			/// <param name="mainManager">gestionnaire principal de l'instance à créer</param>
			/// <returns>nouvelle instance créée</returns>
			public override UbiBaseObject NewInstance (UbiMainManager mainManager)
				{
				// Each call builds a new manager tied to the given main manager.
				return new ValidationsManagerObject(this, mainManager);
				}

			#endregion
			}

		#endregion
		}
	}
