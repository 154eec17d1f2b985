/*
 * Represents an establishment's contact person. It stores the owning establishment's id and
 * reference. It also reports whether this contact is the one designated for DUCS declarations, by
 * comparing its InstanceId with the id held on the establishment's declarations record. Instances
 * are built through the nested Factory, whose NewInstance passes the factory itself as the model
 * that Model and FactoryContext later cast back.
 */
using System;
using AlteTra.Velnefen.Outils;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;
namespace AlteTra.Velnefen.Dossier
{
	/// <summary>Objet représentant le contact pour les DUCS.</summary>
	[Serializable()]
	public sealed class EtablissementContactObject : PersonneObject, IEtablissementContact
	{
		private EtablissementContactObject(EtablissementContactModel model, UbiMainManager mainManager) : base(model, mainManager) { ConstructorUserCode(); }
		public Guid IdEtablissement { get { return GuidPropertyValue(Model.IdEtablissementProperty); } set { SetGuidPropertyValue(Model.IdEtablissementProperty, value); } }
		/// <summary>
		/// EstContactDUCS has no stored value of its own. It is computed from the establishment's
		/// declarations record and written back to it.
		/// </summary>
		public bool EstContactDUCS { get { return EstContactDUCSImplementation; } set { EstContactDUCSImplementation = value; } }
		public IEtablissement Etablissement { get { return (IEtablissement) GetPropertyValue(Model.EtablissementProperty); } set { SetPropertyValue(Model.EtablissementProperty, value); } }
		/// <summary>
		/// GetFactory returns the Factory handed to the constructor by NewInstance, which derives
		/// from EtablissementContactModel, so this cast holds for objects created that way.
		/// </summary>
		private EtablissementContactModel Model { get { return (EtablissementContactModel) GetFactory(); } }
		private Factory.FactoryContext FactoryContext { get { return (Factory.FactoryContext) GetFactory().Context; } }
		#region "Développeur"
		private void ConstructorUserCode()
		{
		}

		public override void FillDefaultValues()
		{
			base.FillDefaultValues();
			// The base defaults are applied first. The code is then derived from the code of the
			// contact returned by GetLastEtablissementContact, or from an empty string when that
			// call gives null.
			IEtablissementContact contactPrecedent = MainManagerObject.DossierManagerObject.GetLastEtablissementContact();
			Code = ValeurDefautCode(contactPrecedent != null ? contactPrecedent.Code : "");
		}

		/// <summary>
		/// Gets or sets EstContactDUCSImplementation.Implémentation de la propriété EstContactDUCS
		/// </summary>
		private bool EstContactDUCSImplementation
		{
			// Reading dereferences Etablissement directly, so the establishment reference must be
			// set before this property is used.
			get
			{
				if (Etablissement.EtablissementDeclarations != null)
				{
					if (Etablissement.EtablissementDeclarations.IdContactDUCSs != null)
					{
						// A CompareTo result of 0 means the stored Guid equals this contact's
						// InstanceId. A missing declarations record or a null id falls through to
						// false.
						if (Etablissement.EtablissementDeclarations.IdContactDUCSs.Value.CompareTo(InstanceId) == 0)
						{
							return true;
						}
					}
				}
				return false;
			}
			set
			{
				// Setting true assigns this contact as the declarations contact, setting false
				// unmarks it if it is the one marked; with no declarations record the set is ignored.
				if (Etablissement.EtablissementDeclarations != null)
				{
					if (value)
					{
						Etablissement.EtablissementDeclarations.IdContactDUCSs = InstanceId;
					}
					else if (EstContactDUCSImplementation)
					{
						Etablissement.EtablissementDeclarations.IdContactDUCSs = null;
					}
				}
			}
		}
		#endregion
		/// <summary>Factory de l'objet.</summary>
		[Serializable()]
		public new sealed class Factory : EtablissementContactModel
		{
			/// <summary>
			/// Registers this object type and its interface name with the model, then attaches a
			/// context bound to this factory.
			/// </summary>
			internal Factory(PaieModel model) : base(model, typeof(EtablissementContactObject), "IEtablissementContact") { Context = new FactoryContext(this); }
			public override UbiBaseObject NewInstance(UbiMainManager mainManager) { return new EtablissementContactObject(this, mainManager); }
			/// <summary>Contexte de la factory de l'objet.</summary>
			public new sealed class FactoryContext : PersonneObject.Factory.FactoryContext
			{
				internal FactoryContext(EtablissementContactModel model) : base(model) { FactoryContextConstructorUserCode(); }
				public new EtablissementContactModel Model { get { return (EtablissementContactModel) base.Model; } }
				private void FactoryContextConstructorUserCode()
				{
				}
			}
		}
	}
}
