using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using AlteTra.Velnefen.Main;
using AlteTra.Model.DeclarationDSIJ;


namespace AlteTra.Velnefen.DeclarationDSIJ
{
/// <summary>
/// Identité de subrogeant ou du tiers payeur (personne physique ou morale) d'indemnités versées directement de la part de l'organisme de sécurité sociale, à l'employeur ou au salarié.
/// </summary>
	[Serializable]
	public sealed class DSIJSubrogationObject
		:
		PaieObject,
		IDSIJSubrogation
	{
		/// <summary>
		/// Declared first in the class, but called at the end of the constructor, after the base
		/// constructor. It is empty.
		/// </summary>
		private void _constructorUserCode()
		{
		}

		#region Propriétés

		/// <summary>
		/// Définit la date de début de la période d'indemnisation liée à la subrogation.
		/// </summary>
		public UbiDate Debut
		{
			get
			{
				// Values live in the model-described store. Every accessor resolves its descriptor
				// through _getModel().
				return this.DatePropertyValue(this._getModel().DebutProperty);
			}
			set
			{
				this.SetDatePropertyValue(this._getModel().DebutProperty, value);
			}
		}

		/// <summary>
		/// Définit la date de fin de la période d'indemnisation liée à la subrogation.
		/// </summary>
		public UbiDate Fin
		{
			get
			{
				// Debut and Fin are stored independently. Nothing in this class checks that Debut
				// is not after Fin.
				return this.DatePropertyValue(this._getModel().FinProperty);
			}
			set
			{
				this.SetDatePropertyValue(this._getModel().FinProperty, value);
			}
		}

		/// <summary>
		/// Numéro SIRET du subrogeant ou du tiers payeur sur 14 positions. 
		/// </summary>
		public string Siret
		{
			get
			{
				return this.StringPropertyValue(this._getModel().SiretProperty);
			}
			// The setter stores the value as given, without a length check.
			set
			{
				this.SetStringPropertyValue(this._getModel().SiretProperty, value);
			}
		}

		/// <summary>
		/// Identifiant interne du DSIJ de la subrogation.
		/// </summary>
		public Guid IdDSIJ
		{
			get
			{
				return this.GuidPropertyValue(this._getModel().IdDSIJProperty);
			}
			// This setter stores only the key. It does not update the DSIJ relation in this class.
			set
			{
				this.SetGuidPropertyValue(this._getModel().IdDSIJProperty, value);
			}
		}

		/// <summary>
		/// Mention selon laquelle le salaire a été maintenu pendant la période d'indemnisation subrogée si l'employeur a versé directement au salarié sa rémunération.
		/// </summary>
		public string MaintienSalaire
		{
			get
			{
				return this.StringPropertyValue(this._getModel().MaintienSalaireProperty);
			}
			set
			{
				this.SetStringPropertyValue(this._getModel().MaintienSalaireProperty, value);
			}
		}

		/// <summary>
		/// IBAN1 through IBAN8 hold successive parts of the account number. IBAN joins them after
		/// IBANPaysChk.
		/// </summary>
		public string IBAN1
		{
			get
			{
				return this.StringPropertyValue(this._getModel().IBAN1Property);
			}
			set
			{
				this.SetStringPropertyValue(this._getModel().IBAN1Property, value);
			}
		}

		public string IBAN2
		{
			get
			{
				return this.StringPropertyValue(this._getModel().IBAN2Property);
			}
			set
			{
				this.SetStringPropertyValue(this._getModel().IBAN2Property, value);
			}
		}

		public string IBAN3
		{
			get
			{
				return this.StringPropertyValue(this._getModel().IBAN3Property);
			}
			set
			{
				this.SetStringPropertyValue(this._getModel().IBAN3Property, value);
			}
		}

		public string IBAN4
		{
			get
			{
				return this.StringPropertyValue(this._getModel().IBAN4Property);
			}
			set
			{
				this.SetStringPropertyValue(this._getModel().IBAN4Property, value);
			}
		}

		public string IBAN5
		{
			get
			{
				return this.StringPropertyValue(this._getModel().IBAN5Property);
			}
			set
			{
				this.SetStringPropertyValue(this._getModel().IBAN5Property, value);
			}
		}

		public string IBAN6
		{
			get
			{
				return this.StringPropertyValue(this._getModel().IBAN6Property);
			}
			set
			{
				this.SetStringPropertyValue(this._getModel().IBAN6Property, value);
			}
		}

		public string IBAN7
		{
			get
			{
				return this.StringPropertyValue(this._getModel().IBAN7Property);
			}
			set
			{
				this.SetStringPropertyValue(this._getModel().IBAN7Property, value);
			}
		}

		/// <summary>
		/// Read-only and recomputed on each read from the stored parts. To change it, set
		/// IBANPaysChk and IBAN1 through IBAN8.
		/// </summary>
		public string IBAN
		{
			get
			{
				return this._iBANImplementation;
			}
		}

		public string IBAN8
		{
			get
			{
				return this.StringPropertyValue(this._getModel().IBAN8Property);
			}
			set
			{
				this.SetStringPropertyValue(this._getModel().IBAN8Property, value);
			}
		}

		/// <summary>
		/// IBANPaysChk is the first segment of the assembled IBAN.
		/// </summary>
		public string IBANPaysChk
		{
			get
			{
				return this.StringPropertyValue(this._getModel().IBANPaysChkProperty);
			}
			set
			{
				this.SetStringPropertyValue(this._getModel().IBANPaysChkProperty, value);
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
				return (IDSIJ)this.GetPropertyValue(this._getModel().DSIJProperty);
			}
			// This setter sets only the relation. It does not write IdDSIJ in this class, so the
			// two can differ if only one is set.
			set
			{
				this.SetPropertyValue(this._getModel().DSIJProperty, value);
			}
		}

		#endregion
		#region Fonctions du contrat de l'objet VELNEFEN

		/// <summary>
		/// Méthode interne.
		/// Implémentation de <see cref="IBAN" />.
		/// </summary>
		private string _iBANImplementation
		{
			get
			{
				// The order is fixed: IBANPaysChk, then IBAN1 to IBAN8. C# string concatenation
				// treats a null part as empty, so unset parts are skipped without error. For
				// example, "AB12" + "3456" + six nulls gives "AB123456". When every part is null,
				// the result is an empty string.
				return this.IBANPaysChk
						+  this.IBAN1
						+  this.IBAN2
						+  this.IBAN3
						+  this.IBAN4
						+  this.IBAN5
						+  this.IBAN6
						+  this.IBAN7
						+  this.IBAN8;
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
		private DSIJSubrogationObject(DSIJSubrogationModel model, UbiMainManager mainMng)
			:
			base(model, mainMng)
		{
			// The hook runs after the base constructor has attached the model and the manager.
			this._constructorUserCode();
		}

		/// <summary>
		/// Méthode interne.
		/// Accède au modèle de l'occurrence.
		/// </summary>
		private DSIJSubrogationModel _getModel()
		{
			// The factory of an instance is its model. Factory derives from DSIJSubrogationModel,
			// so the cast holds for instances from NewInstance.
			return (DSIJSubrogationModel)this.GetFactory();
		}

		/// <summary>
		/// Méthode interne.
		/// Accède au modèle du contexte de l'occurrence (si cette dernière existe).
		/// </summary>
		private DSIJSubrogationObject.Factory.FactoryContext _getFactoryContext()
		{
			// Factory's constructor always assigns a context of this type, so the cast holds.
			return (DSIJSubrogationObject.Factory.FactoryContext)this.GetFactory().Context;
		}

		#endregion
		#region Fabrique et contexte de fabrication d'occurrence

		/// <summary>
		/// Classe de la fabrique.
		/// </summary>
		[Serializable]
		public sealed class Factory
			:
			DSIJSubrogationModel
		{
			#region Constructeur et autres fonctions internes

			/// <summary>
			/// Méthode interne.
			/// Constructeur.
			/// </summary>
			/// <param name='model'>Le modèle associé à cette fabrique.</param>
			internal Factory(AlteTra.Model.Main.PaieModel model)
				:
				base(model, typeof(DSIJSubrogationObject), @"IDSIJSubrogation")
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
				return new DSIJSubrogationObject(this, mainMng);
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
				#region Fonctions du contrat de l'objet
				
				/// <summary>
				/// Méthode interne.
				/// Code définissable dans le contexte
				/// Ne pas utiliser cette méthode en dehors des méthodes internes).
				/// </summary>
				private void _factoryContextConstructorUserCode()
				{
				}

				#endregion
				#region Constructeur et autres fonctions internes

				/// <summary>
				/// Méthode interne.
				/// Constructeur.
				/// </summary>
				/// <param name='model'>Le modèle associé au contexte de fabrique.</param>
				internal FactoryContext(DSIJSubrogationModel model)
					:
					base(model)
				{
					// The hook is declared above the constructor but runs only here, after the
					// base context constructor.
					this._factoryContextConstructorUserCode();
				}

				#endregion
				#region Autres fonctions du contexte de fabrication d'occurrence

				/// <summary>
				/// Retourne le modèle MDA associé au contexte de fabrique.
				/// </summary>
				public new DSIJSubrogationModel Model
				{
					get
					{
					// Narrows the base Model. The context is only built with a
					// DSIJSubrogationModel.
					return (DSIJSubrogationModel)base.Model;
					}
				}

				#endregion
			}

			#endregion
		}

		#endregion
	}
}
