namespace AlteTra.Report.BindingObjects
{
    using System;

    using AlteTra.Model.Main;
    using AlteTra.Model.Salaries;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.DataBinding;
    using Valdera.Kernel.DateTime;

    /// <summary>
    /// Binding pour l'entité <see cref="IHistoriqueVariableDto"/>.
    /// </summary>
    [UbiDataBindingFactoryName("IHistoriqueVariableDto")]
    public class HistoriqueVariableDtoBindingDto : PaieDataBindingDto
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        /// <param name="iHistoriqueVariableDto">Instance correspondante</param>
        public HistoriqueVariableDtoBindingDto(IHistoriqueVariableDto iHistoriqueVariableDto)
            : base(iHistoriqueVariableDto)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Retourne l'instance de l'historique de la variable.
        /// </summary>
        private IHistoriqueVariableDto HistoriqueVariableDtoInstance => (IHistoriqueVariableDto)ModelDto;

        /// <summary>
        /// Retourne ou défini la date de debut de l'historique de la variable.
        /// </summary>
        public DateTime? DateDebut
        {
            get
            {
                // Without this check the conversion would dereference a missing DTO; the setter
                // has no such check and throws when the DTO is absent.
                if (HistoriqueVariableDtoInstance == null)
                {
                    return null;
                }
                return UbiDate.ToNullableDateTime(HistoriqueVariableDtoInstance.DateDebut);
            }
            // The value goes through UbiDate conversion, so a null DateTime is stored in the
            // UbiDate form the model uses, not as a raw null.
            set { HistoriqueVariableDtoInstance.DateDebut = UbiDate.FromNullableDateTime(value); }
        }

        /// <summary>
        /// Retourne ou défini la date de fin de l'historique de la variable.
        /// </summary>
        public DateTime? DateFin
        {
            get
            {
                if (HistoriqueVariableDtoInstance == null)
                {
                    return null;
                }
                return UbiDate.ToNullableDateTime(HistoriqueVariableDtoInstance.DateFin);
            }
            // Same conversion as DateDebut, so both bounds of the history period round-trip
            // through UbiDate in the same way.
            set { HistoriqueVariableDtoInstance.DateFin = UbiDate.FromNullableDateTime(value); }
        }

        /// <summary>
        /// Retourne ou défini la valeur de la variable.
        /// </summary>
        public UbiVariant Valeur
        {
            get => HistoriqueVariableDtoInstance?.Valeur;
            set => HistoriqueVariableDtoInstance.Valeur = value;
        }

        /// <summary>
        /// Retourne ou défini l'id de la valeur dans le domaine de la variable.
        /// </summary>
        public long? ValeurDomaine
        {
            get => HistoriqueVariableDtoInstance?.ValeurDomaine;
            set => HistoriqueVariableDtoInstance.ValeurDomaine = value;
        }

        /// <summary>
        /// Retourne ou défini la valeur réellement stockée de la variable (en base).
        /// </summary>
        public Object ValeurStockee
        {
            // An empty string stands in for null, as in the real-variable binding, so reports show
            // blank rather than null.
            get => HistoriqueVariableDtoInstance?.ValeurStockee ?? "";
            set => HistoriqueVariableDtoInstance.ValeurStockee = value;
        }
        #endregion
    }
}
