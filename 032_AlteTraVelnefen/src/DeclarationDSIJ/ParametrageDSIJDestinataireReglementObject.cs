using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using AlteTra.Velnefen.Declarations;
using AlteTra.Model.DeclarationDSIJ;


namespace AlteTra.Velnefen.DeclarationDSIJ
{
/// <summary>
/// Représente les paramétrages du destinataire du réglement : caisse(s) concernée(s).
/// </summary>
	[Serializable]
	public sealed class ParametrageDSIJDestinataireReglementObject
		:
		ParametrageDeclarationEtablissementObject,
		IParametrageDSIJDestinataireReglement
	{
		#region Fonctions internes et constructeurs

		/// <summary>
		/// Méthode interne.
		/// Constructeur interne.
		/// Ne doit être utilisé que par le système.
		/// </summary>
		/// <param name='model'>instance du modèle associé à cet objet</param>
		/// <param name='mainMng'>le manager associé à cet objet</param>
		private ParametrageDSIJDestinataireReglementObject(ParametrageDSIJDestinataireReglementModel model, UbiMainManager mainMng)
			:
			base(model, mainMng)
		{
			// Runs last, after the base constructor has attached the model and the manager. The
			// hook is empty.
			this._constructorUserCode();
		}

		/// <summary>
		/// Méthode interne.
		/// Accède au modèle de l'occurrence.
		/// </summary>
		private ParametrageDSIJDestinataireReglementModel _getModel()
		{
			// The factory of an instance is its model. Factory derives from
			// ParametrageDSIJDestinataireReglementModel, so the cast holds for every instance
			// built by NewInstance.
			return (ParametrageDSIJDestinataireReglementModel)this.GetFactory();
		}

		/// <summary>
		/// Méthode interne.
		/// Accède au modèle du contexte de l'occurrence (si cette dernière existe).
		/// </summary>
		private ParametrageDSIJDestinataireReglementObject.Factory.FactoryContext _getFactoryContext()
		{
			// Factory's constructor always sets Context to this FactoryContext type, so the cast
			// holds for instances of that factory.
			return (ParametrageDSIJDestinataireReglementObject.Factory.FactoryContext)this.GetFactory().Context;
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
			ParametrageDSIJDestinataireReglementModel
		{
			#region Constructeur et autres fonctions internes

			/// <summary>
			/// Méthode interne.
			/// Constructeur.
			/// </summary>
			/// <param name='model'>Le modèle associé à cette fabrique.</param>
			internal Factory(AlteTra.Model.Main.PaieModel model)
				:
				base(model, typeof(ParametrageDSIJDestinataireReglementObject), @"IParametrageDSIJDestinataireReglement")
			{
				// The context is created after the base constructor and receives this factory as
				// its model. _getFactoryContext depends on this assignment.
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
				// The constructor is private, so instances come only from this nested factory,
				// which passes itself as the model.
				return new ParametrageDSIJDestinataireReglementObject(this, mainMng);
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
				ParametrageDeclarationEtablissementObject.Factory.FactoryContext
			{
				#region Constructeur et autres fonctions internes

				/// <summary>
				/// Méthode interne.
				/// Constructeur.
				/// </summary>
				/// <param name='model'>Le modèle associé au contexte de fabrique.</param>
				internal FactoryContext(ParametrageDSIJDestinataireReglementModel model)
					:
					base(model)
				{
					// The hook is called after the base context constructor and is empty.
					this._factoryContextConstructorUserCode();
				}

				#endregion
				#region Autres fonctions du contexte de fabrication d'occurrence

				/// <summary>
				/// Retourne le modèle MDA associé au contexte de fabrique.
				/// </summary>
				public new ParametrageDSIJDestinataireReglementModel Model
				{
					get
					{
						// Narrows the base Model. The context is only built with a
						// ParametrageDSIJDestinataireReglementModel, so the cast holds.
						return (ParametrageDSIJDestinataireReglementModel)base.Model;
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
