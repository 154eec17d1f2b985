/*
 * Metadata model of the DSIJSubrogation table. The constructor declares each column with its
 * domain: start and end dates, a SIRET of at most 14 characters, the mandatory DSIJ id, a
 * salary-maintenance string, IBAN pieces and a full IBAN flagged as a result. It then declares a
 * DSIJ reference resolved from IdDSIJ, makes IdDSIJ a secondary key linked to the instance id of
 * IPaieTransactable, and names the table. The collection methods produce lists typed on
 * IDSIJSubrogation, and display strings come from the DSIJ resource manager.
 */
using System;
using System.Xml.Serialization;
using Valdera.Kernel.Core.Helper;
using System.Resources;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Collections;
using static Valdera.Kernel.Core.UbiString;

namespace AlteTra.Model.DeclarationDSIJ
{
    [System.SerializableAttribute()]
    public abstract class DSIJSubrogationModel : AlteTra.Model.Main.PaieTransactableModel
    {
        /// <summary>
        /// UbiProperty for the `IDSIJSubrogation.Debut` property.
        /// </summary>
        public readonly UbiProperty DebutProperty;
        /// <summary>
        /// UbiProperty for the `IDSIJSubrogation.Fin` property.
        /// </summary>
        public readonly UbiProperty FinProperty;
        /// <summary>
        /// UbiProperty for the `IDSIJSubrogation.Siret` property.
        /// </summary>
        public readonly UbiProperty SiretProperty;
        /// <summary>
        /// UbiProperty for the `IDSIJSubrogation.IdDSIJ` property.
        /// </summary>
        public readonly UbiProperty IdDSIJProperty;
        /// <summary>
        /// UbiProperty for the `IDSIJSubrogation.MaintienSalaire` property.
        /// </summary>
        public readonly UbiProperty MaintienSalaireProperty;
        /// <summary>
        /// UbiProperty for the `IDSIJSubrogation.IBAN1` property.
        /// </summary>
        public readonly UbiProperty IBAN1Property;
        /// <summary>
        /// UbiProperty for the `IDSIJSubrogation.IBAN2` property.
        /// </summary>
        public readonly UbiProperty IBAN2Property;
        /// <summary>
        /// UbiProperty for the `IDSIJSubrogation.IBAN3` property.
        /// </summary>
        public readonly UbiProperty IBAN3Property;
        /// <summary>
        /// UbiProperty for the `IDSIJSubrogation.IBAN4` property.
        /// </summary>
        public readonly UbiProperty IBAN4Property;
        /// <summary>
        /// UbiProperty for the `IDSIJSubrogation.IBAN5` property.
        /// </summary>
        public readonly UbiProperty IBAN5Property;
        /// <summary>
        /// UbiProperty for the `IDSIJSubrogation.IBAN6` property.
        /// </summary>
        public readonly UbiProperty IBAN6Property;
        /// <summary>
        /// UbiProperty for the `IDSIJSubrogation.IBAN7` property.
        /// </summary>
        public readonly UbiProperty IBAN7Property;
        /// <summary>
        /// UbiProperty for the `IDSIJSubrogation.IBAN` property.
        /// </summary>
        public readonly UbiProperty IBANProperty;
        /// <summary>
        /// UbiProperty for the `IDSIJSubrogation.IBAN8` property.
        /// </summary>
        public readonly UbiProperty IBAN8Property;
        /// <summary>
        /// UbiProperty for the `IDSIJSubrogation.IBANPaysChk` property.
        /// </summary>
        public readonly UbiProperty IBANPaysChkProperty;
        /// <summary>
        /// UbiProperty for the `IDSIJSubrogation.DSIJ` property.
        /// </summary>
        public readonly UbiProperty DSIJProperty;
        /// <summary>
        /// The properties are created before they are used as a key, referenced or exposed, because
        /// every later step in this constructor needs them to exist.
        /// </summary>
        protected DSIJSubrogationModel(UbiBaseWorld world, System.Type type, string name) : 
                base(world, type, name, "DSIJSubrogation")
        {
            this.DebutProperty = new UbiProperty(this, "Debut", global::Valdera.Kernel.DateTime.UbiDate.DefaultDomain);
            this.FinProperty = new UbiProperty(this, "Fin", global::Valdera.Kernel.DateTime.UbiDate.DefaultDomain);
            // String of at most 14 printable characters, built with the same two-boolean Make
            // overload that the other optional string columns here use.
            this.SiretProperty = new UbiProperty(this, "Siret", Valdera.Kernel.Core.UbiString.Domain.Make(14, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Max, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Printable, false, true));
            // The only column with a Guid domain; it is flagged mandatory, and both the DSIJ
            // lookup and the secondary key rely on it.
            this.IdDSIJProperty = new UbiProperty(this, "IdDSIJ", Valdera.Kernel.Core.UbiGuid.DefaultDomain, (UbiProperty.Flags.Mandatory));
            this.MaintienSalaireProperty = new UbiProperty(this, "MaintienSalaire", Valdera.Kernel.Core.UbiString.Domain.Make(15, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Max, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Printable, false, true));
            // IBAN1 to IBAN7 share one domain of at most 4 printable characters each.
            this.IBAN1Property = new UbiProperty(this, "IBAN1", Valdera.Kernel.Core.UbiString.Domain.Make(4, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Max, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Printable, false, true));
            this.IBAN2Property = new UbiProperty(this, "IBAN2", Valdera.Kernel.Core.UbiString.Domain.Make(4, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Max, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Printable, false, true));
            this.IBAN3Property = new UbiProperty(this, "IBAN3", Valdera.Kernel.Core.UbiString.Domain.Make(4, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Max, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Printable, false, true));
            this.IBAN4Property = new UbiProperty(this, "IBAN4", Valdera.Kernel.Core.UbiString.Domain.Make(4, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Max, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Printable, false, true));
            this.IBAN5Property = new UbiProperty(this, "IBAN5", Valdera.Kernel.Core.UbiString.Domain.Make(4, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Max, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Printable, false, true));
            this.IBAN6Property = new UbiProperty(this, "IBAN6", Valdera.Kernel.Core.UbiString.Domain.Make(4, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Max, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Printable, false, true));
            this.IBAN7Property = new UbiProperty(this, "IBAN7", Valdera.Kernel.Core.UbiString.Domain.Make(4, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Max, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Printable, false, true));
            // Up to 34 printable characters, with its flags given as a raw numeric value;
            // SetIsResult is applied to this property alone.
            this.IBANProperty = new UbiProperty(this, "IBAN", Valdera.Kernel.Core.UbiString.Domain.Make(34, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Max, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Printable, false, true), ((UbiProperty.Flags)(258L)));
            this.IBANProperty.SetIsResult();
            // IBAN8 (at most 2 characters) and IBANPaysChk (at most 4) are mandatory and use the
            // Make overload without the trailing booleans.
            this.IBAN8Property = new UbiProperty(this, "IBAN8", Valdera.Kernel.Core.UbiString.Domain.Make(2, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Max, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Printable), (UbiProperty.Flags.Mandatory));
            this.IBANPaysChkProperty = new UbiProperty(this, "IBANPaysChk", Valdera.Kernel.Core.UbiString.Domain.Make(4, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Max, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Printable), (UbiProperty.Flags.Mandatory));
            // The domain is resolved lazily by interface name, and the expression finds the IDSIJ
            // whose primary key equals this record's IdDSIJ, so DSIJ follows IdDSIJ.
            this.DSIJProperty = new UbiProperty(this, "DSIJ", new UbiDomainThunk("AlteTra.Model.DeclarationDSIJ.IDSIJ"), "IDSIJ.IdxPrimaryKey(IdDSIJ)", ((UbiProperty.Flags)(257L)));
            // IdDSIJ alone forms a secondary key of the table.
            base.MakeSecondaryKey(new Valdera.Kernel.Meta.UbiProperty[] {
                        this.IdDSIJProperty}, true);
            // Links IdDSIJ to the InstanceId property of IPaieTransactable.
            this.IdDSIJProperty.PropertyReferences = new UbiPropertyThunk[] {
                    new UbiPropertyThunk(base.WorldObject, "IPaieTransactable", "InstanceId")};
            this.TableName = "DSIJSubrogation";
            // Runs last, so any code added to the hook sees every property and key already set up.
            this._constructorUserCode();
        }
        
        /// <summary>
        /// Typed wrapper; the cast succeeds only if the base method builds its collection through
        /// the override below, which creates a UbiList&lt;IDSIJSubrogation&gt;.
        /// </summary>
        public UbiList<IDSIJSubrogation> NewCollection()
        {
            return ((UbiList<IDSIJSubrogation>)(base.NewCollection()));
        }
        
        /// <summary>
        /// Passes every argument through unchanged; the list is typed on the interface, not on this
        /// model class.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IDSIJSubrogation>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        /// <summary>
        /// The key is the full name of the interface that this model describes.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.DeclarationDSIJ.IDSIJSubrogation";
        }
        
        /// <summary>
        /// Shared by the DSIJ models, including ParametrageDSIJDestinataireReglementModel.
        /// </summary>
        public override ResourceManager GetResourceManager()
        {
            return global::AlteTra.Model.DeclarationDSIJ.DeclarationDSIJBaseStrings.ResourceManager;
        }
        private void _constructorUserCode()
        {
            
        }
    }
}
