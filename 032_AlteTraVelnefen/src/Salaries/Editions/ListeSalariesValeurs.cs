using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Security.Model;

using Valdera.Script;

using AlteTra.Model;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries.Editions;

namespace AlteTra.Velnefen.Salaries.Editions
{
	/// <summary>
	/// One row of the employee values report: identifier, last name, first name and eight decimal
	/// values, each value normalised by its declared domain on assignment.
	/// </summary>
	[Serializable]
	public class ListeSalariesValeurs : PaieSerializableObject, IListeSalariesValeurs
	{
		/// <summary>
		/// Shared model for every row; the Valeur setters read their property domains from it, so
		/// it must be built before any value is assigned.
		/// </summary>
		public static readonly ListeSalariesValeurs.Factory FACTORY = new ListeSalariesValeurs.Factory();
		
		/// <summary>
		/// Model that both describes the row type under the "IListeSalariesValeurs" name and
		/// creates its instances.
		/// </summary>
		public sealed class Factory : ListeSalariesValeursModel
		{
			/// <summary>
			/// Ties the interface name to the concrete type so the kernel can map one to the other.
			/// </summary>
			private Factory(bool generatedConstructor) : base("IListeSalariesValeurs", typeof(ListeSalariesValeurs))
			{ }
			
			public Factory() : this(true)
			{ }
			
			public override UbiSerializableObject CreateObject(object parent)
			{ return new ListeSalariesValeurs(parent, null); }
			
			/// <summary>
			/// Variant that binds the new row to a main manager; the value setters pass that
			/// manager to the domain conversion.
			/// </summary>
			public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
			{ return new ListeSalariesValeurs(parent, mainManager); }
		}
		
		/// <summary>
		/// Always registers the row against the shared FACTORY model, whatever factory a subclass
		/// might use.
		/// </summary>
		private ListeSalariesValeurs(object parent, UbiMainManager mainManager, bool generatedConstructor) : base(FACTORY, parent, mainManager)
		{}
		
		/// <summary>
		/// Lets a derived type supply its own model instead of the shared FACTORY.
		/// </summary>
		protected ListeSalariesValeurs(ListeSalariesValeursModel factory, object parent, UbiMainManager mainManager) : base(factory, parent, mainManager)
		{}
		
		
		/// <summary>
		/// Matricule, Nom and Prenom are stored as given: no length or required check runs here,
		/// despite the declared length of 25.
		/// </summary>
		private string _matricule;
		/// <summary>
		/// Matricule      
		/// Label textuel : Matricule
		/// Nature de la propriété : Attribut
		/// Classification de la propriété : Public, Modifiable
		/// Requis : Oui, index
		/// Longueur : 25, Domaine : Texte
		/// Propriété ReadOnly : Non
		/// </summary>
		public string Matricule
		{
			get
			{
				return _matricule;
			}
			set
			{
				_matricule = value;
			}
		}
		
		private string _nom;
		/// <summary>
		/// Nom      
		/// Label textuel : Nom
		/// Nature de la propriété : Attribut
		/// Classification de la propriété : Public, Modifiable
		/// Requis : Oui
		/// Longueur : 25, Domaine : Texte
		/// Propriété ReadOnly : Non
		/// </summary>
		public string Nom
		{
			get
			{
				return _nom;
			}
			set
			{
				_nom = value;
			}
		}
		
		private string _prenom;
		/// <summary>
		/// Prenom      
		/// Label textuel : Prenom
		/// Nature de la propriété : Attribut
		/// Classification de la propriété : Public, Modifiable
		/// Requis : Oui
		/// Longueur : 25, Domaine : Texte
		/// Propriété ReadOnly : Non
		/// </summary>
		public string Prenom
		{
			get
			{
				return _prenom;
			}
			set
			{
				_prenom = value;
			}
		}
		
		private decimal _valeur1;
		/// <summary>
		/// Valeur1      
		/// Label textuel : Valeur1
		/// Nature de la propriété : Attribut
		/// Classification de la propriété : Public, Modifiable
		/// Requis : Oui
		/// Rang : 0, Unité : aucune, Signe : Indifférent, Tolérance des décimales : 10
		/// Propriété ReadOnly : Non
		/// </summary>
		public decimal Valeur1
		{
			get
			{
				return _valeur1;
			}
			// Every Valeur setter routes the value through its property domain before storing it,
			// so the stored number can differ from the one assigned; the getter returns the
			// converted value.
			set
			{ _valeur1 = (decimal) FACTORY.Valeur1Property.Domain.ConvertValue(MainManager, value); }
		}
		
