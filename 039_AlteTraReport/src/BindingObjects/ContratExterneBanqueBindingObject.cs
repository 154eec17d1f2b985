/*
 * Extends the bank-details binding object with the fields of a bank entry on an external contract:
 * contract id, TypeRepartition and ValeurRepartition, and Ordre, plus a link to the contract
 * itself. CreateObject and SelectObject go through LienPaieExterneManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Outils;

namespace AlteTra.Report.BindingObjects
{
    //Ubiquis.CodeGenerator v2.0.0,NetAdministrable
    //Ubiquis.CodeGenerator v2.0.0,OutputCSharpCode
	[Serializable, UbiDataBindingManagerType(typeof(ContratExterneBanqueBindingManager)), UbiDataBindingFactoryName("IContratExterneBanque")]
    public sealed class ContratExterneBanqueBindingObject : BanqueBindingObject
    {

		public ContratExterneBanqueBindingObject()
			: base()
		{}

		// --- ContratExterneBanqueInstance ---

        public IContratExterneBanque ContratExterneBanqueInstance { get { return Transactable as IContratExterneBanque; } }

		// --- IdContratExterne ---

        public Guid IdContratExterne
        {
            get
            {
                // Unbound objects report Guid.Empty here, not null, since this id is not nullable.
                if (ContratExterneBanqueInstance != null)
                    return ContratExterneBanqueInstance.IdContratExterne;
                else
                    return Guid.Empty;
            }
            set
            {
                ContratExterneBanqueInstance.IdContratExterne = value;
            }
        }

		// --- TypeRepartition ---

        public TypeRepartitionEnum TypeRepartition
        {
            get
            {
                if (ContratExterneBanqueInstance != null)
                    return ContratExterneBanqueInstance.TypeRepartition;
                else
                    return default(TypeRepartitionEnum);
            }
            set
            {
                ContratExterneBanqueInstance.TypeRepartition = value;
            }
        }

        public string TypeRepartitionLocalizedLabel
        {
            get
            {
                // Label of the current TypeRepartition. Unbound objects yield the label of
                // default(TypeRepartitionEnum).
                return UbiCSharpEnum.Domain.GetEnumLabel(TypeRepartition);
            }
        }

		// --- ValeurRepartition ---

        public decimal? ValeurRepartition
        {
            get
            {
                // Nullable decimal, so unbound objects and records without a value both read as
                // null.
                if (ContratExterneBanqueInstance != null)
                    return ContratExterneBanqueInstance.ValeurRepartition;
                else
                    return null;
            }
            set
            {
                ContratExterneBanqueInstance.ValeurRepartition = value;
            }
        }

		// --- Ordre ---

        public int Ordre
        {
            get
            {
                if (ContratExterneBanqueInstance != null)
                    return ContratExterneBanqueInstance.Ordre;
                else
                    return 0;
            }
            set
            {
                ContratExterneBanqueInstance.Ordre = value;
            }
        }

		// --- ContratExterne ---

        public UbiDataBindingLinkProperty<ContratExterneBindingObject> ContratExterne
        {
			get
			{
                // Built without a factory delegate, unlike the Pays link of the base class. It
                // holds zero or one contract.
                var list = new UbiDataBindingLinkProperty<ContratExterneBindingObject>();
				IContratExterne child = (ContratExterneBanqueInstance != null) ? ContratExterneBanqueInstance.ContratExterne : null;
				if (child != null) 
				{
					// The contract subclass comes from
					// ContratExterneBindingObject.NewConcreteBindingObject and is then bound
					// explicitly, in the same create-then-bind order the managers use.
					var dro = ContratExterneBindingObject.NewConcreteBindingObject(child);
					dro.SetBusinessObject(child);
					list.Add(dro);
				}
				return list;
			}
        }

		// --- DataBinding ---

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
			    return null;
			Guid id = (System.Guid)keys["InstanceId"];
			// Null without an InstanceId key. Otherwise the Guid is looked up through
			// LienPaieExterneManager, overriding the OutilsManager lookup inherited from
			// BanqueBindingObject.
			return PaieMainManager.LienPaieExterneManager.GetContratExterneBanque(id);
		}

		public override System.Boolean IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			return (values.Contains("InstanceId") == true && (System.Guid)values["InstanceId"] == this.InstanceId);
		}

		public override UbiTransactable CreateObject()
		{
			// Returns a new, unbound business object. Callers bind it with SetBusinessObject, as
			// the NewPays helpers do with their own CreateObject.
			return PaieMainManager.LienPaieExterneManager.CreateContratExterneBanque();
		}
	}
}
