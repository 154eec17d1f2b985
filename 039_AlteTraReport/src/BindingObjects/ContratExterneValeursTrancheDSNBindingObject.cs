/*
 * Exposes a ContratExterneValeursTrancheDSN business object to binding: its contract id,
 * CodeEnumere and ZeroADeclarer flag, plus a link to its ContratExterneValeurs child. Getters fall
 * back to empty values when nothing is bound. New children created through the link's helper
 * inherit this object's contract id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model.LienPaieExterne;

namespace AlteTra.Report.BindingObjects
{
    //Ubiquis.CodeGenerator v2.0.0,NetAdministrable
    //Ubiquis.CodeGenerator v2.0.0,OutputCSharpCode
	[Serializable, UbiDataBindingManagerType(typeof(ContratExterneValeursTrancheDSNBindingManager)), UbiDataBindingFactoryName("IContratExterneValeursTrancheDSN")]
    public sealed class ContratExterneValeursTrancheDSNBindingObject : PaieDataBindingObject
    {

		public ContratExterneValeursTrancheDSNBindingObject()
			: base()
		{}

		// --- ContratExterneValeursTrancheDSNInstance ---

        public IContratExterneValeursTrancheDSN ContratExterneValeursTrancheDSNInstance { get { return Transactable as IContratExterneValeursTrancheDSN; } }

		// --- IdContratExterne ---

        public Guid IdContratExterne
        {
            get
            {
                // Guid.Empty when nothing is bound. That value then also flows into children built
                // by NewContratExterneValeurs.
                if (ContratExterneValeursTrancheDSNInstance != null)
                    return ContratExterneValeursTrancheDSNInstance.IdContratExterne;
                else
                    return Guid.Empty;
            }
            set
            {
                ContratExterneValeursTrancheDSNInstance.IdContratExterne = value;
            }
        }

		// --- CodeEnumere ---

        public string CodeEnumere
        {
            get
            {
                if (ContratExterneValeursTrancheDSNInstance != null)
                    return ContratExterneValeursTrancheDSNInstance.CodeEnumere;
                else
                    return "";
            }
            set
            {
                ContratExterneValeursTrancheDSNInstance.CodeEnumere = value;
            }
        }

		// --- ZeroADeclarer ---

        public bool ZeroADeclarer
        {
            get
            {
                // Unbound objects read as false.
                if (ContratExterneValeursTrancheDSNInstance != null)
                    return ContratExterneValeursTrancheDSNInstance.ZeroADeclarer;
                else
                    return false;
            }
            set
            {
                ContratExterneValeursTrancheDSNInstance.ZeroADeclarer = value;
            }
        }

		// --- ContratExterneValeursNew ---

        private ContratExterneValeursBindingObject NewContratExterneValeurs()
        {
            // Creates and binds a new ContratExterneValeurs record, then copies this object's
            // IdContratExterne into its IdContratExterneEvenement. The copy comes after
            // SetBusinessObject, so the new record is already bound when the id is written.
            ContratExterneValeursBindingObject dro = new ContratExterneValeursBindingObject();
			dro.SetBusinessObject(dro.CreateObject());
            dro.IdContratExterneEvenement = IdContratExterne;
			return dro;
        }

		// --- ContratExterneValeurs ---

        public UbiDataBindingLinkProperty<ContratExterneValeursBindingObject> ContratExterneValeurs
        {
			get
			{
                // NewContratExterneValeurs is handed to the link property rather than called. The
                // list itself holds zero or one existing child.
                var list = new UbiDataBindingLinkProperty<ContratExterneValeursBindingObject>(NewContratExterneValeurs		                    );
				IContratExterneValeurs child = (ContratExterneValeursTrancheDSNInstance != null) ? ContratExterneValeursTrancheDSNInstance.ContratExterneValeurs : null;
				if (child != null) 
				{
					var dro = new  ContratExterneValeursBindingObject();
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
			return PaieMainManager.LienPaieExterneManager.GetContratExterneValeursTrancheDSN(id);
		}

		public override System.Boolean IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			// Matches only on an InstanceId entry equal to this object's. A missing key
			// short-circuits before the Guid cast.
			return (values.Contains("InstanceId") == true && (System.Guid)values["InstanceId"] == this.InstanceId);
		}

		public override UbiTransactable CreateObject()
		{
			// Returns a new, unbound record from LienPaieExterneManager. NewContratExterneValeurs
			// follows the same create-then-bind order with its own child type.
			return PaieMainManager.LienPaieExterneManager.CreateContratExterneValeursTrancheDSN();
		}
	}
}
