/*
 * Describes the metadata for an end-of-contract event. It extends the employee-event model with a
 * mandatory Guid naming a SalarieContratTravailDSN row, a mandatory FinContratUnique flag, an
 * optional DateMoisPrincipalDSN date and two optional texts for a former SIRET and contract
 * number. The base constructor runs first, supplying the owner key, the secondary key, the result
 * properties and the GDPR entries, and then this class's constructor runs. No AddGdprProperties
 * override is declared here, so the five properties added by this class are not put into
 * GdprProperties by this model.
 */
using System;
using System.Resources;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using AlteTra.Model.DeclarationDSN;
using Valdera.Script;
namespace AlteTra.Model.DeclarationDSN
{
    [Serializable]
    public abstract class SalarieFinContratDSNModel : SalarieEvenementDSNModel
    {
                                                                                                                                                                                                                        public readonly UbiProperty IdSalarieContratTravailDSNProperty;
                                                                                                                                                                public readonly UbiProperty FinContratUniqueProperty;
                                                                                                                                                                public readonly UbiProperty DateMoisPrincipalDSNProperty;
                                                                                                                                                                public readonly UbiProperty AncienSiretEtabFCTUProperty;
                                                                                                                                                                public readonly UbiProperty AncienNumeroContratFCTUProperty;
                        /// <summary>
                        /// The name comes from the caller, and the external name is fixed to
                        /// SalarieFinContratDSN. The base runs its full body, including its own
                        /// private user hook, before any line here.
                        /// </summary>
                        protected SalarieFinContratDSNModel (UbiBaseWorld world, System.Type type, string name)
            : base(world, type, name, "SalarieFinContratDSN")
        {
            #region PropertyInits
            // IdSalarieContratTravailDSN is stored only as a Guid, with no reference property
            // built from it in this model.
            this.IdSalarieContratTravailDSNProperty = new UbiProperty(this, "IdSalarieContratTravailDSN", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
            this.FinContratUniqueProperty = new UbiProperty(this, "FinContratUnique", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
            this.DateMoisPrincipalDSNProperty = new UbiProperty(this, "DateMoisPrincipalDSN", UbiDate.DefaultDomain);
            // The size of 14 matches the fixed length of a SIRET establishment number.
            this.AncienSiretEtabFCTUProperty = new UbiProperty(this, "AncienSiretEtabFCTU", UbiString.Domain.Make(14, UbiString.Domain.CmpEnum.NE, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.AncienNumeroContratFCTUProperty = new UbiProperty(this, "AncienNumeroContratFCTU", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.NE, UbiString.Domain.CharConstraintEnum.None, false, true));
            #endregion
			// This replaces the table name SalarieEvenementDSN that the base constructor assigned
			// moments earlier.
			this.TableName = "SalarieFinContratDSN";
			this.CanHaveFactoryPatcher = false;
ConstructorUserCode();
        }


        #region collection access
        
        /// <summary>
        /// Casting to UbiDomain makes the call bind to that type's parameterless NewCollection
        /// rather than the one declared in SalarieEvenementDSNModel. That one returns a list typed
        /// for ISalarieEvenementDSN, which could not be cast to this list type.
        /// </summary>
        public UbiList<AlteTra.Model.DeclarationDSN.ISalarieFinContratDSN> NewCollection()
        {
            return (UbiList<AlteTra.Model.DeclarationDSN.ISalarieFinContratDSN>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }
        /// <summary>
        /// All arguments go unchanged to a list typed for ISalarieFinContratDSN, so the cast above
        /// holds as long as the collection comes from here.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<AlteTra.Model.DeclarationDSN.ISalarieFinContratDSN>(this,
                                               contents,
                                               sortExpressions,
                                               sortBits,
                                               restrictingValues,
                                               readOnly);
        }
        #endregion collection access
        
        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.DeclarationDSN.ISalarieFinContratDSN";
        }
        public override ResourceManager GetResourceManager()
        {
            return AlteTra.Model.DeclarationDSN.DeclarationDSNBaseStrings.ResourceManager;
        }


        #region begin user code
        /// <summary>
        /// This empty hook is private, so only this constructor calls it, after the base
        /// constructor has already run its own hook.
        /// </summary>
        private void ConstructorUserCode()
        {
        }
        #endregion user code

    }
}
