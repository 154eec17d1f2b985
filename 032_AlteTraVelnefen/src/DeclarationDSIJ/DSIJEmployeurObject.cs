/*
 * Exposes a persisted employer record as typed properties, each getter and setter reading or
 * writing through a property descriptor taken from the model that built the object. The nested
 * Factory is that model. Its constructor creates its own FactoryContext, and NewInstance calls the
 * private constructor, passing the factory itself as the model, which is what lets the casts in
 * _getModel and _getFactoryContext succeed. All members except DSIJ carry plain string or Guid
 * values, while DSIJ holds a reference to another object.
 */
namespace AlteTra.Velnefen.DeclarationDSIJ
{
using System;

using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using Valdera;

using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDSIJ;

/// <summary>
/// <para>Classe DSIJEmployeurObject.</para>
/// </summary>
/// <remarks>
/// DSIJEmployeurObject is a persistable object.
/// </remarks>
[Serializable()]
public sealed class DSIJEmployeurObject : PaieObject, IDSIJEmployeur
{
	#region Blocs de code spécifique
	#region constructeur
	/// <summary>
	/// Empty hook run as the last constructor step, after the base constructor has received the
	/// model and manager.
	/// </summary>
	private void _constructorUserCode() { }
	#endregion
	#endregion

	#region Constructeur avec initialisation
	//Constructeur privé pour initialisation
	private DSIJEmployeurObject(DSIJEmployeurModel model, UbiMainManager mainMng) : base(model, mainMng)
	{
		// Runs after the base constructor, so any code placed in the hook can already reach the
		// model through _getModel.
		_constructorUserCode();
	}
	#endregion

	#region Props
	public Guid IdDSIJ
	{
		get
		{
			return GuidPropertyValue(_getModel().IdDSIJProperty);
		}
		set
		{
			SetGuidPropertyValue(_getModel().IdDSIJProperty, value);
		}
	}
	public string Siret
	{
		get
		{
			return StringPropertyValue(_getModel().SiretProperty);
		}
		set
		{
			SetStringPropertyValue(_getModel().SiretProperty, value);
		}
	}
	public string NomVoie
	{
		get
		{
			return StringPropertyValue(_getModel().NomVoieProperty);
		}
		set
		{
			SetStringPropertyValue(_getModel().NomVoieProperty, value);
		}
	}
	public string MentionDistribution
	{
		get
		{
			return StringPropertyValue(_getModel().MentionDistributionProperty);
		}
		set
		{
			SetStringPropertyValue(_getModel().MentionDistributionProperty, value);
		}
	}
	public string NomPays
	{
		get
		{
			return StringPropertyValue(_getModel().NomPaysProperty);
		}
		set
		{
			SetStringPropertyValue(_getModel().NomPaysProperty, value);
		}
	}
	public string Telephone
	{
		get
		{
			return StringPropertyValue(_getModel().TelephoneProperty);
		}
		set
		{
			SetStringPropertyValue(_getModel().TelephoneProperty, value);
		}
	}
	public string RaisonSociale
	{
		get
		{
			return StringPropertyValue(_getModel().RaisonSocialeProperty);
		}
		set
		{
			SetStringPropertyValue(_getModel().RaisonSocialeProperty, value);
		}
	}
	public string Civilite
	{
		get
		{
			return StringPropertyValue(_getModel().CiviliteProperty);
		}
		set
		{
			SetStringPropertyValue(_getModel().CiviliteProperty, value);
		}
	}
	public string NomUsage
	{
		get
		{
			return StringPropertyValue(_getModel().NomUsageProperty);
		}
		set
		{
			SetStringPropertyValue(_getModel().NomUsageProperty, value);
		}
	}
	public string Prenom
	{
		get
		{
			return StringPropertyValue(_getModel().PrenomProperty);
		}
		set
		{
			SetStringPropertyValue(_getModel().PrenomProperty, value);
		}
	}
	public string NomFamille
	{
		get
		{
			return StringPropertyValue(_getModel().NomFamilleProperty);
		}
		set
		{
			SetStringPropertyValue(_getModel().NomFamilleProperty, value);
		}
	}
	public string TypePersonneMorale
	{
		get
		{
			return StringPropertyValue(_getModel().TypePersonneMoraleProperty);
		}
		set
		{
			SetStringPropertyValue(_getModel().TypePersonneMoraleProperty, value);
		}
	}
	public string CodePostal
	{
		get
		{
			return StringPropertyValue(_getModel().CodePostalProperty);
		}
		set
		{
			SetStringPropertyValue(_getModel().CodePostalProperty, value);
		}
	}
	public string Ville
	{
		get
		{
			return StringPropertyValue(_getModel().VilleProperty);
		}
		set
		{
			SetStringPropertyValue(_getModel().VilleProperty, value);
		}
	}
	/// <summary>
	/// Unlike the other members, this one goes through the untyped GetPropertyValue and
	/// SetPropertyValue, so it holds an object reference rather than a typed scalar.
	/// </summary>
	public IDSIJ DSIJ
	{
		get
		{
			// A stored null comes back as null; a stored value of another type makes this cast
			// throw InvalidCastException.
			return (IDSIJ)GetPropertyValue(_getModel().DSIJProperty);
		}
		set
		{
			SetPropertyValue(_getModel().DSIJProperty, value);
		}
	}
	#endregion

	#region Lecture des champs form EN MODE READ
	/// <summary>
	/// GetFactory returns the model given at construction, which Factory.NewInstance sets to the
	/// Factory itself, a DSIJEmployeurModel subclass, so this cast holds.
	/// </summary>
	private DSIJEmployeurModel _getModel()
	{
		return (DSIJEmployeurModel) GetFactory();
	}
	#endregion

	#region Ecriture des champs form EN MODE EDIT
	#endregion

	#region Acces au FactoryContext
	/// <summary>
	/// The cast holds because the Factory constructor assigns a FactoryContext to Context before
	/// any instance can be created.
	/// </summary>
	private DSIJEmployeurObject.Factory.FactoryContext _getFactoryContext()
	{
		return (DSIJEmployeurObject.Factory.FactoryContext) GetFactory().Context;
	}
	#endregion

	#region Factory
	[Serializable()]
	public sealed class Factory: DSIJEmployeurModel
	{
		/// <summary>
		/// Context is assigned after the base constructor has finished, so the FactoryContext
		/// receives a fully built model.
		/// </summary>
		internal Factory(PaieModel model): base(model, typeof(DSIJEmployeurObject), "IDSIJEmployeur")
		{
			Context = new FactoryContext(this);
		}

		/// <summary>
		/// Each call returns a new, separate object bound to this factory and the given manager.
		/// </summary>
		public sealed override UbiBaseObject NewInstance(UbiMainManager mainMng)
		{
			return new DSIJEmployeurObject(this, mainMng);
		}

		#region Factory Context
		public sealed class FactoryContext : PaieObject.Factory.FactoryContext
		{
			private void _factoryContextConstructorUserCode() { }
			internal FactoryContext(DSIJEmployeurModel model) : base(model)
			{
				_factoryContextConstructorUserCode();
			}
			/// <summary>
			/// Narrows base.Model back to the DSIJEmployeurModel passed to the constructor.
			/// </summary>
			public DSIJEmployeurModel Model
			{
				get
				{
					return (DSIJEmployeurModel) base.Model;
				}
			}
		}
		#endregion
	}
	#endregion

}
}
