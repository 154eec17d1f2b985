/*
 * Base for a payment to a collecting body built on one DSN group. IdOPS and EntiteAffectation have
 * no setter and no stored value here, so they stay null unless a subclass overrides them. Label
 * joins those two values, while TypeOrganisme, TypeOrganismeUI and EstPASRAU are set by callers.
 */
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Fiches.DSN
{
    public class FDSNVersement : FDSNAncetre
    {
        #region Constructeurs
        public FDSNVersement(DSNBase dsn, RubriqueGroupe groupe)
            : base(dsn, groupe)
        { }
        #endregion

        #region Accesseurs

        public virtual string IdOPS { get; }

        public virtual string EntiteAffectation { get; }

        public virtual string TypeOrganisme { get; set; }

        public virtual string TypeOrganismeUI { get; set; }

        public bool EstPASRAU { get; set; }

        #endregion

        #region Overrides

        public override string Label
        {
            // With neither property overridden, both parts are null and the label is a single
            // space.
            get { return IdOPS + " " + EntiteAffectation; }
        }

        #endregion

    }// FDSNVersement
}
