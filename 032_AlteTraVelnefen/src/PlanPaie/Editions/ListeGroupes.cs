using System;
using Valdera.Kernel.Meta;
using AlteTra.Model.PlanPaie.Editions;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using AlteTra.Model.Main;

namespace AlteTra.Velnefen.PlanPaie.Editions
{
	/// <summary>
	/// Groupe d'éditions.
	/// </summary>
	[Serializable]
	public class ListeGroupes : PaieSerializableObject,
		IListeGroupes
	{
		#region Attributes
		/// <summary>
		///  Code du groupe d'éditions.
		/// </summary>
		private string _code;

		/// <summary>
		///  Libellé du groupe d'éditions.
		/// </summary>
		private string _libelle;
		#endregion//Attributes
		#region Properties

		/// <summary>
		///  Code du groupe d'éditions.
		/// </summary>
		public string Code
		{
			get { return _code; }
			set { _code = value; }
		}//ListeGroupes.Code

		/// <summary>
		///  Libellé du groupe d'éditions.
		/// </summary>
		public string Libelle
		{
			get { return _libelle; }
			set { _libelle = value; }
		}//ListeGroupes.Libelle
		#endregion//Properties

		#region Relations
		#region Child relation
		/// <summary>
		///  Compteur associé à un groupe d'éditions.
		/// </summary>
		private UbiList<IListeGroupes_Compteurs> _listeCompteursAssocies = ((ListeGroupes_CompteursModel)Valdera.Kernel.Meta.UbiDomain.ForType(typeof(IListeGroupes_Compteurs))).NewCollection();
		/// <summary>
		///  Rubrique associée à un groupe d'éditions.
		/// </summary>
		private UbiList<IListeGroupes_Rubriques> _listeRubriquesAssociees = ((ListeGroupes_RubriquesModel)Valdera.Kernel.Meta.UbiDomain.ForType(typeof(IListeGroupes_Rubriques))).NewCollection();
		/// <summary>
		///  Variable associée à un groupe d'éditions.
		/// </summary>
		private UbiList<IListeGroupes_Variables> _listeVariablesAssociees = ((ListeGroupes_VariablesModel)Valdera.Kernel.Meta.UbiDomain.ForType(typeof(IListeGroupes_Variables))).NewCollection();
		/// <summary>
		///  Compteur associé à un groupe d'éditions.
		/// </summary>
		public UbiList<IListeGroupes_Compteurs> ListeCompteursAssocies
		{
			// The property has no setter: callers change the list's contents, not the list itself.
			get { return _listeCompteursAssocies; }
		}//ListeGroupes.ListeCompteursAssocies

		/// <summary>
		///  Rubrique associée à un groupe d'éditions.
		/// </summary>
		public UbiList<IListeGroupes_Rubriques> ListeRubriquesAssociees
		{
			get { return _listeRubriquesAssociees; }
		}//ListeGroupes.ListeRubriquesAssociees

		/// <summary>
		///  Variable associée à un groupe d'éditions.
		/// </summary>
		public UbiList<IListeGroupes_Variables> ListeVariablesAssociees
		{
			get { return _listeVariablesAssociees; }
		}//ListeGroupes.ListeVariablesAssociees

		#endregion//Child relation
		#endregion//Relations
		#region Constructors

		/// <summary>
		///		Initialise l'instance, déclenched'abord la construction de la classe parent puis de la classe courante.
		/// </summary>
		private ListeGroupes(object parent, UbiMainManager mainManager, bool generatedConstructor)
			: base(FACTORY, parent, mainManager)
		{

		}//ListeGroupes.ListeGroupes()

		/// <summary>
		///		Initialise l'instance.
		/// </summary>
		public ListeGroupes(object parent, UbiMainManager mainManager) : this(parent, mainManager, true)
		{
		}//ListeGroupes.ListeGroupes()
		/// <summary>
		///		Initialise l'instance.
		/// </summary>
		public ListeGroupes(object parent) : this(parent, null)
		{
		}//ListeGroupes.ListeGroupes()

		/// <summary>
		///		Initialise une instance d'un objet.
		/// </summary>
		/// <param name="factory">Fabrique de la classe à instancier.</param>
		/// <param name="parent">Parent associé.</param>
		/// <param name="mainManager">Manager porteur de l'instance.</param>
		protected ListeGroupes(ListeGroupesModel factory, object parent,
									UbiMainManager mainManager)
									: base(factory, parent, mainManager)
		{
		}//ListeGroupes.ListeGroupes()
		#endregion//Constructors

		#region Public factory instance
		/// <summary>
		/// Fabrique de la classe ListeGroupes.
		/// </summary>
		public static readonly Factory FACTORY = new Factory();
		#endregion//Public factory instance

		#region Inner class : Factory
		/// <summary>
		/// Classe de fabrication de l'objet métier "AlteTra.Velnefen.PlanPaie.Editions.ListeGroupes".
		/// </summary>
		public sealed class Factory : ListeGroupesModel
		{
			#region Implementation
			#region Constructors
			/// <summary>
			///		Initialise l'instance.
			/// </summary>
			public Factory() : this(true)
			{
			}//Factory.Factory()
			/// <summary>
			///		Initialise l'instance.
			/// </summary>
			/// <param name="generatedConstructor">Pour signaler la construction générée.</param>
			private Factory(bool generatedConstructor) : base("IListeGroupes", typeof(ListeGroupes))
			{
			}//Factory.Factory()
			#endregion

			#region Maintenance code
			#endregion//Maintenance code

			#region Methods
			/// <summary>
			/// Crée une instance de l'objet métier.
			/// </summary>
			/// <param name="parent">Obet parent.</param>
			/// <returns>Retourne l'instance.</returns>
			public override UbiSerializableObject CreateObject(object parent)
			{
				// Creates the object without a manager, so it is not attached to any main manager.
				return new ListeGroupes(parent, null);
			}//Factory.CreateObject()
			/// <summary>
			/// Crée une instance de l'objet métier.
			/// </summary>
			/// <param name="parent">Objet parent.</param>
			/// <param name="mainManager">Manager porteur de l'instance.</param>
			/// <returns>Retourne l'instance.</returns>
			public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
			{
				return new ListeGroupes(parent, mainManager);
			}//Factory.CreateObject()
			#endregion//Methods
			#endregion//Implementation
		}//ListeGroupes.Factory
		#endregion//Inner class : Factory
	}//ListeGroupes
}//AlteTra.VelneFen.PlanPaie.Editions
