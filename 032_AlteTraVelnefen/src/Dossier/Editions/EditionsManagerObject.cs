namespace AlteTra.Velnefen.Dossier.Editions
{
	/// <summary>
	/// EditionsManager est une classe générée à partir de AlteTra.Model.Dossier.Editions.EditionsManagerModel.
	/// </summary>
	[System.Serializable]
	public sealed class EditionsManagerObject : AlteTra.Velnefen.Main.PaieManagerObject, AlteTra.Model.Dossier.Editions.IEditionsManager
	{
		#region Constructor

		private EditionsManagerObject(AlteTra.Model.Dossier.Editions.EditionsManagerModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
			// The factory creates every instance, so ConstructorUserCode runs once per manager.
			CommonInitializations(mainManager);
		}

		private void CommonInitializations(Valdera.Kernel.Meta.UbiMainManager mainManager)
		{
			ConstructorUserCode();
		}

		#endregion
		
		#region Common methods
		
		/// <summary>
		/// Adds nothing to the base release. It is kept as the place for manager-specific cleanup.
		/// </summary>
		public override void ReleaseMemory()
		{
			base.ReleaseMemory();
		}

		#endregion
	
		#region Model and Context properties

		private AlteTra.Model.Dossier.Editions.EditionsManagerModel Model
		{
			get { return (AlteTra.Model.Dossier.Editions.EditionsManagerModel) GetFactory(); }
		}

		#endregion
		

		private void ConstructorUserCode() // Constructeur manuelle : à écrire ci-dessous
		{
		}
		
		[System.Serializable]
		public sealed new class Factory : AlteTra.Model.Dossier.Editions.EditionsManagerModel
		{
			// Constructeur
			public Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(EditionsManagerObject), "EditionsManager", "EditionsManager")
			{

				ConstructorUserCode();
			}

			/// <summary>
			/// Wires the external-migration report model to the static FACTORY of its velnefen class.
			/// </summary>
			protected override void InitSubFactories()
			{
				RapportMigrationExterneModel = AlteTra.Velnefen.Dossier.Editions.RapportMigrationExterne.FACTORY;
			}
	
			#region Generic implementation

			/// <summary>
			/// Instances exist only through this factory method because the constructor is private.
			/// </summary>
			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new EditionsManagerObject(this, mainManager);
			}


			private void ConstructorUserCode() // Constructor de la factory
			{
			}
			#endregion Generic implementation
		} // Factory
		
	} // EditionsManagerObject
} // AlteTra.Velnefen.Dossier.Editions
