/*
 * Presents a migration report entry to data binding as four strings: Nom, QuoiFaire, Valeur and
 * OuAller. Each is read from and written to the model object held by the base DTO. Unlike the
 * binding objects, it has no manager, lookup or creation logic; it is built around an existing
 * IRapportMigrationExterne passed to the constructor.
 */
namespace AlteTra.Report.BindingObjects
{
    using AlteTra.Model.Dossier.Editions;
    using AlteTra.Model.Main;
    using Valdera.Kernel.DataBinding;

    [UbiDataBindingFactoryName("IRapportMigrationExterne")]
    public class RapportMigrationExterneBindingDto : PaieDataBindingDto
    {
        /// <summary>
        /// The argument is cast to PaieSerializableObject, so an implementation that is not one
        /// throws InvalidCastException before the base constructor runs.
        /// </summary>
        public RapportMigrationExterneBindingDto(IRapportMigrationExterne iRapportMigrationExterne) : base((PaieSerializableObject) iRapportMigrationExterne)
        {
        }

        /// <summary>
        /// This is a direct cast, not as, so a ModelDto of another type throws InvalidCastException
        /// instead of giving null. A null ModelDto gives null, which the getters turn into "".
        /// </summary>
        private IRapportMigrationExterne RapportMigrationExterneInstance =>
           ((IRapportMigrationExterne)( base.ModelDto));


        public string Nom
        {
            get
            {
                // Every getter returns "" rather than null when no model is held. The setters do
                // not check and throw NullReferenceException in that case.
                if (this.RapportMigrationExterneInstance != null)
                {
                    return this.RapportMigrationExterneInstance.Nom;
                }
                return "";
            }
            set
            {
                this.RapportMigrationExterneInstance.Nom = value;
            }
        }

        public string QuoiFaire
        {
            get
            {
                if (this.RapportMigrationExterneInstance != null)
                {
                    return this.RapportMigrationExterneInstance.QuoiFaire;
                }
                return "";
            }
            set
            {
                this.RapportMigrationExterneInstance.QuoiFaire = value;
            }
        }

        public string Valeur
        {
            get
            {
                if (this.RapportMigrationExterneInstance != null)
                {
                    return this.RapportMigrationExterneInstance.Valeur;
                }
                return "";
            }
            set
            {
                this.RapportMigrationExterneInstance.Valeur = value;
            }
        }

        public string OuAller
        {
            get
            {
                if (this.RapportMigrationExterneInstance != null)
                {
                    return this.RapportMigrationExterneInstance.OuAller;
                }
                return "";
            }
            set
            {
                this.RapportMigrationExterneInstance.OuAller = value;
            }
        }
    }
}
