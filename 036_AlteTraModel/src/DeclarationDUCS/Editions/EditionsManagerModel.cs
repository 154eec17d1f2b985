using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;


namespace AlteTra.Model.DeclarationDUCS.Editions
{

	/// <summary>
	/// Classe modèle des instances de IEditionsManager.
	/// L'instance par défaut est EditionsManager
	/// </summary>
	[Serializable]
	public abstract class EditionsManagerModel : PaieTransactableModel
	{
		/// <summary>
		/// Initialisation des factories.
		/// </summary>
		protected abstract void InitSubFactories();

		#region Subfactories

		/// <summary>
		/// Factory des instance IListeRubriquesDucs
		/// </summary>
		public ListeRubriquesDucsModel ListeRubriquesDucsModel
		{
			get;
			protected set;
		}

		/// <summary>
		/// Factory des instance IListeRubriquesDucsRetraite
		/// </summary>
		public ListeRubriquesDucsRetraiteModel ListeRubriquesDucsRetraiteModel
		{
			get;
			protected set;
		}

		#endregion

		/// <summary>
		/// Constructeur d'une classe modèle d'une classe manager
		/// </summary>
		protected EditionsManagerModel(UbiBaseWorld world, Type type, string name, string externalName) : base(world, type, name, externalName)
		{
			// The class is flagged as a manager before its sub-factories are created, so those
			// factories can already see it as a manager.
			SetIsManager();
			// Derived classes must assign both factory properties in this call. Until they do, the
			// properties stay null.
			InitSubFactories();

		}
	}
}
