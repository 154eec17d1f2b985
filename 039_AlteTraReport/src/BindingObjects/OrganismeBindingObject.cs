/*
 * Wraps an IOrganisme business object, reached through Transactable, so that reports can bind to
 * it. Scalar properties read through OrganismeInstance with null-conditional access and fall back
 * to "", false, Urssaf or null when no organisme is attached. Setters write straight through and
 * need one attached. Each link property builds a fresh UbiDataBindingLinkProperty on every read
 * and wraps each child business object in a new binding object. Several links also get a factory
 * delegate that creates a child through its own CreateObject and sets its IdOrganisme to this
 * InstanceId. SelectObject, IsPrimaryKeyInValues and CreateObject all work on the "InstanceId"
 * Guid key through PaieMainManager.DossierManager.
 */
using System;
using System.Linq;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using AlteTra.Model;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDUCS;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// BindingObject de l'entité Organisme
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(OrganismeBindingManager))]
	[UbiDataBindingFactoryName("IOrganisme")]
	public sealed class OrganismeBindingObject : TiersBindingObject
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		public OrganismeBindingObject()
		{
		}

		/// <summary>
		/// Joins the name and the code, which are not declared in this class. For example,
		/// RaisonSociale "Caisse" with Code "42" gives "Caisse (42)".
		/// </summary>
		public string RaisonSocialeCode
		{
			get
			{
				return RaisonSociale + " (" + Code + ")";
			}
		}

		/// <summary>
		/// Gives "Code - type label (RaisonSociale)". The label comes from
		/// TypeOrganismeLocalizedLabel, so an object with no organisme attached shows the Urssaf
		/// label.
		/// </summary>
		public string CodeRaisonSocialeType
		{
			get
			{
				return Code + " - " + TypeOrganismeLocalizedLabel + " (" + RaisonSociale + ")";
			}
		}

		/// <summary>
		/// Same as CodeRaisonSocialeType without the code, for example "Caisse - " followed by the
		/// type label.
		/// </summary>
		public string RaisonSocialeType
		{
			get
			{
				return RaisonSociale + " - " + TypeOrganismeLocalizedLabel;
			}
		}

		/// <summary>
		/// The as cast gives null when Transactable is missing or is not an IOrganisme. Every
		/// getter below depends on that null to choose its default value.
		/// </summary>
		public IOrganisme OrganismeInstance
		{
			get
			{
				return Transactable as IOrganisme;
			}
		}

		public TypeOrganismeEnum TypeOrganisme
		{
			get
			{
				// With no organisme attached, this reports Urssaf. An unbound wrapper therefore
				// looks like an Urssaf organisme to anything that reads this property.
				return OrganismeInstance?.TypeOrganisme ?? TypeOrganismeEnum.Urssaf;
			}
			set
			{
				// There is no null check. Assigning a value without an attached organisme
				// dereferences null.
				OrganismeInstance.TypeOrganisme = value;
			}
		}

		public string TypeOrganismeLocalizedLabel
		{
			get
			{
				// Converts the enum value to its display text through the enum domain. It follows
				// the Urssaf fallback of TypeOrganisme.
				return UbiCSharpEnum.Domain.GetEnumLabel(TypeOrganisme);
			}
		}

		public string CodeDUE
		{
			get
			{
				// Like the other string properties, this returns "" instead of null when no
				// organisme is attached, so bound fields never receive null.
				return OrganismeInstance?.CodeDUE ?? "";
			}
			set
			{
				OrganismeInstance.CodeDUE = value;
			}
		}

		public Guid? IdGroupeOrganisme
		{
			get
			{
				// Unlike the string properties, this nullable id stays null when no organisme is
				// attached, because there is no fallback.
				return OrganismeInstance?.IdGroupeOrganisme;
			}
			set
			{
				OrganismeInstance.IdGroupeOrganisme = value;
			}
		}

		public string CodeInstitutionDUCS
		{
			get
			{
				return OrganismeInstance?.CodeInstitutionDUCS ?? "";
			}
			set
			{
				OrganismeInstance.CodeInstitutionDUCS = value;
			}
		}

		public string CodeQualifiantLigneCotisationDUCS
		{
			get
			{
				return OrganismeInstance?.CodeQualifiantLigneCotisationDUCS ?? "";
			}
			set
			{
				OrganismeInstance.CodeQualifiantLigneCotisationDUCS = value;
			}
		}

		public string CodeInstitutionDADSU
		{
			get
			{
				return OrganismeInstance?.CodeInstitutionDADSU ?? "";
			}
			set
			{
				OrganismeInstance.CodeInstitutionDADSU = value;
			}
		}

		public bool NepasdeclarerDADSU
		{
			get
			{
				// Defaults to false when unbound, the same as NepasdeclarerDSN below.
				return OrganismeInstance?.NepasdeclarerDADSU ?? false;
			}
			set
			{
				OrganismeInstance.NepasdeclarerDADSU = value;
			}
		}

		public bool NepasdeclarerDSN
		{
			get
			{
				return OrganismeInstance?.NepasdeclarerDSN ?? false;
			}
			set
			{
				OrganismeInstance.NepasdeclarerDSN = value;
			}
		}

		public string CodeInstitutionDSN
		{
			get
			{
				return OrganismeInstance?.CodeInstitutionDSN ?? "";
			}
			set
			{
				OrganismeInstance.CodeInstitutionDSN = value;
			}
		}

		public string SiretGroupe
		{
			get
			{
				return OrganismeInstance?.SiretGroupe ?? "";
			}
			set
			{
				OrganismeInstance.SiretGroupe = value;
			}
		}

		public string CodeInstitution
		{
			get
			{
				// Read-only here: no setter is exposed. The value can only change through the
				// business object.
				return OrganismeInstance?.CodeInstitution ?? "";
			}
		}

		public string SiretAffiche
		{
			get
			{
				// Read-only as well, with the same "" fallback when no organisme is attached.
				return OrganismeInstance?.SiretAffiche ?? "";
			}
		}

		#region Liens 1n détail
		/// <summary>
		/// Gets the Rubriques.
		/// </summary>
		public UbiDataBindingLinkProperty<RubriqueBindingObject> Rubriques
		{
			get
			{
				// Built anew on every read, so two reads return distinct list objects. No factory
				// delegate is passed, unlike the association links.
				UbiDataBindingLinkProperty<RubriqueBindingObject> propDBOBindingObjectList = new UbiDataBindingLinkProperty<RubriqueBindingObject>();

				// Null when there is no organisme or no rubrique collection. In that case the loop
				// is skipped and an empty list is returned.
				UbiList<IRubrique> propDTOCollection = OrganismeInstance?.Rubriques;
				if (propDTOCollection != null)
				{
					foreach (IRubrique propDTO in propDTOCollection)
					{
						RubriqueBindingObject propDBO = new RubriqueBindingObject();
						// Each wrapper is attached to the existing child, so nothing new is
						// created here.
						propDBO.SetBusinessObject(propDTO);
						propDBOBindingObjectList.Add(propDBO);
					}
				}
				return propDBOBindingObjectList;
			}
		}

		/// <summary>
		/// Cette méthode est pour usage interne.
		/// </summary>
		public AssociationOrganismeRubriqueBindingObject NewAssociationsOrganismeRubrique()
		{
			// Used as the factory of the AssociationsOrganismeRubrique link. It returns a new
			// association whose business object comes from the association's own CreateObject.
			var value = new AssociationOrganismeRubriqueBindingObject();
			value.SetBusinessObject(value.CreateObject());
			// Set only after the business object is attached. This ties the new child to this
			// organisme through its InstanceId.
			value.IdOrganisme = InstanceId; // Parent
			return value;
		}

		/// <summary>
		/// Gets the AssociationsOrganismeRubrique.
		/// </summary>
		public UbiDataBindingLinkProperty<AssociationOrganismeRubriqueBindingObject> AssociationsOrganismeRubrique
		{
			get
			{
				// The factory is passed as a method group, so it runs against this organisme's
				// InstanceId at the time it is called.
				UbiDataBindingLinkProperty<AssociationOrganismeRubriqueBindingObject> propDBOBindingObjectList = new UbiDataBindingLinkProperty<AssociationOrganismeRubriqueBindingObject>(NewAssociationsOrganismeRubrique);

				UbiList<IAssociationOrganismeRubrique> propDTOCollection = OrganismeInstance?.AssociationsOrganismeRubrique;
				if (propDTOCollection != null)
				{
					foreach (IAssociationOrganismeRubrique propDTO in propDTOCollection)
					{
						AssociationOrganismeRubriqueBindingObject propDBO = new AssociationOrganismeRubriqueBindingObject();
						propDBO.SetBusinessObject(propDTO);
						propDBOBindingObjectList.Add(propDBO);
					}
				}
				return propDBOBindingObjectList;
			}
		}

		/// <summary>
		/// Cette méthode est pour usage interne.
		/// </summary>
		private OrganismeDUCSBindingObject NewOrganismeDUCS()
		{
			var value = new OrganismeDUCSBindingObject();
			value.SetBusinessObject(value.CreateObject());
			value.IdOrganisme = InstanceId; // Parent
			return value;
		}

		/// <summary>
		/// Gets the OrganismeDUCS.
		/// </summary>
		public UbiDataBindingLinkProperty<OrganismeDUCSBindingObject> OrganismeDUCS
		{
			get
			{
				UbiDataBindingLinkProperty<OrganismeDUCSBindingObject> propDBOBindingObjectList = new UbiDataBindingLinkProperty<OrganismeDUCSBindingObject>(NewOrganismeDUCS);

				// This is a single IOrganismeDUCS reference, not a collection. The resulting list
				// holds zero or one item.
				IOrganismeDUCS propDTOCollection = OrganismeInstance?.OrganismeDUCS;
				if (propDTOCollection != null)
				{
					OrganismeDUCSBindingObject propDBO = new OrganismeDUCSBindingObject();
					// The wrapper is attached to the existing DUCS object. The NewOrganismeDUCS
					// factory is used only when the link asks for a new item.
					propDBO.SetBusinessObject(propDTOCollection);
					propDBOBindingObjectList.Add(propDBO);
				}
				return propDBOBindingObjectList;
			}
		}

		/// <summary>
		/// Cette méthode est pour usage interne.
		/// </summary>
		private OrganismeBanqueBindingObject NewOrganismeBanque()
		{
			var value = new OrganismeBanqueBindingObject();
			value.SetBusinessObject(value.CreateObject());
			value.IdOrganisme = InstanceId; // Parent
			return value;
		}

		/// <summary>
		/// Gets the OrganismeBanque.
		/// </summary>
		public UbiDataBindingLinkProperty<OrganismeBanqueBindingObject> OrganismeBanque
		{
			get
			{
				UbiDataBindingLinkProperty<OrganismeBanqueBindingObject> propDBOBindingObjectList = new UbiDataBindingLinkProperty<OrganismeBanqueBindingObject>(NewOrganismeBanque);

				// A single reference again, so the list has at most one bank entry.
				IOrganismeBanque propDTOCollection = OrganismeInstance?.OrganismeBanque;
				if (propDTOCollection != null)
				{
					OrganismeBanqueBindingObject propDBO = new OrganismeBanqueBindingObject();
					propDBO.SetBusinessObject(propDTOCollection);
					propDBOBindingObjectList.Add(propDBO);
				}
				return propDBOBindingObjectList;
			}
		}

		/// <summary>
		/// Cette méthode est pour usage interne.
		/// </summary>
		private GroupeOrganismesDUCSBindingObject NewGroupesOrganismesDUCS()
		{
			var value = new GroupeOrganismesDUCSBindingObject();
			// Unlike the other factories, this sets no IdOrganisme. The new group is not linked to
			// this organisme here.
			value.SetBusinessObject(value.CreateObject());
			// Créé à la volée
			return value;
		}

		/// <summary>
		/// Gets the GroupeOrganismesDUCS.
		/// </summary>
		public UbiDataBindingLinkProperty<GroupeOrganismesDUCSBindingObject> GroupesOrganismesDUCS
		{
			get
			{
				UbiDataBindingLinkProperty<GroupeOrganismesDUCSBindingObject> propDBOBindingObjectList = new UbiDataBindingLinkProperty<GroupeOrganismesDUCSBindingObject>(NewGroupesOrganismesDUCS);

				// A single group reference, wrapped as a list of zero or one item.
				IGroupeOrganismesDUCS propDTOCollection = OrganismeInstance?.GroupesOrganismesDUCS;
				if (propDTOCollection != null)
				{
					GroupeOrganismesDUCSBindingObject propDBO = new GroupeOrganismesDUCSBindingObject();
					propDBO.SetBusinessObject(propDTOCollection);
					propDBOBindingObjectList.Add(propDBO);
				}
				return propDBOBindingObjectList;
			}
		}

		/// <summary>
		/// Gets the Etablissements.
		/// </summary>
		public UbiDataBindingLinkProperty<EtablissementBindingObject> Etablissements
		{
			get
			{
				// No factory is passed, like Rubriques. Only the association links and the
				// single-reference links supply one.
				UbiDataBindingLinkProperty<EtablissementBindingObject> propDBOBindingObjectList = new UbiDataBindingLinkProperty<EtablissementBindingObject>();

				UbiList<IEtablissement> propDTOCollection = OrganismeInstance?.Etablissements;
				if (propDTOCollection != null)
				{
					foreach (IEtablissement propDTO in propDTOCollection)
					{
						EtablissementBindingObject propDBO = new EtablissementBindingObject();
						propDBO.SetBusinessObject(propDTO);
						propDBOBindingObjectList.Add(propDBO);
					}
				}
				return propDBOBindingObjectList;
			}
		}

		/// <summary>
		/// Cette méthode est pour usage interne.
		/// </summary>
		public AssociationEtablissementOrganismeBindingObject NewAssociationsEtablissementOrganisme()
		{
			var value = new AssociationEtablissementOrganismeBindingObject();
			value.SetBusinessObject(value.CreateObject());
			// Sets the parent key after the business object is attached, in the same order as
			// NewAssociationsOrganismeRubrique.
			value.IdOrganisme = InstanceId; // Parent
			return value;
		}

		/// <summary>
		/// Gets the AssociationsEtablissementOrganisme.
		/// </summary>
		public UbiDataBindingLinkProperty<AssociationEtablissementOrganismeBindingObject> AssociationsEtablissementOrganisme
		{
			get
			{
				UbiDataBindingLinkProperty<AssociationEtablissementOrganismeBindingObject> propDBOBindingObjectList = new UbiDataBindingLinkProperty<AssociationEtablissementOrganismeBindingObject>(NewAssociationsEtablissementOrganisme);

				UbiList<IAssociationEtablissementOrganisme> propDTOCollection = OrganismeInstance?.AssociationsEtablissementOrganisme;
				if (propDTOCollection != null)
				{
					foreach (IAssociationEtablissementOrganisme propDTO in propDTOCollection)
					{
						AssociationEtablissementOrganismeBindingObject propDBO = new AssociationEtablissementOrganismeBindingObject();
						propDBO.SetBusinessObject(propDTO);
						propDBOBindingObjectList.Add(propDBO);
					}
				}
				return propDBOBindingObjectList;
			}
		}

		/// <summary>
		/// Gets the SalariesPoste.
		/// </summary>
		public UbiDataBindingLinkProperty<SalariePosteBindingObject> SalariesPoste
		{
			get
			{
				// Built without a factory, so this list only wraps the existing postes.
				UbiDataBindingLinkProperty<SalariePosteBindingObject> propDBOBindingObjectList = new UbiDataBindingLinkProperty<SalariePosteBindingObject>();

				UbiList<ISalariePoste> propDTOCollection = OrganismeInstance?.SalariesPoste;
				if (propDTOCollection != null)
				{
					foreach (ISalariePoste propDTO in propDTOCollection)
					{
						SalariePosteBindingObject propDBO = new SalariePosteBindingObject();
						propDBO.SetBusinessObject(propDTO);
						propDBOBindingObjectList.Add(propDBO);
					}
				}
				return propDBOBindingObjectList;
			}
		}

		/// <summary>
		/// Cette méthode est pour usage interne.
		/// </summary>
		public AssociationSalariePosteOrganismeBindingObject NewAssociationsSalariePosteOrganisme()
		{
			var value = new AssociationSalariePosteOrganismeBindingObject();
			value.SetBusinessObject(value.CreateObject());
			// Links the new association to this organisme's InstanceId.
			value.IdOrganisme = InstanceId; // Parent
			return value;
		}

		/// <summary>
		/// Gets the AssociationsSalariePosteOrganisme.
		/// </summary>
		public UbiDataBindingLinkProperty<AssociationSalariePosteOrganismeBindingObject> AssociationsSalariePosteOrganisme
		{
			get
			{
				UbiDataBindingLinkProperty<AssociationSalariePosteOrganismeBindingObject> propDBOBindingObjectList = new UbiDataBindingLinkProperty<AssociationSalariePosteOrganismeBindingObject>(NewAssociationsSalariePosteOrganisme);

				UbiList<IAssociationSalariePosteOrganisme> propDTOCollection = OrganismeInstance?.AssociationsSalariePosteOrganisme;
				if (propDTOCollection != null)
				{
					foreach (IAssociationSalariePosteOrganisme propDTO in propDTOCollection)
					{
						AssociationSalariePosteOrganismeBindingObject propDBO = new AssociationSalariePosteOrganismeBindingObject();
						propDBO.SetBusinessObject(propDTO);
						propDBOBindingObjectList.Add(propDBO);
					}
				}
				return propDBOBindingObjectList;
			}
		}

		/// <summary>
		/// Cette méthode est pour usage interne.
		/// </summary>
		public CotisationEtablissementBindingObject NewCotisationsEtablissement()
		{
			var value = new CotisationEtablissementBindingObject();
			value.SetBusinessObject(value.CreateObject());
			// Ties the new cotisation to this organisme after its business object is created.
			value.IdOrganisme = InstanceId; // Parent
			return value;
		}

		/// <summary>
		/// Gets the CotisationsEtablissement.
		/// </summary>
		public UbiDataBindingLinkProperty<CotisationEtablissementBindingObject> CotisationsEtablissement
		{
			get
			{
				// Uses NewCotisationsEtablissement as its factory. Each existing
				// ICotisationEtablissement is wrapped in the loop below.
				UbiDataBindingLinkProperty<CotisationEtablissementBindingObject> propDBOBindingObjectList = new UbiDataBindingLinkProperty<CotisationEtablissementBindingObject>(NewCotisationsEtablissement);

				UbiList<ICotisationEtablissement> propDTOCollection = OrganismeInstance?.CotisationsEtablissement;
				if (propDTOCollection != null)
				{
					foreach (ICotisationEtablissement propDTO in propDTOCollection)
					{
						CotisationEtablissementBindingObject propDBO = new CotisationEtablissementBindingObject();
						propDBO.SetBusinessObject(propDTO);
						propDBOBindingObjectList.Add(propDBO);
					}
				}
				return propDBOBindingObjectList;
			}
		}


		#endregion

		#region Méthodes surchargées

		/// <summary>
		/// SelectObject
		/// </summary>
		/// <param name="keys">IDictionnary contenant la clé primaire</param>
		/// <returns>Objet métier correspondant</returns>
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			// A dictionary without the key gives null instead of throwing.
			if (!keys.Contains("InstanceId"))
			{
				return null;
			}
			else
			{
				// The value is unboxed to Guid. Any other type stored under "InstanceId" throws
				// InvalidCastException.
				Guid __key = ((Guid)(keys["InstanceId"]));
				return PaieMainManager.DossierManager.GetOrganismeByPK(__key);
			}
		}

		/// <summary>
		/// Permet de comparer la clé primaire de ce BO avec les valeurs passées en paramètre 
		/// </summary>
		/// <param name="values">IDictionnary contenant la clé primaire</param>
		/// <returns>booléen indiquant si les valeurs sont correctes</returns>
		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			// The && short-circuits, so a missing key returns false before the cast is attempted.
			// Otherwise the stored Guid is compared with this object's InstanceId.
			return values.Contains("InstanceId") && ((Guid)(values["InstanceId"])) == InstanceId;
		}

		/// <summary>
		/// CreateObject
		/// </summary>
		/// <returns>Objet métier</returns>
		public override UbiTransactable CreateObject()
		{
			// Returns a new organisme created by DossierManager, which the framework can then
			// attach to this wrapper.
			return PaieMainManager.DossierManager.CreateOrganisme();
		}


		#endregion

	}
}
