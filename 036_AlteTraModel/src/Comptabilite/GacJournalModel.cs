/*
 * Describes the GacJournal entity: a date range, a timestamp, an error message, an identifier
 * string and a status. EndDate and Status are required, while StartDate, Date, ErrorMessage and
 * GacId are optional. The constructor binds the entity to the GacJournal table and turns the
 * factory patcher off, unlike the CompteGeneral, Journal and Piece models. Collections and the
 * registration key are typed on IGacJournal.
 */
using System;
using System.Text;
using System.Resources;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Domains;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;

namespace AlteTra.Model.Comptabilite
{
    [Serializable]
    public abstract class GacJournalModel : PaieTransactableModel
    {
        public readonly UbiProperty StartDateProperty;
        public readonly UbiProperty EndDateProperty;
        public readonly UbiProperty DateProperty;
        public readonly UbiProperty ErrorMessageProperty;
        public readonly UbiProperty GacIdProperty;
        public readonly UbiProperty StatusProperty;

        #region User Code Constructor
        void ConstructorUserCode()
        {
        }
        #endregion
 
        protected GacJournalModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "GacJournal")
        {
			StartDateProperty = new UbiProperty(this, "StartDate", UbiDate.DefaultDomain);
			EndDateProperty = new UbiProperty(this, "EndDate", UbiDate.DefaultDomain, UbiProperty.Flags.Required);
			DateProperty = new UbiProperty(this, "Date", UbiTimestamp.DefaultDomain);
			// ErrorMessage allows up to 2048 characters and GacId up to 255, far more than the 40
			// and 100 character limits used for codes and labels elsewhere in the package.
			ErrorMessageProperty = new UbiProperty(this, "ErrorMessage", UbiString.Domain.Make(2048, UbiString.Domain.CmpEnum.LogiqueOnly, UbiString.Domain.CharConstraintEnum.Ascii, false, true));
			GacIdProperty = new UbiProperty(this, "GacId", UbiString.Domain.Make(255, UbiString.Domain.CmpEnum.LogiqueOnly, UbiString.Domain.CharConstraintEnum.Ascii, false, true));
			StatusProperty = new UbiProperty(this, "Status", UbiCSharpEnum.Domain.MakeDomain(typeof(GacJournalStatus)), UbiProperty.Flags.Required);
            TableName = "GacJournal";

            // False here, whereas the other shown models in the package set this flag to true.
            CanHaveFactoryPatcher = false;

            // The hook is empty and runs only after every property is assigned, so code added to
            // it can read all the fields.
            ConstructorUserCode();
        }

        public new UbiList<IGacJournal> NewCollection()
        {
            return (UbiList<IGacJournal>)base.NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IGacJournal>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.Comptabilite.IGacJournal";
        }

        public override ResourceManager GetResourceManager()
        {
            return ComptabiliteBaseStrings.ResourceManager;
        }
	}
}
