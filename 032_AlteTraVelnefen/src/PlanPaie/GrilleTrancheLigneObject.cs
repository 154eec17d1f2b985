using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.PlanPaie
{
	/// <summary>
	/// Implementation of Velnefen class GrilleTrancheLigne.
	/// Ligne de tranche pour une grille de paie.
	/// </summary>
	[Serializable()]
	public sealed class GrilleTrancheLigneObject : PaieObject, IGrilleTrancheLigne
	{
		/// <summary>
		/// Instances are created only through the nested Factory's NewInstance, which passes the
		/// factory itself as the model.
		/// </summary>
		private GrilleTrancheLigneObject(GrilleTrancheLigneModel model, UbiMainManager mainManager) : base(model, mainManager)
		{
			ConstructorUserCode();
		}

		#region Properties

		/// <summary>
		///Numéro
		/// <br></br>N°
		/// </summary>
		public int Numero
		{
			get
			{
				return IntPropertyValue((Model).NumeroProperty);
			}

			set
			{
				SetIntPropertyValue((Model).NumeroProperty, value);
			}
		}

        /// <summary>
		///Valeur de la tranche
		/// </summary>
        public Valdera.Kernel.Core.UbiVariant Valeur
        {
            get
            {
                // The domain comes from the parent bracket, so the typed value cannot be read
                // meaningfully until GrilleTranche is set.
                return VariantPropertyValue(ValeurDomaine, ValeurStockee);
            }

            set
            {
				// Writes both the domain and the stored value, so the two model properties stay
				// consistent with each other.
				SetVariantPropertyValue( value, (Model).ValeurDomaineProperty, (Model).ValeurStockeeProperty);
            }
        }

        /// <summary>
		///Valeur stockée de la tranche
		/// </summary>
        public object ValeurStockee
        {
            get
            {
                // The stored value is interpreted against the current domain; a null domain means
                // there is no parent bracket.
                return VariantValuePropertyValue(ValeurDomaine, (Model).ValeurStockeeProperty);
            }

            set
            {
                SetVariantValuePropertyValue(ValeurDomaine, Model.ValeurStockeeProperty, value);
            }
        }

        /// <summary>
		///IdGrilleTranche
		/// <br></br>GrilleTranche
		/// </summary>
		public Guid IdGrilleTranche
		{
			get
			{
				return GuidPropertyValue((Model).IdGrilleTrancheProperty);
			}

			set
			{
				SetGuidPropertyValue((Model).IdGrilleTrancheProperty, value);
			}
		}

		/// <summary>
		///ValeurDomaine
		/// </summary>
		public long? ValeurDomaine
		{
			get
			{
				// Read-only here: the domain is never stored on the line but always taken from the
				// parent bracket's tested domain.
				return ValeurDomaineImplementation;
			}
		}

		/// <summary>
		/// Get/Set the value of GrilleTranche.
		/// <br></br>Grille
		/// <br></br> Relation forte
		/// </summary>
		public IGrilleTranche GrilleTranche
		{
			get
			{
				return (IGrilleTranche)GetPropertyValue((Model).GrilleTrancheProperty);
			}
			set
			{
				SetPropertyValue((Model).GrilleTrancheProperty, value);
			}
		}
		#endregion

		#region Copie

		/// <summary>
		/// Duplication d'une autre ligne de tranche de grille
		/// </summary>
		/// <param name="idGrilleTrancheLigne">La ligne de tranche a dupliquer</param>
		public void Recopie(Guid idGrilleTrancheLigne)
		{
			RecopieImplementation(idGrilleTrancheLigne);
		}
		#endregion

		#region Private members
		/// <summary>
		/// The factory that created this object is the model itself, so the cast holds for every
		/// instance built by Factory.
		/// </summary>
		private GrilleTrancheLigneModel Model
		{
			get
			{
				return (GrilleTrancheLigneModel)GetFactory();
			}
		}

		private GrilleTrancheLigneObject.Factory.FactoryContext FactoryContext
		{
			get
			{
				return (GrilleTrancheLigneObject.Factory.FactoryContext)GetFactory().Context;
			}
		}
		#endregion

		/// <summary>
		/// Code invoked at the end of the constructor.
		/// You should declare any custom constructor there.
		/// </summary>
		private void ConstructorUserCode()
		{
		}

		/// <summary>
		/// ToString redefined
		/// </summary>
		/// <returns>a string representing the object</returns>
		public override string ToString()
		{
			return string.Format("Ligne tranche({0})", Numero);
		}


		#region Validations
		internal void ValidateCompleteExpressions(UbiErrorContainer errors)
		{
            // Only the stored value carries an expression to check; errors are added to the
            // container, not thrown.
            ValidateExpression(Model.ValeurStockeeProperty, errors, null);
        }


		/// <summary>
		/// Expressions are checked only in normal processing, so other processing types skip the
		/// check. The rule always returns true; failures surface only through the error container.
		/// </summary>
		internal bool ValideObjet(UbiErrorContainer errorContainer)
		{
			if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.Normal)
			{
				ValidateCompleteExpressions(errorContainer);
			}
			return true;
		}
		#endregion


		/// <summary>
		/// A method triggered when the commit is initiated and when 
		/// all assertions have been successfully checked. Typically, 
		/// you may use this method to compute application specific 
		/// redundant data. To abort the commit, add errors if the 
		/// UbiErrorContainer.
		/// </summary>
		/// <param name="errorContainer"></param>
		protected override void PrepareForCommit(UbiErrorContainer errorContainer)
		{
			base.PrepareForCommit(errorContainer);
			// Any saved change to a bracket line makes the compiled payroll calculation stale, so
			// it must be recompiled before the next run.
			MainManager.PlanPaieManager.CalculationEngine.InvalidateCompilation();
		}


		private void RecopieImplementation(Guid idGrilleTrancheLigne)
		{
			// An unknown id leaves this line unchanged, with no error.
			IGrilleTrancheLigne grilleTrancheLigne = MainManager.PlanPaieManager.GetGrilleTrancheLigneByPK(idGrilleTrancheLigne);

			if (grilleTrancheLigne != null)
			{
				PaieHelperObject.Duplique(grilleTrancheLigne, this, null, true);
			}
		}

		/// <summary>
		///ValeurDomaine
		/// </summary>
		private long? ValeurDomaineImplementation
		{
			get
			{
				// Null when the line has no parent bracket yet.
				return GrilleTranche?.ValeurTesteeDomaine;
			}
		}

		#region Factory
		/// <summary>
		/// Factory that instantiate a GrilleTrancheLigne Velnefen object.
		/// </summary>
		[Serializable()]
		public sealed class Factory : GrilleTrancheLigneModel, IMasterDataFactory
		{
			internal Factory(PaieModel model) : base(model, typeof(GrilleTrancheLigneObject), nameof(IGrilleTrancheLigne))
			{
				Context = new FactoryContext(this);
			}

			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				return new GrilleTrancheLigneObject(this, mainManager);
			}

			public sealed class FactoryContext : PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(GrilleTrancheLigneModel model) : base(model)
				{
					FactoryContextConstructorUserCode();
				}

				public GrilleTrancheLigneModel Model
				{
					get
					{
						return (GrilleTrancheLigneModel)base.Model;
					}
				}

				private void FactoryContextConstructorUserCode()
				{
					// Registers the validation rule once per factory context, so it applies to
					// every line this factory creates.
					AjouteRegleObjet(ReglesObjet.Valide, ValideObjet);
				}

				private bool ValideObjet(IPaieTransactable paieInstance, UbiErrorContainer errorContainer)
				{
					return ((GrilleTrancheLigneObject)paieInstance).ValideObjet(errorContainer);
				}
			}
		}
		#endregion

	}
}
