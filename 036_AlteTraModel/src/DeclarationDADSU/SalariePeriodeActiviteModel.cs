/*
 * Describes an activity period object that is created only through collections. Its descriptors
 * cover four date fields, DateDebut, DateFin, DateDebutFiscal and DateFinFiscal, plus two
 * 40-character case-insensitive strings, MotifDebut and MotifFin. Lists are typed as
 * UbiList<ISalariePeriodeActivite> and registered under that interface name. Calling CreateObject
 * directly always throws.
 */
namespace AlteTra.Model.DeclarationDADSU
{
	using System;
	using System.Resources;
	
	using Valdera.Kernel;
	using Valdera.Kernel.DateTime;
	using Valdera.Kernel.Collections;
	using Valdera.Kernel.Core;
	using Valdera.Kernel.Meta;
	using Valdera.Kernel.Expressions;


	public abstract class SalariePeriodeActiviteModel : Main.PaieSerializableObject.Factory
	{

        // ***********************    Start of properties declarations     ***********************

        public readonly UbiProperty DateDebutProperty;
        public readonly UbiProperty MotifDebutProperty;
        public readonly UbiProperty DateFinProperty;
        public readonly UbiProperty MotifFinProperty;
        public readonly UbiProperty DateDebutFiscalProperty;
        public readonly UbiProperty DateFinFiscalProperty;

        // ***********************    End of properties declarations     ***********************

		protected SalariePeriodeActiviteModel(string name, Type type) : base(name, type) {
        
            // Unlike the other models in this namespace, none of these descriptors passes a
            // GdprProperty storage setting or calls SetIsResult.
            DateDebutProperty = new UbiProperty(this, "DateDebut", UbiDate.DefaultDomain);
            MotifDebutProperty = new UbiProperty(this, "MotifDebut", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
            DateFinProperty = new UbiProperty(this, "DateFin", UbiDate.DefaultDomain);
            MotifFinProperty = new UbiProperty(this, "MotifFin", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
            // The fiscal dates are separate properties with their own values, so nothing here
            // keeps them in step with DateDebut and DateFin.
            DateDebutFiscalProperty = new UbiProperty(this, "DateDebutFiscal", UbiDate.DefaultDomain);
            DateFinFiscalProperty = new UbiProperty(this, "DateFinFiscal", UbiDate.DefaultDomain);

 	    ConstructorUserCode();
        }


        public UbiList<ISalariePeriodeActivite> NewCollection() {
			return (UbiList<ISalariePeriodeActivite>)base.NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
				// Each list is built with this factory as its domain, passing the contents, sort
				// expressions and sort bits, restricting values and read-only flag unchanged.
				return new UbiList<ISalariePeriodeActivite>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey() {
			return "AlteTra.Model.DeclarationDADSU.ISalariePeriodeActivite";
		}

		public override UbiSerializableObject CreateObject(object parent) {
			// Routes to the two-argument overload with a null manager, which throws UbiException
			// whatever the parent is.
			return CreateObject(parent, null);
		}

		public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager) {
			// These factories do not support CreateObject() calls. Use NewCollection().New() instead.
			throw new UbiException("Invalid call on model layer");
		}

        #region User code

        private void ConstructorUserCode() {
        }


		#endregion

	}
}
