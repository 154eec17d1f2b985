/*
 * Specialises the payment fiche for bordereau groups, reading identity and attachment dates from
 * S21.G00.22 rubriques. TypeOrganisme is a plain settable value rather than a rubrique read, so it
 * stays null until a caller sets it.
 */
using static AlteTra.CalculsDADSU.Cahier.SxxBase;

namespace AlteTra.CalculsDADSU.Fiches.DSN
{
	public class FDSNBordereau : FDSNVersement
	{
		public FDSNBordereau(Main.DSN.DSNBase dsn, Donnees.RubriqueGroupe groupe) : base(dsn, groupe)
		{
		}

		public override string IdOPS
		{
			get
			{
				return GetValeur("S21.G00.22.001");
			}
		}

		public override string EntiteAffectation
		{
			get
			{
				return GetValeur("S21.G00.22.002");
			}
		}

		public virtual string DateDebutRattachement
		{
			get
			{
				return GetValeur("S21.G00.22.003");
			}
		}

		public virtual string DateFinRattachement
		{
			get
			{
				return GetValeur("S21.G00.22.004");
			}
		}

        public override string TypeOrganisme
        {
            get;
            set;
        }

        public override string Label
		{
			get
			{
                return IdOPS + " " + EntiteAffectation;
            }
		}
    }
}
