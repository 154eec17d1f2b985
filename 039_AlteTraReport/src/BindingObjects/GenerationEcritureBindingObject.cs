/*
 * Wraps one accounting-entry generation for data binding. The period dates, the generated file
 * bytes and the edition bytes read through to the business object, and its PassationPieces are
 * exposed as a link property. Pieces created through that link are tied back to this generation by
 * IdGenerationEcriture. Getters return null when nothing is bound, while setters need a bound
 * instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Web.UI.WebControls;

using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;

using AlteTra.Model.Main;
using AlteTra.Model.Comptabilite;
using Sage.Common.Tools;

namespace AlteTra.Report.BindingObjects
{
    [Serializable]
    [UbiDataBindingManagerType(typeof(GenerationEcritureBindingManager))]
    [UbiDataBindingFactoryName("IGenerationEcriture")]
    public sealed class GenerationEcritureBindingObject : PaieDataBindingObject
    {
        // -------------------------
        // Instance/Interface
        // -------------------------
        #region INSTANCE/INTERFACE

        public IGenerationEcriture GenerationEcritureInstance
        {
            get { return Transactable as IGenerationEcriture; }
        }

        public DateTime? DateDebut
        {
            // With no instance the getter returns null without calling UbiDate. Otherwise
            // UbiDate.ToNullableDateTime converts the stored date to a DateTime?.
            get { return GenerationEcritureInstance == null ? null : Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(GenerationEcritureInstance.DateDebut); }
            // Only the getter checks for null. Assigning with no bound instance throws
            // NullReferenceException.
            set { GenerationEcritureInstance.DateDebut = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value); }
        }

        public DateTime? DateFin
        {
            get { return GenerationEcritureInstance == null ? null : Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(GenerationEcritureInstance.DateFin); }
            set { GenerationEcritureInstance.DateFin = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value); }
        }

        /// <summary>
        /// Returns null when no instance is bound or when the instance holds no file. Otherwise it
        /// returns the array given by the business object.
        /// </summary>
        public byte[] FichierEcriture
        {
            get
            {
                byte[] tabRetour = null;
                IGenerationEcriture oSp = GenerationEcritureInstance;
                tabRetour = oSp != null ? oSp.FichierEcriture : null;
                return tabRetour != null ? tabRetour : null;
            }
            set { GenerationEcritureInstance.FichierEcriture = value; }
        }

        /// <summary>
        /// Same rule as FichierEcriture: null when nothing is bound or no edition is stored.
        /// </summary>
        public byte[] EditionEcritures
        {
            get
            {
                byte[] tabRetour = null;
                IGenerationEcriture oSp = GenerationEcritureInstance;
                tabRetour = oSp != null ? oSp.EditionEcritures : null;
                return tabRetour != null ? tabRetour : null;
            }
            set { GenerationEcritureInstance.EditionEcritures = value; }
        }


        #endregion INSTANCE/INTERFACE

        #region inner member access

        /// <summary>
        /// Public factory passed to the PassationPieces link property. CreateObject must run first,
        /// because the IdGenerationEcriture setter writes to the piece's business object. With
        /// InstanceId g, the new piece's IdGenerationEcriture is g.
        /// </summary>
        public PassationPieceBindingObject NewPassationPieces()
        {
            PassationPieceBindingObject obj = new PassationPieceBindingObject();

            obj.SetBusinessObject(obj.CreateObject());

            obj.IdGenerationEcriture = this.InstanceId;

            return obj;
        }
        public UbiDataBindingLinkProperty<PassationPieceBindingObject> PassationPieces
        {
            get
            {
                UbiDataBindingLinkProperty<PassationPieceBindingObject> retour = new UbiDataBindingLinkProperty<PassationPieceBindingObject>(this.NewPassationPieces);

                // A null instance or a null list gives an empty result. Each read builds a new
                // wrapper for every piece, so repeated reads return distinct wrapper objects.
                UbiList<IPassationPiece> lst = this.GenerationEcritureInstance != null ? this.GenerationEcritureInstance.PassationPieces : null;
                if (lst != null)
                {
                    foreach (IPassationPiece obj in lst)
                    {
                        PassationPieceBindingObject dataBindingObject = new PassationPieceBindingObject();
                        dataBindingObject.SetBusinessObject(obj);
                        retour.Add(dataBindingObject);
                    }
                }
                return retour;
            }
        }

        #endregion inner member access

        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            UbiTransactable transactableRetour = null;

            if (keys.Contains("InstanceId"))
            {
                Guid instanceId = (Guid)keys["InstanceId"];
                transactableRetour = PaieMainManager.ComptabiliteManager.GetGenerationEcritureByPK(instanceId);
            }

            return transactableRetour;
        }

        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // The && short-circuits, so a missing "InstanceId" returns false with no cast.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
        }

        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.ComptabiliteManager.CreateGenerationEcriture();
        }
    }
}
