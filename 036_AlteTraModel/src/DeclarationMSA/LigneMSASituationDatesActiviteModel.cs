/*
 * Defines an abstract, serializable domain for ILigneMSASituationDatesActivite rows, extending
 * LigneMSASalarieModel. It adds DateDebutActivite, DateFinActivite and MotifRuptureContratTravail,
 * each paired with an Initial or Initiale copy that uses the same domain. The constructor creates
 * these six properties before setting the table name and turning off factory patching. The
 * NewCollection pair yields typed lists, and strings come from the shared DeclarationMSA resource
 * manager.
 */
using System;
using System.Resources;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationMSA
{
	[Serializable] public abstract class LigneMSASituationDatesActiviteModel : LigneMSASalarieModel
	{
		public readonly UbiProperty DateDebutActiviteProperty;
		public readonly UbiProperty DateFinActiviteProperty;
		public readonly UbiProperty DateDebutActiviteInitialeProperty;
		public readonly UbiProperty DateFinActiviteInitialeProperty;
		public readonly UbiProperty MotifRuptureContratTravailProperty;
		public readonly UbiProperty MotifRuptureContratTravailInitialProperty;
		protected LigneMSASituationDatesActiviteModel(UbiBaseWorld world, Type type, string name): base(world, type, name, "LigneMSASituationDatesActivite")
		{
			// All four dates use UbiDate.DefaultDomain, and nothing in this constructor relates
			// start to end. For example, a DateFinActivite earlier than DateDebutActivite is not
			// rejected here.
			DateDebutActiviteProperty = new UbiProperty(this, "DateDebutActivite", UbiDate.DefaultDomain);
			DateFinActiviteProperty = new UbiProperty(this, "DateFinActivite", UbiDate.DefaultDomain);
			DateDebutActiviteInitialeProperty = new UbiProperty(this, "DateDebutActiviteInitiale", UbiDate.DefaultDomain);
			DateFinActiviteInitialeProperty = new UbiProperty(this, "DateFinActiviteInitiale", UbiDate.DefaultDomain);
			// The reason and its Initial copy are built with identical string domain arguments, so
			// both accept the same values.
			MotifRuptureContratTravailProperty = new UbiProperty(this, "MotifRuptureContratTravail", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.In, UbiString.Domain.CharConstraintEnum.None, false, true));
			MotifRuptureContratTravailInitialProperty = new UbiProperty(this, "MotifRuptureContratTravailInitial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.In, UbiString.Domain.CharConstraintEnum.None, false, true));
			TableName = "LigneMSASituationDatesActivite";
			CanHaveFactoryPatcher = false;
			ConstructorUserCode();
		}
		
		public UbiList<ILigneMSASituationDatesActivite> NewCollection()
		{
			// The cast to UbiDomain calls the inherited overload rather than this method, which
			// would otherwise call itself. It throws if the result is not a
			// UbiList<ILigneMSASituationDatesActivite>.
			return (UbiList<ILigneMSASituationDatesActivite>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
		}
		
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<ILigneMSASituationDatesActivite>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		
		protected override string GetDefaultRegistrationKey()
		{
		 	return "AlteTra.Model.DeclarationMSA.ILigneMSASituationDatesActivite";
		}
		
		public override ResourceManager GetResourceManager()
		{
			return DeclarationMSABaseStrings.ResourceManager;
		}
		
		private void ConstructorUserCode()
		{
		}
	}
}
