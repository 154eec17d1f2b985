namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
	using System.Collections.Generic;
	using AlteTra.Model.Main;
	using AlteTra.Model.LienPaieExterne;
	using AlteTra.Model.PlanPaie;
	using AlteTra.Model.Salaries;
	using AlteTra.Model.Dossier;
	using Valdera.Kernel.Meta;
	using Valdera.Kernel.Util;

	
	/// <summary>
	/// Reconnait 1 élément enfant, porte 1 valeur
	/// </summary>
	internal class ElementsImport
	{
		#region Fields

		/// <summary>
		/// Nom de l'élément
		/// </summary>
		private readonly string _Name;

		/// <summary>
		/// Elément parent
		/// </summary>
		private readonly ElementsImport _Parent;

		/// <summary>
		/// Stockage des valeurs + nom adaptaté => valeur
		/// </summary>
		private Dictionary<string, string> _Valeurs = new Dictionary <string, string> ();

		/// <summary>
		/// Stockage des sous éléments
		/// </summary>
		private List<ElementsImport> _Elements = new List<ElementsImport>();

		#endregion Fields

		
	
		#region Constructors

		/// <summary>
		/// The parent link lets a reader climb back up the element tree; a root element has a null
		/// parent.
		/// </summary>
		public ElementsImport (string name, ElementsImport parent)
		{
			_Name = name;
			_Parent = parent; 
		}

	
		#endregion Constructors

		#region Properties

		public string Name
		{
			get { return _Name; }
		}

		public ElementsImport Parent
		{
			get { return _Parent; }
		}

		/// <summary>
		/// Values are keyed by adapted name; adding the same name twice throws, because
		/// Dictionary.Add rejects duplicates.
		/// </summary>
		public Dictionary<string, string> Valeurs
		{
			get { return _Valeurs; }
		}
		
		public List<ElementsImport> Elements
		{
			get { return _Elements; }
		}

		#endregion Properties	
	}
}
