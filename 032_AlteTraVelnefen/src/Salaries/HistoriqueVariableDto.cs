/*
 * A serializable value object, not a stored entity. It holds a validity date range and a variant
 * value kept as two fields: a nullable domain code and a raw stored object. The three value
 * properties all pass through base-class variant helpers, so the pair stays handled together. A
 * single static FACTORY creates instances, with or without a main manager.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;

namespace AlteTra.Velnefen.Salaries {

    /// <summary>
    /// A dated value of an employee variable: the value is kept as a variant (its domain and stored raw value).
    /// </summary>
    [System.Serializable]
    public class HistoriqueVariableDto : PaieSerializableObject, IHistoriqueVariableDto
    {
        public HistoriqueVariableDto(object parent, UbiMainManager mainManager) :
            base(FACTORY, parent, mainManager)
        {
        }

        /// <summary>
        /// These two fields together make up the variant. Only the base helpers below write them.
        /// </summary>
        private Nullable<Int64> _valeurDomaine;
        private object _valeurStockee;

        public UbiDate DateDebut { get; set; }

        public UbiDate DateFin { get; set; }

        public Nullable<Int64> ValeurDomaine
        {
            get { return _valeurDomaine; }
            // Both fields go by reference, so the base helper can update the stored value when the
            // domain changes.
            set { SetVariantDomainPropertyValue(ref _valeurDomaine, value, ref _valeurStockee); }
        }

        public object ValeurStockee
        {
            get { return _valeurStockee; }
            // The current domain goes in with the new raw value, so the helper can treat the value
            // by that domain.
            set { SetVariantValuePropertyValue(_valeurDomaine, ref _valeurStockee, value); }
        }

        /// <summary>
        /// Builds a variant from the two fields on each read. Writing a variant splits it back into
        /// domain and raw value.
        /// </summary>
        public UbiVariant Valeur
        {
            get { return VariantPropertyValue(_valeurDomaine, _valeurStockee); }
            set { SetVariantPropertyValue(ref _valeurDomaine, ref _valeurStockee, value); }
        }

        #region Factory
        /// <summary>
        /// One shared factory per type. The constructor passes it to the base as the object's
        /// model.
        /// </summary>
        public static readonly Factory FACTORY = new Factory();

        public sealed class Factory : HistoriqueVariableDtoModel
        {
            public Factory() :
                    base("IHistoriqueVariableDto", typeof(HistoriqueVariableDto))
            {
            }

            /// <summary>
            /// This overload passes a null main manager.
            /// </summary>
            public override UbiSerializableObject CreateObject(object parent)
            {
                return new HistoriqueVariableDto(parent, null);
            }

            public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
            {
                return new HistoriqueVariableDto(parent, mainManager);
            }
        }
        #endregion // Factory
    }
}