		private decimal _valeur2;
		/// <summary>
		/// Valeur2      
		/// Label textuel : Valeur2
		/// Nature de la propriété : Attribut
		/// Classification de la propriété : Public, Modifiable
		/// Requis : Oui
		/// Rang : 0, Unité : aucune, Signe : Indifférent, Tolérance des décimales : 10
		/// Propriété ReadOnly : Non
		/// </summary>
		public decimal Valeur2
		{
			get
			{
				return _valeur2;
			}
			set
			{ _valeur2 = (decimal) FACTORY.Valeur2Property.Domain.ConvertValue(MainManager, value); }
		}
		
		private decimal _valeur7;
		/// <summary>
		/// Valeur7      
		/// Label textuel : Valeur7
		/// Nature de la propriété : Attribut
		/// Classification de la propriété : Public, Modifiable
		/// Requis : Oui
		/// Rang : 0, Unité : aucune, Signe : Indifférent, Tolérance des décimales : 10
		/// Propriété ReadOnly : Non
		/// </summary>
		public decimal Valeur7
		{
			get
			{
				return _valeur7;
			}
			// Valeur7 and Valeur8 are declared between Valeur2 and Valeur3; the order of
			// declaration does not matter, each setter uses its own property.
			set
			{ _valeur7 = (decimal) FACTORY.Valeur7Property.Domain.ConvertValue(MainManager, value); }
		}
		
		private decimal _valeur8;
		/// <summary>
		/// Valeur8      
		/// Label textuel : Valeur8
		/// Nature de la propriété : Attribut
		/// Classification de la propriété : Public, Modifiable
		/// Requis : Oui
		/// Rang : 0, Unité : aucune, Signe : Indifférent, Tolérance des décimales : 10
		/// Propriété ReadOnly : Non
		/// </summary>
		public decimal Valeur8
		{
			get
			{
				return _valeur8;
			}
			set
			{ _valeur8 = (decimal) FACTORY.Valeur8Property.Domain.ConvertValue(MainManager, value); }
		}
		
		private decimal _valeur3;
		/// <summary>
		/// Valeur3      
		/// Label textuel : Valeur3
		/// Nature de la propriété : Attribut
		/// Classification de la propriété : Public, Modifiable
		/// Requis : Oui
		/// Rang : 0, Unité : aucune, Signe : Indifférent, Tolérance des décimales : 10
		/// Propriété ReadOnly : Non
		/// </summary>
		public decimal Valeur3
		{
			get
			{
				return _valeur3;
			}
			set
			{ _valeur3 = (decimal) FACTORY.Valeur3Property.Domain.ConvertValue(MainManager, value); }
		}
		
		private decimal _valeur6;
		/// <summary>
		/// Valeur6      
		/// Label textuel : Valeur6
		/// Nature de la propriété : Attribut
		/// Classification de la propriété : Public, Modifiable
		/// Requis : Oui
		/// Rang : 0, Unité : aucune, Signe : Indifférent, Tolérance des décimales : 10
		/// Propriété ReadOnly : Non
		/// </summary>
		public decimal Valeur6
		{
			get
			{
				return _valeur6;
			}
			set
			{ _valeur6 = (decimal) FACTORY.Valeur6Property.Domain.ConvertValue(MainManager, value); }
		}
		
		private decimal _valeur4;
		/// <summary>
		/// Valeur4      
		/// Label textuel : Valeur4
		/// Nature de la propriété : Attribut
		/// Classification de la propriété : Public, Modifiable
		/// Requis : Oui
		/// Rang : 0, Unité : aucune, Signe : Indifférent, Tolérance des décimales : 10
		/// Propriété ReadOnly : Non
		/// </summary>
		public decimal Valeur4
		{
			get
			{
				return _valeur4;
			}
			set
			{ _valeur4 = (decimal) FACTORY.Valeur4Property.Domain.ConvertValue(MainManager, value); }
		}
		
		private decimal _valeur5;
		/// <summary>
		/// Valeur5      
		/// Label textuel : Valeur5
		/// Nature de la propriété : Attribut
		/// Classification de la propriété : Public, Modifiable
		/// Requis : Oui
		/// Rang : 0, Unité : aucune, Signe : Indifférent, Tolérance des décimales : 10
		/// Propriété ReadOnly : Non
		/// </summary>
		public decimal Valeur5
		{
			get
			{
				return _valeur5;
			}
			set
			{ _valeur5 = (decimal) FACTORY.Valeur5Property.Domain.ConvertValue(MainManager, value); }
		}
		
		/// <summary>
		/// Public entry point; forwards to the private constructor so the shared FACTORY model is
		/// used.
		/// </summary>
		public ListeSalariesValeurs(object parent, UbiMainManager mainManager) : this(parent, mainManager, true)
		{}
		
		/// <summary>
		/// Builds a row with no main manager, which is then the manager handed to the domain
		/// conversion by the value setters.
		/// </summary>
		public ListeSalariesValeurs(object parent) : this(parent, null)
		{}
	} // ListeSalariesValeurs
}// AlteTra.Velnefen.Salaries.Editions
