using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.PlanPaie
{
	/// <summary>
	/// Implementation of Velnefen class GrilleResultat.
	/// Résultat d'une version de grille.
	/// </summary>
	[Serializable()]
	public sealed class GrilleResultatObject : PaieObject, IGrilleResultat
	{
		/// <summary>
		/// Instances are created only through the nested Factory's NewInstance, which passes the
		/// factory itself as the model.
		/// </summary>
		private GrilleResultatObject(GrilleResultatModel model, UbiMainManager mainManager) : base(model, mainManager)
		{
			ConstructorUserCode();
		}

		#region Properties

		/// <summary>
		///CodeGrille
		/// </summary>
		public string CodeGrille
		{
			get
			{
				return CodeGrilleImplementation;
			}
		}

        /// <summary>
		///Valeur du résultat
		/// </summary>
        public Valdera.Kernel.Core.UbiVariant Valeur
        {
            get
            {
                // The domain is resolved through the version's grid, or read from the mapper, so
                // the typed value depends on GrilleVersion being loaded.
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
		///Valeur stockée du résultat
		/// </summary>
        public object ValeurStockee
        {
            get
            {
                // The stored value is interpreted against the current domain; without a loaded
                // version and grid the domain is null.
                return VariantValuePropertyValue(ValeurDomaine, (Model).ValeurStockeeProperty);
            }

            set
            {
                SetVariantValuePropertyValue(ValeurDomaine, Model.ValeurStockeeProperty, value);
            }
        }

        /// <summary>
		///IdGrilleVersion
		/// <br></br>GrilleVersion
		/// </summary>
		public Guid IdGrilleVersion
		{
			get
			{
				return GuidPropertyValue((Model).IdGrilleVersionProperty);
			}

			set
			{
				SetGuidPropertyValue((Model).IdGrilleVersionProperty, value);
			}
		}

		/// <summary>
		///IdGrilleTrancheLigneHorizontale
		/// <br></br>GrilleTrancheLigneHorizontale
		/// </summary>
		public Guid? IdGrilleTrancheLigneHorizontale
		{
			get
			{
				// Null when the result is not tied to a horizontal bracket line, for a grid with
				// only one axis for example.
				return NullableGuidPropertyValue((Model).IdGrilleTrancheLigneHorizontaleProperty);
			}

			set
			{
				SetGuidPropertyValue((Model).IdGrilleTrancheLigneHorizontaleProperty, value);
			}
		}

		/// <summary>
		///IdGrilleTrancheLigneVerticale
		/// <br></br>GrilleTrancheLigneVerticale
		/// </summary>
		public Guid? IdGrilleTrancheLigneVerticale
		{
			get
			{
				// Null when the result is not tied to a vertical bracket line.
				return NullableGuidPropertyValue((Model).IdGrilleTrancheLigneVerticaleProperty);
			}

			set
			{
				SetGuidPropertyValue((Model).IdGrilleTrancheLigneVerticaleProperty, value);
			}
		}

		/// <summary>
		///ValeurDomaine
		/// </summary>
		public long? ValeurDomaine
		{
			get
			{
				return ValeurDomaineImplementation;
			}
		}

		/// <summary>
		/// Get/Set the value of GrilleVersion.
		/// <br></br>GrilleVersion
		/// <br></br> Relation forte
		/// </summary>
		public IGrilleVersion GrilleVersion
		{
			get
			{
				return (IGrilleVersion)GetPropertyValue((Model).GrilleVersionProperty);
			}
			set
			{
				SetPropertyValue((Model).GrilleVersionProperty, value);
			}
		}
		#endregion

		#region Copie

		/// <summary>
		/// Duplication d'un autre objet grille resultat
		/// </summary>
		/// <param name="idGrilleResultat">Résultat de Grille a dulpiquer</param>
		public void Recopie(Guid idGrilleResultat)
		{
			RecopieImplementation(idGrilleResultat);
		}
		#endregion

		#region Private members
		/// <summary>
		/// The factory that created this object is the model itself, so the cast holds for every
		/// instance built by Factory.
		/// </summary>
		private GrilleResultatModel Model
		{
			get
			{
				return (GrilleResultatModel)GetFactory();
			}
		}

		private GrilleResultatObject.Factory.FactoryContext FactoryContext
		{
			get
			{
				return (GrilleResultatObject.Factory.FactoryContext)GetFactory().Context;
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
			// Uses CodeGrille, so the text depends on whether the object came from the mapper or
			// is resolved through its version.
			return string.Format("Résultat grille(Grille={0},id Tranche horizontale={1},id Tranche verticale={2})",
											CodeGrille, IdGrilleTrancheLigneHorizontale, IdGrilleTrancheLigneVerticale);
		}


		#region Validations
		internal void ValidateCompleteExpressions(UbiErrorContainer errors)
		{
            // Only the stored value carries an expression to check; errors are added to the
            // container, not thrown.
            ValidateExpression(Model.ValeurStockeeProperty, errors, null);
        }


		/// <summary>
		/// Expressions are checked only in normal processing. The rule always returns true;
		/// failures surface only through the error container.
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
			// Any saved change to a result cell makes the compiled payroll calculation stale, so
			// it must be recompiled before the next run.
			MainManager.PlanPaieManager.CalculationEngine.InvalidateCompilation();
		}


		private void RecopieImplementation(Guid idGrilleResultat)
		{
			// An unknown id leaves this result unchanged, with no error.
			IGrilleResultat grilleResultat = MainManager.PlanPaieManager.GetGrilleResultatByPK(idGrilleResultat);

			if (grilleResultat != null)
			{
				PaieHelperObject.Duplique(grilleResultat, this, null, true);
			}
		}

		/// <summary>
		///CodeGrille
		/// </summary>
		private string CodeGrilleImplementation
		{
			get
			{
				// An object built by the mapper already carries the grid code as a property, so
				// the relation chain is not walked.
				if (IsFromMapper)
				{
					return (string)GetPropertyValue(Model.CodeGrilleProperty);
				}
				else
				{
					// An empty version id yields null without touching the relation; a missing
					// version or grid also gives null.
					return IdGrilleVersion == Guid.Empty ? null : GrilleVersion?.Grille?.Code;
				}
			}
		}

		/// <summary>
		///ValeurDomaine
		/// </summary>
		private long? ValeurDomaineImplementation
		{
			get
			{
				// Same split as CodeGrille: a mapped object has the domain stored, while one built
				// in memory takes it from the version's grid.
				if (IsFromMapper)
				  {
                    return (long?)GetPropertyValue(Model.ValeurDomaineProperty);
                  }
				  else
				  {
                    // Null when either the version or its grid is not set.
                    return GrilleVersion?.Grille?.ValeurDomaine;
                  }
			}
		}

		#region Factory
		/// <summary>
		/// Factory that instantiate a GrilleResultat Velnefen object.
		/// </summary>
		[Serializable()]
		public sealed class Factory : GrilleResultatModel, IMasterDataFactory
		{
			internal Factory(PaieModel model) : base(model, typeof(GrilleResultatObject), nameof(IGrilleResultat))
			{
				Context = new FactoryContext(this);
			}

			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				return new GrilleResultatObject(this, mainManager);
			}

			public sealed class FactoryContext : PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(GrilleResultatModel model) : base(model)
				{
					FactoryContextConstructorUserCode();
				}

				public GrilleResultatModel Model
				{
					get
					{
						return (GrilleResultatModel)base.Model;
					}
				}

				private void FactoryContextConstructorUserCode()
				{
					// Registers the validation rule once per factory context, so it applies to
					// every result this factory creates.
					AjouteRegleObjet(ReglesObjet.Valide, ValideObjet);
				}

				private bool ValideObjet(IPaieTransactable paieInstance, UbiErrorContainer errorContainer)
				{
					return ((GrilleResultatObject)paieInstance).ValideObjet(errorContainer);
				}
			}
		}
		#endregion

	}
}
