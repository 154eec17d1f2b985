using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;

using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.DataBinding;
using static Valdera.Kernel.Domains.UbiCSharpEnum;

using AlteTra.Model.EtatsDePaie;


namespace AlteTra.Report.BindingObjects
{


	

		/// <summary>
		/// Binding Object permettant de présenter les informations de la table "EtatCharges"
		/// </summary>
		[Serializable()]
		[UbiDataBindingManagerType(typeof(EtatChargesBindingManager))]
		[UbiDataBindingFactoryName("IEtatCharges")]
		public sealed class EtatChargesBindingObject : PaieDataBindingObject
		{

			

			/// <summary>
			/// Default constructor
			/// </summary>
			public EtatChargesBindingObject()
			 : base()
			{
			}



            /// <summary>
            /// Assessor permettant de récupérer un correspondant "typé" (IEtatCharges) de l'instance de DataBinding Object "courant" 
            /// </summary>
            public IEtatCharges EtatChargesInstance
            {
                get
                {
                    // Returns null when the bound object is not an IEtatCharges, so every getter
                    // below checks for null before reading through it.
                    return base.Transactable as IEtatCharges;
                }
            }


            /// <summary>
            /// Début de période de l'état 
            /// </summary>
            public DateTime? DebutPeriode
            {
                get 
                {
                    // With no bound instance the period reads as null rather than throwing; the
                    // setter has no such check and needs a bound instance.
                    if (EtatChargesInstance == null ) return null;
                    return UbiDate.ToNullableDateTime(EtatChargesInstance.DebutPeriode);
                }
                // Setters dereference the instance directly, so assigning before SetBusinessObject
                // has bound an object throws a NullReferenceException.
                set { EtatChargesInstance.DebutPeriode = UbiDate.FromNullableDateTime(value); }
            }

            /// <summary>
            /// Fin de période de l'état
            /// </summary>
            public DateTime? FinPeriode
            {
                get 
                {
                    if (EtatChargesInstance == null ) return null;
                    return UbiDate.ToNullableDateTime(EtatChargesInstance.FinPeriode);
                }
                set { EtatChargesInstance.FinPeriode = UbiDate.FromNullableDateTime(value); }
            }

            /// <summary>
            /// Document généré au format pdf
            /// </summary>
            public byte[] FichierPdf
            {
                // A missing instance yields a null array, not an empty one; report code must
                // handle null before reading the bytes.
                get { return EtatChargesInstance?.FichierPdf; }
                set { EtatChargesInstance.FichierPdf = value; }
            }

            /// <summary>
            /// Type de l'état édité
            /// </summary>
            public TypeEtatCharges TypeEtatCharges
            {
                // Falls back to the enum's zero value when unbound, which may be a real member
                // rather than a "none" marker.
                get { return EtatChargesInstance?.TypeEtatCharges ?? default(TypeEtatCharges); }
                set { EtatChargesInstance.TypeEtatCharges = value; }
            }

            /// <summary>
            /// Assessor permettant de récupérer la valeur (traduite) de la propriété métier <c>TypeEtatCharges</c> de l'instance d'objet de gestion représentée par le "Data Binding Object" en cours. La valeur (traduite) retournée correspond à l'information "Label" associée à la propriété métier. 
            /// </summary>
            public String TypeEtatChargesLocalizedLabel
            {
                get
                {
                    // Built on the property above, so an unbound object still returns the label of
                    // the default enum value.
                    return Domain.GetEnumLabel(TypeEtatCharges);
                }
            }



			/// <summary>
			/// Select handler
			/// </summary>
			/// <param name="keys">Key values</param>
			/// <returns>UbiTransactable</returns>
			public override UbiTransactable SelectObject(IDictionary keys)
			{
				// Only the "InstanceId" key is honoured; any other key set selects nothing and
				// returns null.
				if (keys.Contains("InstanceId"))
				{
					// Explicit unboxing: the value must be a boxed Guid, and a string or other
					// type throws InvalidCastException.
					Guid instanceId = (Guid)keys["InstanceId"];
					return PaieMainManager.EtatsDePaieManager.GetEtatChargesByPK(instanceId);
				}
				else
					return null;
			}

			/// <summary>
			/// Indicates whether primary key is in the key values
			/// </summary>
			/// <param name="values">Key values</param>
			/// <returns>True if primary key is contained in the key values, else False</returns>
			public override bool IsPrimaryKeyInValues(IDictionary values)
			{
				// Checks the key before the cast so a missing key returns false, while a non-Guid
				// value still throws.
				return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
			}

			/// <summary>
			/// Create handler
			/// </summary>
			/// <returns>UbiTransactable</returns>
			public override UbiTransactable CreateObject()
			{
				// Creation is delegated to the payroll manager so new records get whatever
				// defaults it applies.
				return PaieMainManager.EtatsDePaieManager.CreateEtatCharges();
			}

		}

 

		/// <summary>
        /// Binding Manager permettant de gérer les instances de la table <c>EtatCharges</c>.
		/// </summary>
		public class EtatChargesBindingManager : PaieDataBindingManager
		{

			/// <summary>
			/// Creates a binding object for the business object
			/// </summary>
			/// <param name="transactable">UbiTransactable</param>
			/// <returns>UbiDataBindingObject</returns>
			public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
			{
				// The binding object is empty until SetBusinessObject runs, and every accessor
				// depends on that binding.
				UbiDataBindingObject bindingObject = new EtatChargesBindingObject();
				bindingObject.SetBusinessObject(transactable);
				return bindingObject;
			}

			/// <summary>
			/// Type of binding object managed
			/// </summary>
			public override Type DataBindingObjectType
			{
				get
				{
					return typeof(EtatChargesBindingObject);
				}
			}


			/// <summary>
			/// Handling object select
			/// </summary>
			/// <param name="keys">Select keys</param>
			/// <returns>UbiTransactable</returns>
			public override UbiTransactable SelectObject(IDictionary keys)
			{
				// Same lookup as the binding object's SelectObject; keep the two in step if the
				// key name changes.
				if (keys.Contains("InstanceId"))
				{
					Guid instanceId = (Guid)keys["InstanceId"];
					return PaieMainManager.EtatsDePaieManager.GetEtatChargesByPK(instanceId);
				}
				else
					return null;
			}

			/// <summary>
			/// Override pour renvoyer une List du type EtatChargesBindingObject
			/// </summary>
			[DataObjectMethod(DataObjectMethodType.Select, true)]
			public List<EtatChargesBindingObject> SelectObjects()
			{
				// The cast holds only while the base select builds its items through
				// NewBindingObject above.
				return base.SelectObjects().ConvertAll<EtatChargesBindingObject>(delegate(UbiDataBindingObject item) { return (EtatChargesBindingObject)item; });
			}

			/// <summary>
			/// Override pour renvoyer une instance du type EtatChargesBindingObject
			/// </summary>
			[DataObjectMethod(DataObjectMethodType.Select, true)]
			public EtatChargesBindingObject Select(IDictionary keys)
			{
				// Throws InvalidCastException if the base select ever returns another binding
				// type; a null result passes through.
				return (EtatChargesBindingObject)base.Select(keys);
			}

		}
 
}
