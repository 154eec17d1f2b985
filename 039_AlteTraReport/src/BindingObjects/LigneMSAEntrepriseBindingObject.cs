/*
 * Concrete binding object for an entreprise-level MSA declaration line. On top of the base line
 * fields it adds company name, currency code, file type, MSA organisme code and declaration
 * quarter, several of them paired with "Initial" counterparts. String getters give "" when no
 * entreprise line is attached; setters need one. The manager derives from the ancestor manager but
 * wraps every transactable in this class directly. Empty objects still go through the inherited
 * concrete-type factory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using AlteTra.Model.DeclarationMSA;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
    [Serializable()]
    [UbiDataBindingManagerType(typeof(LigneMSAEntrepriseBindingManager))]
    [UbiDataBindingFactoryName("ILigneMSAEntreprise")]
    public sealed class LigneMSAEntrepriseBindingObject : LigneMSAAncetreBindingObject
    {
        public LigneMSAEntrepriseBindingObject()
        { }

        /// <summary>
        /// Instance de l'objet métier courant
        /// </summary>
        public ILigneMSAEntreprise LigneMSAEntrepriseInstance { get { return Transactable as ILigneMSAEntreprise; } }

        public string RaisonSociale
        {
            // Reads "" for a missing entreprise line or a null value; the setter writes through
            // and needs an attached line.
            get { return LigneMSAEntrepriseInstance?.RaisonSociale ?? ""; }
            set { LigneMSAEntrepriseInstance.RaisonSociale = value; }
        }


        public string CodeDevise
        {
            get { return LigneMSAEntrepriseInstance?.CodeDevise ?? ""; }
            set { LigneMSAEntrepriseInstance.CodeDevise = value; }
        }

        public string TypeFichier
        {
            get { return LigneMSAEntrepriseInstance?.TypeFichier ?? ""; }
            set { LigneMSAEntrepriseInstance.TypeFichier = value; }
        }

        /// <summary>
        /// Code devise Initial
        /// </summary>
        public string CodeDeviseInitial
        {
            // Kept apart from CodeDevise: each value and its "Initial" counterpart are read and
            // written separately, with nothing here copying one to the other.
            get { return LigneMSAEntrepriseInstance?.CodeDeviseInitial ?? ""; }
            set { LigneMSAEntrepriseInstance.CodeDeviseInitial = value; }
        }

        public string RaisonSocialeInitiale
        {
            get { return LigneMSAEntrepriseInstance?.RaisonSocialeInitiale ?? ""; }
            set { LigneMSAEntrepriseInstance.RaisonSocialeInitiale = value; }
        }

        /// <summary>
        /// Code organisme MSA
        /// </summary>
        public string CodeOrganismeMSA
        {
            get { return LigneMSAEntrepriseInstance?.CodeOrganismeMSA ?? ""; }
            set { LigneMSAEntrepriseInstance.CodeOrganismeMSA = value; }
        }

        public string CodeOrganismeMSAInitial
        {
            get { return LigneMSAEntrepriseInstance?.CodeOrganismeMSAInitial ?? ""; }
            set { LigneMSAEntrepriseInstance.CodeOrganismeMSAInitial = value; }
        }

        public string TrimestreDeclaration
        {
            // Held as a string, with no format check here.
            get { return LigneMSAEntrepriseInstance?.TrimestreDeclaration ?? ""; }
            set { LigneMSAEntrepriseInstance.TrimestreDeclaration = value; }
        }

        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            if (!keys.Contains("InstanceId")) return null;
            Guid keyInstanceId = (Guid)keys["InstanceId"];
            // Overrides the ancestor lookup with the entreprise-specific getter. A missing key
            // gives null; a non-Guid value makes the cast throw.
            return PaieMainManager.DeclarationMSAManager.GetLigneMSAEntrepriseByPK(keyInstanceId);
        }

		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // True only when "InstanceId" is present and equals this line's own InstanceId; the
            // cast runs only after the key check.
            return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId);
        }

        public override UbiTransactable CreateObject()
        {
            // Creates an entreprise line through the MSA declaration manager. The abstract base
            // has no CreateObject of its own.
            return PaieMainManager.DeclarationMSAManager.CreateLigneMSAEntreprise();
        }
    }

    #region Binding Manager
    public class LigneMSAEntrepriseBindingManager : LigneMSAAncetreBindingManager
    {
        public LigneMSAEntrepriseBindingManager()
        { }

        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Unlike the ancestor manager, this skips the concrete-type factory, so any
            // transactable passed in ends up in a LigneMSAEntrepriseBindingObject.
            UbiDataBindingObject DataBindingObject = new LigneMSAEntrepriseBindingObject();
            DataBindingObject.SetBusinessObject(transactable);
            return DataBindingObject;
        }

        public override Type DataBindingObjectType { get { return typeof(LigneMSAEntrepriseBindingObject); } }

        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            if (!keys.Contains("InstanceId")) return null;
            Guid keyInstanceId = (Guid)keys["InstanceId"];
            // Same lookup as the binding object's SelectObject; keep the two in step.
            return PaieMainManager.DeclarationMSAManager.GetLigneMSAEntrepriseByPK(keyInstanceId);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<LigneMSAEntrepriseBindingObject> SelectObjects()
        {
            // Casts each item from the base list. A base result holding another line kind would
            // throw InvalidCastException.
            return base.SelectObjects().ConvertAll<LigneMSAEntrepriseBindingObject>(item => (LigneMSAEntrepriseBindingObject)item);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new LigneMSAEntrepriseBindingObject Select(System.Collections.IDictionary keys)
        {
            // Typed wrapper over the inherited Select; the cast passes a null result through.
            return (LigneMSAEntrepriseBindingObject)base.Select(keys);
        }
    }
    #endregion
}
