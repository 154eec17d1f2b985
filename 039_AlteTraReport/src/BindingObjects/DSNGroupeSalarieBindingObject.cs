/*
 * Exposes a DSNGroupeSalarie business object, held in Transactable, to data-bound reports. Scalar
 * properties read through to that object and fall back to empty, false or default values when
 * nothing is attached, while setters write straight into it. Each link property builds a new
 * UbiDataBindingLinkProperty on every read and wraps each related business object in its own
 * binding object: the contracts, the parent DSN, the SalarieDADSU, the declaration groups and the
 * associations. The manager class turns business objects into these wrappers and finds one by its
 * InstanceId key through DeclarationDSNManager.
 */
using System;
using System.Collections; // IDictionary
using System.Collections.Generic; // List

using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;

using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;

namespace AlteTra.Report.BindingObjects
{  
    /// <summary>
    /// binding object class for Paie - ObjetsMetiers - DSN.DSNGroupeSalarie
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(DSNGroupeSalarieBindingManager))]
    [UbiDataBindingFactoryName("IDSNGroupeSalarie")]
    public sealed class DSNGroupeSalarieBindingObject : DSNGroupeAncetreBindingObject
    {
        public DSNGroupeSalarieBindingObject()
        {
        }

        /// <summary>
        /// Typed view of the attached business object. The as cast yields null rather than
        /// throwing, so this is null when nothing is attached or when the attached object is not an
        /// IDSNGroupeSalarie; every getter below checks for that.
        /// </summary>
        public IDSNGroupeSalarie DSNGroupeSalarieInstance
        {
            get { return Transactable as IDSNGroupeSalarie; }
        }

        #region IDSNGroupeSalarie Members

		public Guid IdDSN
		{
			get
			{
				// With no instance, the getters return Guid.Empty, "", false or the enum default,
				// so a report bound to an unattached row shows blanks instead of failing. The
				// setters have no such guard and need an instance attached first.
				return DSNGroupeSalarieInstance == null ? Guid.Empty : DSNGroupeSalarieInstance.IdDSN;
			}
			set
			{
				DSNGroupeSalarieInstance.IdDSN = value;
			}
		}
		public Guid IdSalarieDADSU
		{
			get
			{
				return DSNGroupeSalarieInstance == null ? Guid.Empty : DSNGroupeSalarieInstance.IdSalarieDADSU;
			}
			set
			{
				DSNGroupeSalarieInstance.IdSalarieDADSU = value;
			}
		}
		public DeclareEnum Declare
		{
			get
			{
				return DSNGroupeSalarieInstance == null ? default(DeclareEnum) : DSNGroupeSalarieInstance.Declare;
			}
			set
			{
				DSNGroupeSalarieInstance.Declare = value;
			}
		}
		public string DeclareLocalizedLabel
		{
			get
			{
				// Reads through the Declare getter, so an unattached wrapper yields the label of
				// default(DeclareEnum).
				return UbiCSharpEnum.Domain.GetEnumLabel(Declare);
			}
		}
		/// <summary>
		/// CodeSalarie, NomSalarie and PrenomSalarie have no setter here, so binding can show these
		/// values but not edit them.
		/// </summary>
		public string CodeSalarie
		{
			get
			{
				return DSNGroupeSalarieInstance == null ? "" : DSNGroupeSalarieInstance.CodeSalarie;
			}
		}
		public string NomSalarie
		{
			get
			{
				return DSNGroupeSalarieInstance == null ? "" : DSNGroupeSalarieInstance.NomSalarie;
			}
		}
		public string PrenomSalarie
		{
			get
			{
				return DSNGroupeSalarieInstance == null ? "" : DSNGroupeSalarieInstance.PrenomSalarie;
			}
		}
		/// <summary>
		/// An unattached wrapper reads as false, the same as a stored false.
		/// </summary>
		public bool NePasEnvoyer
		{
			get
			{
				return DSNGroupeSalarieInstance == null ? false : DSNGroupeSalarieInstance.NePasEnvoyer;
			}
			set
			{
				DSNGroupeSalarieInstance.NePasEnvoyer = value;
			}
		}

		/// <summary>
		/// Factory passed to the contract link property. It creates a new business object through
		/// the new wrapper's CreateObject, attaches it, and sets its IdDSNGroupeSalarie to this
		/// group's InstanceId, which ties the new contract to this group.
		/// </summary>
		public DSNGroupeSalarieContratTravailBindingObject NewDSNGroupesSalarieContratTravail()
		{
			DSNGroupeSalarieContratTravailBindingObject DSNGroupeSalarieContratTravailValue = new DSNGroupeSalarieContratTravailBindingObject();
			DSNGroupeSalarieContratTravailValue.SetBusinessObject(DSNGroupeSalarieContratTravailValue.CreateObject());
			DSNGroupeSalarieContratTravailValue.IdDSNGroupeSalarie = this.InstanceId;
			return DSNGroupeSalarieContratTravailValue;
		}

		public UbiDataBindingLinkProperty<DSNGroupeSalarieContratTravailBindingObject> DSNGroupesSalarieContratTravail
		{
			get
			{
				// The factory delegate is passed in so the link property can create new contracts
				// for this group; the DSN and DSNGroupesDeclarations links are built without one.
				UbiDataBindingLinkProperty<DSNGroupeSalarieContratTravailBindingObject> resultBindingObjectsList =
					new UbiDataBindingLinkProperty<DSNGroupeSalarieContratTravailBindingObject>(
														new UbiDataBindingLinkProperty<DSNGroupeSalarieContratTravailBindingObject>.NewDataBindingObject(NewDSNGroupesSalarieContratTravail));

				// Whether the wrapper is unattached or the list is null, the result is an empty
				// link list, never null.
				UbiList<IDSNGroupeSalarieContratTravail> ListDSNGroupesSalarieContratTravail = DSNGroupeSalarieInstance == null ? null : DSNGroupeSalarieInstance.DSNGroupesSalarieContratTravail;
				if (ListDSNGroupesSalarieContratTravail != null)
				{
					// Each element gets a new wrapper on every read, so wrappers are not shared
					// between two reads of this property.
					for (int index = 0; index < ListDSNGroupesSalarieContratTravail.Count; index++)
					{
						IDSNGroupeSalarieContratTravail elementvalue = ListDSNGroupesSalarieContratTravail[index];
						DSNGroupeSalarieContratTravailBindingObject boValue = new DSNGroupeSalarieContratTravailBindingObject();
						boValue.SetBusinessObject(elementvalue);
						resultBindingObjectsList.Add(boValue);
					}
				}
				return resultBindingObjectsList;
			}
		}
		/// <summary>
		/// Holds at most one entry, the parent DSN, and is built without a creation factory.
		/// </summary>
		public UbiDataBindingLinkProperty<DSNAncetreBindingObject> DSN
		{
			get
			{
				UbiDataBindingLinkProperty<DSNAncetreBindingObject> resultBindingObjectsList =
					new UbiDataBindingLinkProperty<DSNAncetreBindingObject>();

				IDSNAncetre elementValue = DSNGroupeSalarieInstance == null ? null : DSNGroupeSalarieInstance.DSN;

				if (elementValue != null)
				{
					// The element is typed as IDSNAncetre, so the wrapper comes from
					// NewConcreteBindingObject, which receives the element, rather than from a
					// fixed class; the element is then attached explicitly.
					DSNAncetreBindingObject boValue = DSNAncetreBindingObject.NewConcreteBindingObject(elementValue);

					boValue.SetBusinessObject(elementValue);
					resultBindingObjectsList.Add(boValue);
				}

				return resultBindingObjectsList;
			}
		}

		/// <summary>
		/// Factory for the SalarieDADSU link. Unlike the contract and association factories, it
		/// sets no id that links the new object back to this group.
		/// </summary>
		private SalarieDADSUBindingObject NewSalarieDADSU()
		{
			SalarieDADSUBindingObject SalarieDADSUValue = new SalarieDADSUBindingObject();
			SalarieDADSUValue.SetBusinessObject(SalarieDADSUValue.CreateObject());
			return SalarieDADSUValue;
		}

		public UbiDataBindingLinkProperty<SalarieDADSUBindingObject> SalarieDADSU
		{
			get
			{
				UbiDataBindingLinkProperty<SalarieDADSUBindingObject> resultBindingObjectsList =
					new UbiDataBindingLinkProperty<SalarieDADSUBindingObject>(
														new UbiDataBindingLinkProperty<SalarieDADSUBindingObject>.NewDataBindingObject(NewSalarieDADSU));

				// The result stays empty when either the wrapper is unattached or no SalarieDADSU
				// is linked; otherwise it holds exactly one wrapper.
				ISalarieDADSU elementValue = DSNGroupeSalarieInstance == null ? null : DSNGroupeSalarieInstance.SalarieDADSU;

				if (elementValue != null)
				{
					SalarieDADSUBindingObject boValue = new SalarieDADSUBindingObject();

					boValue.SetBusinessObject(elementValue);
					resultBindingObjectsList.Add(boValue);
				}

				return resultBindingObjectsList;
			}
		}

		public UbiDataBindingLinkProperty<DSNGroupeDeclarationBindingObject> DSNGroupesDeclarations
		{
			get
			{
				UbiDataBindingLinkProperty<DSNGroupeDeclarationBindingObject> resultBindingObjectsList =
					new UbiDataBindingLinkProperty<DSNGroupeDeclarationBindingObject>();

				// Each declaration group is wrapped through NewConcreteBindingObject, as DSN is,
				// and no factory is given to this link property.
				UbiList<IDSNGroupeDeclaration> ListDSNGroupesDeclarations = DSNGroupeSalarieInstance == null ? null : DSNGroupeSalarieInstance.DSNGroupesDeclarations;
				if (ListDSNGroupesDeclarations != null)
				{
					for (int index = 0; index < ListDSNGroupesDeclarations.Count; index++)
					{
						IDSNGroupeDeclaration elementvalue = ListDSNGroupesDeclarations[index];
						DSNGroupeDeclarationBindingObject boValue = DSNGroupeDeclarationBindingObject.NewConcreteBindingObject(elementvalue);
						boValue.SetBusinessObject(elementvalue);
						resultBindingObjectsList.Add(boValue);
					}		
				}

				return resultBindingObjectsList;
			}
		}

		/// <summary>
		/// Follows the same pattern as the contract factory: it creates a new association whose
		/// IdDSNGroupeSalarie is set to this group's InstanceId.
		/// </summary>
		public AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject NewAssociationsDSNGroupeDeclarationDSNGroupeSalarie()
		{
			AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject AssociationDSNGroupeDeclarationDSNGroupeSalarieValue = new AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject();
			AssociationDSNGroupeDeclarationDSNGroupeSalarieValue.SetBusinessObject(AssociationDSNGroupeDeclarationDSNGroupeSalarieValue.CreateObject());
			AssociationDSNGroupeDeclarationDSNGroupeSalarieValue.IdDSNGroupeSalarie = this.InstanceId;
			return AssociationDSNGroupeDeclarationDSNGroupeSalarieValue;
		}

		public UbiDataBindingLinkProperty<AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject> AssociationsDSNGroupeDeclarationDSNGroupeSalarie
		{
			get
			{
				UbiDataBindingLinkProperty<AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject> resultBindingObjectsList =
					new UbiDataBindingLinkProperty<AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject>(
														new UbiDataBindingLinkProperty<AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject>.NewDataBindingObject(NewAssociationsDSNGroupeDeclarationDSNGroupeSalarie));

				// An unattached wrapper or a null list gives an empty result; otherwise the
				// wrappers are added in list order.
				UbiList<IAssociationDSNGroupeDeclarationDSNGroupeSalarie> ListAssociationsDSNGroupeDeclarationDSNGroupeSalarie = DSNGroupeSalarieInstance == null ? null : DSNGroupeSalarieInstance.AssociationsDSNGroupeDeclarationDSNGroupeSalarie;
				if (ListAssociationsDSNGroupeDeclarationDSNGroupeSalarie != null)
				{
					for (int index = 0; index < ListAssociationsDSNGroupeDeclarationDSNGroupeSalarie.Count; index++)
					{
						IAssociationDSNGroupeDeclarationDSNGroupeSalarie elementvalue = ListAssociationsDSNGroupeDeclarationDSNGroupeSalarie[index];
						AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject boValue = new AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject();
						boValue.SetBusinessObject(elementvalue);
						resultBindingObjectsList.Add(boValue);
					}
				}
				return resultBindingObjectsList;
			}
		}
        #endregion

        /// <summary>
        /// Finds the business object from a key set such as {InstanceId: a Guid}. A missing key
        /// returns null, while a value that is not a boxed Guid throws InvalidCastException at the
        /// cast.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;

            Guid idtemp = (Guid)keys["InstanceId"];

            return PaieMainManager.DeclarationDSNManager.GetDSNGroupeSalarieByPK(idtemp);
        }
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The && short-circuits, so the Guid cast runs only when the key is present; the
            // result is true only when the value equals this object's own InstanceId.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
        }
        /// <summary>
        /// Creates a new DSNGroupeSalarie through DeclarationDSNManager and returns it without
        /// attaching it to this wrapper.
        /// </summary>
        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.DeclarationDSNManager.CreateDSNGroupeSalarie();
        }
    }
    /// <summary>
    /// objectset class for Paie - ObjetsMetiers - DSN.DSNGroupeSalarie
    /// </summary>
    public class DSNGroupeSalarieBindingManager : DSNGroupeAncetreBindingManager
    {
        public DSNGroupeSalarieBindingManager()
        {
        }

        /// <summary>
        /// Wraps any transactable without a type check. An object of another type leaves
        /// DSNGroupeSalarieInstance null, so the getters return only default values.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject dbo = new DSNGroupeSalarieBindingObject();
            dbo.SetBusinessObject(transactable);
            return dbo;
        }
        public override Type DataBindingObjectType
        {
            get { return typeof(DSNGroupeSalarieBindingObject); }
        }
        /// <summary>
        /// Uses the same key lookup as the binding object's SelectObject: null without an
        /// InstanceId key, and a cast failure for a non-Guid value.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;

            Guid idtemp = (Guid)keys["InstanceId"];

            return PaieMainManager.DeclarationDSNManager.GetDSNGroupeSalarieByPK(idtemp);
        }       
        #region GENERATED_BINDING
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
        public List<DSNGroupeSalarieBindingObject> SelectObjects()
        {
            // Casts each item from the base list; an item of another binding type throws
            // InvalidCastException.
            return base.SelectObjects().ConvertAll<DSNGroupeSalarieBindingObject>(item => (DSNGroupeSalarieBindingObject)item);	
        }

        /// <summary>
        /// The new modifier hides the base Select so callers get the typed wrapper. The cast passes
        /// a null result through unchanged.
        /// </summary>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
        public new DSNGroupeSalarieBindingObject Select(IDictionary keys)
        {
            return (DSNGroupeSalarieBindingObject)base.Select(keys);
        }
        #endregion
    }
}
