/*
 * Exposes a DSNRubrique business object to data-bound reports through properties that read and
 * write the attached IDSNRubrique. Getters fall back to "", false, Guid.Empty, null or an enum
 * default when nothing is attached, while setters write straight through and need an attached
 * instance. Dates are converted between UbiDate and nullable DateTime, and the parent group comes
 * back as a link property holding at most one wrapper. The manager wraps business objects and
 * finds one by InstanceId through DeclarationDSNManager.
 */
using System;
using System.Collections; // IDictionary
using System.Collections.Generic; // List

using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;

using Valdera.Kernel.DateTime;

using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;

namespace AlteTra.Report.BindingObjects
{  
    /// <summary>
    /// binding object class for DSNRubrique
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(DSNRubriqueBindingManager))]
    [UbiDataBindingFactoryName("IDSNRubrique")]
    public sealed class DSNRubriqueBindingObject : PaieDataBindingObject
    {
        public DSNRubriqueBindingObject()
        {
        }

        /// <summary>
        /// This is null when nothing is attached or when the attached object is not an
        /// IDSNRubrique; every getter checks for that before reading.
        /// </summary>
        public IDSNRubrique DSNRubriqueInstance
        {
            get { return Transactable as IDSNRubrique; }
        }

        #region IDSNRubrique Members
        public string Numero
        {
            get
            {
                return DSNRubriqueInstance == null ? "" : DSNRubriqueInstance.Numero;
            }
            set
            {
                DSNRubriqueInstance.Numero = value;
            }
        }
        public string Valeur
        {
            get
            {
                return DSNRubriqueInstance == null ? "" : DSNRubriqueInstance.Valeur;
            }
            set
            {
                DSNRubriqueInstance.Valeur = value;
            }
        }
        public string ValeurInitiale
        {
            get
            {
                return DSNRubriqueInstance == null ? "" : DSNRubriqueInstance.ValeurInitiale;
            }
            set
            {
                DSNRubriqueInstance.ValeurInitiale = value;
            }
        }
        public bool Initialisee
        {
            get
            {
                return DSNRubriqueInstance == null ? false : DSNRubriqueInstance.Initialisee;
            }
            set
            {
                DSNRubriqueInstance.Initialisee = value;
            }
        }
        public OrigineValeurDADSU OrigineValeur
        {
            get
            {
                return DSNRubriqueInstance == null ? default(OrigineValeurDADSU) : DSNRubriqueInstance.OrigineValeur;
            }
            set
            {
                DSNRubriqueInstance.OrigineValeur = value;
            }
        }
        public string OrigineValeurLocalizedLabel
        {
            get
            {
                // Reads through the OrigineValeur getter, so with no instance the label is the one
                // for default(OrigineValeurDADSU).
                return UbiCSharpEnum.Domain.GetEnumLabel(OrigineValeur);
            }
        }
        public Guid IdGroupeParent
        {
            get
            {
                // With no instance this returns Guid.Empty, whereas IdDSN below is nullable and
                // returns null instead.
                return DSNRubriqueInstance == null ? Guid.Empty : DSNRubriqueInstance.IdGroupeParent;
            }
            set
            {
                DSNRubriqueInstance.IdGroupeParent = value;
            }
        }
        public string CodeRubriquePaie
        {
            get
            {
                return DSNRubriqueInstance == null ? "" : DSNRubriqueInstance.CodeRubriquePaie;
            }
            set
            {
                DSNRubriqueInstance.CodeRubriquePaie = value;
            }
        }
        public DateTime? DebutPeriode
        {
            get
            {
                // The null check comes before UbiDate.ToNullableDateTime, so the conversion only
                // receives values from an attached rubrique. The setter converts back with
                // FromNullableDateTime before storing.
                return DSNRubriqueInstance == null ? null : UbiDate.ToNullableDateTime(DSNRubriqueInstance.DebutPeriode);
            }

            set
            {
                DSNRubriqueInstance.DebutPeriode = UbiDate.FromNullableDateTime(value);
            }
        }
        public DateTime? FinPeriode
        {
            get
            {
                // Follows the same conversion as DebutPeriode: UbiDate to nullable DateTime on
                // read, and back on write.
                return DSNRubriqueInstance == null ? null : UbiDate.ToNullableDateTime(DSNRubriqueInstance.FinPeriode);
            }

            set
            {
                DSNRubriqueInstance.FinPeriode = UbiDate.FromNullableDateTime(value);
            }
        }
        public bool ForceMontantZeroNonVide
        {
            get
            {
                // An unattached wrapper reads as false, the same as a stored false.
                return DSNRubriqueInstance == null ? false : DSNRubriqueInstance.ForceMontantZeroNonVide;
            }
            set
            {
                DSNRubriqueInstance.ForceMontantZeroNonVide = value;
            }
        }
        public Guid? IdDSN
        {
            get
            {
                // The nullable Guid is passed through as it is, so null can mean either that no
                // instance is attached or that the rubrique holds a null IdDSN.
                return DSNRubriqueInstance == null ? null : DSNRubriqueInstance.IdDSN;
            }
            set
            {
                DSNRubriqueInstance.IdDSN = value;
            }
        }
        /// <summary>
        /// The link list has no creation factory. It holds one wrapper for the parent group when
        /// there is one, and none otherwise, including when the wrapper is unattached.
        /// </summary>
        public UbiDataBindingLinkProperty<DSNGroupeAncetreBindingObject> DSNGroupeParent
		{
			get
			{
				UbiDataBindingLinkProperty<DSNGroupeAncetreBindingObject> resultBindingObjectsList =
					new UbiDataBindingLinkProperty<DSNGroupeAncetreBindingObject>();

				IDSNGroupeAncetre elementValue = DSNRubriqueInstance == null ? null : DSNRubriqueInstance.DSNGroupeParent;

				if (elementValue != null)
				{
					// The parent is typed as IDSNGroupeAncetre, so the wrapper comes from
					// NewConcreteBindingObject, which receives the element, instead of from a
					// fixed class; the element is then attached explicitly.
					DSNGroupeAncetreBindingObject boValue = DSNGroupeAncetreBindingObject.NewConcreteBindingObject(elementValue);

					boValue.SetBusinessObject(elementValue);
					resultBindingObjectsList.Add(boValue);
				}

				return resultBindingObjectsList;
			}
		}
        #endregion

        /// <summary>
        /// Needs an InstanceId key holding a Guid. Without the key it returns null, and a value
        /// that is not a Guid throws at the cast.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;

            Guid idtemp = (Guid)keys["InstanceId"];

            return PaieMainManager.DeclarationDSNManager.GetDSNRubriqueByPK(idtemp);
        }
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The && short-circuits, so the cast runs only when the key exists, and the result is
            // true only when the value matches this rubrique's InstanceId.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
        }
        public override UbiTransactable CreateObject()
        {
            // Creates a new DSNRubrique through DeclarationDSNManager and returns it without
            // attaching it to this wrapper.
            return PaieMainManager.DeclarationDSNManager.CreateDSNRubrique();
        }
    }
    /// <summary>
    /// objectset class for DSNRubrique
    /// </summary>
    public class DSNRubriqueBindingManager : PaieDataBindingManager
    {
        public DSNRubriqueBindingManager()
        {
        }

        /// <summary>
        /// Wraps the transactable without a type check; an object that is not an IDSNRubrique
        /// leaves DSNRubriqueInstance null.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject dbo = new DSNRubriqueBindingObject();
            dbo.SetBusinessObject(transactable);
            return dbo;
        }
        public override Type DataBindingObjectType
        {
            get { return typeof(DSNRubriqueBindingObject); }
        }
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;

            Guid idtemp = (Guid)keys["InstanceId"];

            return PaieMainManager.DeclarationDSNManager.GetDSNRubriqueByPK(idtemp);
        }
        #region GENERATED_BINDING
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
        public List<DSNRubriqueBindingObject> SelectObjects()
        {
            // Casts every item from the base list; an item of another binding type throws
            // InvalidCastException.
            return base.SelectObjects().ConvertAll<DSNRubriqueBindingObject>(item => (DSNRubriqueBindingObject)item);	
        }

        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
        public new DSNRubriqueBindingObject Select(IDictionary keys)
        {
            // Hides the base Select to return the typed wrapper; a null result passes through the
            // cast unchanged.
            return (DSNRubriqueBindingObject)base.Select(keys);
        }
        #endregion
    }
}
