using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using AlteTra.Velnefen.Main;
using AlteTra.Model.DeclarationDSIJ;


namespace AlteTra.Velnefen.DeclarationDSIJ
{
/// <summary>
/// Représente le DSIJ émetteur correspondant à un DSIJ
/// </summary>
	[Serializable]
	public sealed class DSIJEmetteurObject
		:
		PaieObject,
		IDSIJEmetteur
	{
		#region Propriétés

		/// <summary>
		/// Identifiant interne du DSIJ de l'émetteur.
		/// </summary>
		public Guid IdDSIJ
		{
			get
			{
				// Values live in the store described by the model, not in fields. Every accessor
				// resolves its property descriptor through _getModel().
				return this.GuidPropertyValue(this._getModel().IdDSIJProperty);
			}
			set
			{
				// This setter stores only the key. It does not update the DSIJ relation in this
				// class.
				this.SetGuidPropertyValue(this._getModel().IdDSIJProperty, value);
			}
		}

		/// <summary>
		/// Siret de l'établissement émetteur du DSIJ.
		/// </summary>
		public string Siret
		{
			get
			{
				// Stored as given, with no length or format check in this class.
				return this.StringPropertyValue(this._getModel().SiretProperty);
			}
			set
			{
				this.SetStringPropertyValue(this._getModel().SiretProperty, value);
			}
		}

		/// <summary>
		/// Email de l'établissement émetteur du DSIJ.
		/// </summary>
		public string Email
		{
			get
			{
				// Stored as given, with no format check in this class.
				return this.StringPropertyValue(this._getModel().EmailProperty);
			}
			set
			{
				this.SetStringPropertyValue(this._getModel().EmailProperty, value);
			}
		}

		/// <summary>
		/// Civilité du signataire dans l'établissement émetteur du DSIJ.
		/// </summary>
		public string Civilite
		{
			get
			{
				// The signatory fields (Civilite, NomUsage, Prenom, NomFamille) are independent.
				// Nothing here requires them to be set together.
				return this.StringPropertyValue(this._getModel().CiviliteProperty);
			}
			set
			{
				this.SetStringPropertyValue(this._getModel().CiviliteProperty, value);
			}
		}

		/// <summary>
		/// Nom du signataire dans l'établissement émetteur du DSIJ.
		/// </summary>
		public string NomUsage
		{
			get
			{
				return this.StringPropertyValue(this._getModel().NomUsageProperty);
			}
			set
			{
				this.SetStringPropertyValue(this._getModel().NomUsageProperty, value);
			}
		}

		/// <summary>
		/// Prénom du signataire dans l'établissement émetteur du DSIJ.
		/// </summary>
		public string Prenom
		{
			get
			{
				return this.StringPropertyValue(this._getModel().PrenomProperty);
			}
			set
			{
				this.SetStringPropertyValue(this._getModel().PrenomProperty, value);
			}
		}

		/// <summary>
		/// Nom de famille du signataire dans l'établissement émetteur du DSIJ.
		/// </summary>
		public string NomFamille
		{
			get
			{
				return this.StringPropertyValue(this._getModel().NomFamilleProperty);
			}
			set
			{
				this.SetStringPropertyValue(this._getModel().NomFamilleProperty, value);
			}
		}

		/// <summary>
		/// Code postal de l'établissement émetteur du DSIJ.
		/// </summary>
		public string CodePostal
		{
			get
			{
				// Stored as given, with no length or format check in this class.
				return this.StringPropertyValue(this._getModel().CodePostalProperty);
			}
			set
			{
				this.SetStringPropertyValue(this._getModel().CodePostalProperty, value);
			}
		}

		/// <summary>
		/// Ville de l'établissement émetteur du DSIJ.
		/// </summary>
		public string Ville
		{
			get
			{
				return this.StringPropertyValue(this._getModel().VilleProperty);
			}
			set
			{
				this.SetStringPropertyValue(this._getModel().VilleProperty, value);
			}
		}

		/// <summary>
		/// <p>
		/// Accesseur de la propriété.
		/// </p>
		///
		/// Retourne le DSIJ correspondant à la relation entre cette occurrence et une occurrence de DSIJ.
		/// <p>
		///
		/// Affecte le DSIJ correspondant à la relation entre cette occurrence et une occurrence de DSIJ.
		/// </p>
		/// </summary>
		public IDSIJ DSIJ
		{
			get
			{
				// The relation value is returned as object and cast. A null value passes the cast
				// unchanged.
				return (IDSIJ)this.GetPropertyValue(this._getModel().DSIJProperty);
			}
			set
			{
				// This setter sets only the relation. It does not write IdDSIJ in this class, so
				// the two can differ if only one is set.
				this.SetPropertyValue(this._getModel().DSIJProperty, value);
			}
		}

		#endregion
		#region Fonctions internes et constructeurs

		/// <summary>
		/// Méthode interne.
		/// Constructeur interne.
		/// Ne doit être utilisé que par le système.
		/// </summary>
		/// <param name='model'>instance du modèle associé à cet objet</param>
		/// <param name='mainMng'>le manager associé à cet objet</param>
		private DSIJEmetteurObject(DSIJEmetteurModel model, UbiMainManager mainMng)
			:
			base(model, mainMng)
		{
			// The hook runs after the base constructor has attached the model and the manager. It
			// is empty.
			this._constructorUserCode();
		}

		/// <summary>
		/// Méthode interne.
		/// Accède au modèle de l'occurrence.
		/// </summary>
		private DSIJEmetteurModel _getModel()
		{
			// The factory of an instance is its model. Factory derives from DSIJEmetteurModel, so
			// the cast holds for instances from NewInstance.
			return (DSIJEmetteurModel)this.GetFactory();
		}

		/// <summary>
		/// Méthode interne.
		/// Accède au modèle du contexte de l'occurrence (si cette dernière existe).
		/// </summary>
		private DSIJEmetteurObject.Factory.FactoryContext _getFactoryContext()
		{
			// Factory's constructor always assigns a context of this type, so the cast holds.
			return (DSIJEmetteurObject.Factory.FactoryContext)this.GetFactory().Context;
		}

		/// <summary>
		/// Méthode interne.
		/// Point d'entrée pour le code à appeler à la fin du constructeur de l'objet.
		/// </summary>
		private void _constructorUserCode()
		{
		}

		#endregion
		#region Fabrique et contexte de fabrication d'occurrence

		/// <summary>
		/// Classe de la fabrique.
		/// </summary>
		[Serializable]
		public sealed class Factory
			:
			DSIJEmetteurModel
		{
			#region Constructeur et autres fonctions internes

			/// <summary>
			/// Méthode interne.
			/// Constructeur.
			/// </summary>
			/// <param name='model'>Le modèle associé à cette fabrique.</param>
			internal Factory(AlteTra.Model.Main.PaieModel model)
				:
				base(model, typeof(DSIJEmetteurObject), @"IDSIJEmetteur")
			{
			// Must follow the base constructor, because the context takes this factory as its
			// model.
			this.Context = new FactoryContext(this);
			}

			#endregion
			#region Fonctions du contrat du meta modèle

			/// <summary>
			/// <p>
			/// Crée une nouvelle occurrence.
			/// </p>
			/// </summary>
			/// <param name='mainMng'>le <see cref='UbiMainManager' /> associé à l'occurrence</param>
			public override UbiBaseObject NewInstance(UbiMainManager mainMng)
			{
				// The constructor is private, so only this factory creates instances, passing
				// itself as the model.
				return new DSIJEmetteurObject(this, mainMng);
			}

			#endregion
			#region Contexte de fabrication des occurrences

			/// <summary>
			/// <p>
			/// Classe représentant le contexte de fabrication d'occurrences pour ce type d'objet.
			///	</p>
			/// Un contexte de fabrication associé à une fabrique d'occurrences permet à un objet de disposer
			/// de services spécialisés pour la création d'occurrences dans un endroit donné.
			/// Par exemple une occurrence est associée à un pays. Si l'on dispose d'une occurrence de cet objet,
			/// il est possible d'accéder à la fabrique d'occurrences pour fabriquer de nouvelles occurrences,
			/// mais pas du contexte de cette fabrique.
			/// Le contexte permet d'accéder à ses services.
			/// </summary>
			public sealed class FactoryContext
				:
				PaieObject.Factory.FactoryContext
			{
				#region Constructeur et autres fonctions internes

				/// <summary>
				/// Méthode interne.
				/// Constructeur.
				/// </summary>
				/// <param name='model'>Le modèle associé au contexte de fabrique.</param>
				internal FactoryContext(DSIJEmetteurModel model)
					:
					base(model)
				{
					// The hook runs after the base context constructor and is empty.
					this._factoryContextConstructorUserCode();
				}

				#endregion
				#region Autres fonctions du contexte de fabrication d'occurrence

				/// <summary>
				/// Retourne le modèle MDA associé au contexte de fabrique.
				/// </summary>
				public new DSIJEmetteurModel Model
				{
					get
					{
					// Narrows the base Model. The context is only built with a DSIJEmetteurModel.
					return (DSIJEmetteurModel)base.Model;
					}
				}

				/// <summary>
				/// Méthode interne.
				/// Code définissable dans le contexte
				/// Ne pas utiliser cette méthode en dehors des méthodes internes).
				/// </summary>
				private void _factoryContextConstructorUserCode()
				{
				}

				#endregion
			}

			#endregion
		}

		#endregion
	}
}
