namespace AlteTra.Velnefen.Comptabilite.Editions
{
	/// <summary>
	/// EditionsManager est une classe générée à partir de AlteTra.Model.Comptabilite.Editions.EditionsManagerModel.
	/// </summary>
	[System.Serializable]
	public sealed class EditionsManagerObject : AlteTra.Velnefen.Main.PaieManagerObject, AlteTra.Model.Comptabilite.Editions.IEditionsManager
	{
		#region Constructor

		private EditionsManagerObject(AlteTra.Model.Comptabilite.Editions.EditionsManagerModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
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

		private AlteTra.Model.Comptabilite.Editions.EditionsManagerModel Model
		{
			get { return (AlteTra.Model.Comptabilite.Editions.EditionsManagerModel) GetFactory(); }
		}

		#endregion
		

		private void ConstructorUserCode() // Constructeur manuelle : à écrire ci-dessous
		{
		}
		
		[System.Serializable]
		public sealed new class Factory : AlteTra.Model.Comptabilite.Editions.EditionsManagerModel
		{
			// Constructeur
			public Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(EditionsManagerObject), "EditionsManager", "EditionsManager")
			{

				ConstructorUserCode();
			}

			/// <summary>
			/// Wires the two journal-report sub-models to the static FACTORY instances of their
			/// velnefen classes. The casts require those factories to derive from the matching model
			/// types.
			/// </summary>
			protected override void InitSubFactories()
			{
				ListeJournalControleModel = ListeJournalControle.FACTORY;
				ListeJournalControle_EcrituresModel = ListeJournalControle_Ecritures.FACTORY;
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
} // AlteTra.Velnefen.Comptabilite.Editions
