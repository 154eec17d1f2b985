/*
 * Describes a payment header record as metadata. It does not hold values itself. The constructor
 * creates fifteen property descriptors for bank coordinates, dates, a line count and a net total,
 * and each descriptor is owned by this factory. Collection requests always come back as a UbiList
 * typed to IEditionEntetePaiement. Registration uses that interface's full name as its key.
 * Creating objects is refused at this layer: both CreateObject overloads end in a UbiException
 * unless a subclass overrides the two-argument one.
 */
using System;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Paiements {

    /// <summary>
    /// The class is abstract, so a concrete subclass supplies the name and type passed to the base
    /// factory. The property descriptors below exist once per factory instance, not once per
    /// record.
    /// </summary>
    public abstract class EditionEntetePaiementModel:PaieSerializableObject.Factory {

        /// <summary>
        /// The descriptor fields are readonly and are assigned only in the constructor. They stay
        /// fixed for the factory's lifetime and can be shared by every caller.
        /// </summary>
        public readonly UbiProperty CodeEmetteurProperty;
        public readonly UbiProperty DateExecutionProperty;
        public readonly UbiProperty TitulaireDuCompteProperty;
        public readonly UbiProperty CodeBanqueProperty;
        public readonly UbiProperty CodeGuichetProperty;
        public readonly UbiProperty NoCompteProperty;
        public readonly UbiProperty CleRibProperty;
        public readonly UbiProperty NbLignesProperty;
        public readonly UbiProperty TotalNetAPayerProperty;
        public readonly UbiProperty NomBanqueProperty;
        public readonly UbiProperty IBANProperty;
        public readonly UbiProperty CodeBICProperty;
        public readonly UbiProperty LibelleSocieteProperty;
        public readonly UbiProperty DateDebutProperty;
        public readonly UbiProperty DateFinProperty;

        /// <summary>
        /// The base constructor runs first, so the factory identity exists before any UbiProperty
        /// receives this as its owner.
        /// </summary>
        protected EditionEntetePaiementModel(
            String name,
            Type type
        )
            : base(
            name,
            type
            ) {

            // Every string property in this header is built with the same comparison and
            // character-constraint arguments plus false and true. Only the size argument changes:
            // 6 here, 100 for names and labels, 5 for bank and branch codes, 11 for account number
            // and BIC, 2 for the RIB key and 34 for IBAN. None of them gets
            // UbiProperty.RequiredFlag.
            CodeEmetteurProperty = new UbiProperty(
                this,
                "CodeEmetteur",
                UbiString.Domain.Make(
                    6,
                    UbiString.Domain.CmpEnum.Equal,
                    UbiString.Domain.CharConstraintEnum.None,
                    false,
                    true
                )
            );

            // The three dates (execution, start, end) use the default date domain, and each one is
            // marked with UbiProperty.RequiredFlag.
            DateExecutionProperty = new UbiProperty(
                this,
                "DateExecution",
                UbiDate.DefaultDomain,
                UbiProperty.RequiredFlag
            );

            TitulaireDuCompteProperty = new UbiProperty(
                this,
                "TitulaireDuCompte",
                UbiString.Domain.Make(
                    100,
                    UbiString.Domain.CmpEnum.Equal,
                    UbiString.Domain.CharConstraintEnum.None,
                    false,
                    true
                )
            );

            CodeBanqueProperty = new UbiProperty(
                this,
                "CodeBanque",
                UbiString.Domain.Make(
                    5,
                    UbiString.Domain.CmpEnum.Equal,
                    UbiString.Domain.CharConstraintEnum.None,
                    false,
                    true
                )
            );

            CodeGuichetProperty = new UbiProperty(
                this,
                "CodeGuichet",
                UbiString.Domain.Make(
                    5,
                    UbiString.Domain.CmpEnum.Equal,
                    UbiString.Domain.CharConstraintEnum.None,
                    false,
                    true
                )
            );

            NoCompteProperty = new UbiProperty(
                this,
                "NoCompte",
                UbiString.Domain.Make(
                    11,
                    UbiString.Domain.CmpEnum.Equal,
                    UbiString.Domain.CharConstraintEnum.None,
                    false,
                    true
                )
            );

            CleRibProperty = new UbiProperty(
                this,
                "CleRib",
                UbiString.Domain.Make(
                    2,
                    UbiString.Domain.CmpEnum.Equal,
                    UbiString.Domain.CharConstraintEnum.None,
                    false,
                    true
                )
            );

            // The line count is a required 32-bit integer property.
            NbLignesProperty = new UbiProperty(
                this,
                "NbLignes",
                UbiInteger.Int32Domain,
                UbiProperty.RequiredFlag
            );

            // The net total uses a decimal domain made from the arguments 20, 5, false and the
            // named domain "DecimalMontant". The line descriptor's net amount is built from the
            // same values.
            TotalNetAPayerProperty = new UbiProperty(
               this,
               "TotalNetAPayer",
               UbiDecimal.Domain.Make(
                  20,
                  5,
                  false,
                  "DecimalMontant"
               ),
               UbiProperty.RequiredFlag
            );

            NomBanqueProperty = new UbiProperty(
                this,
                "NomBanque",
                UbiString.Domain.Make(
                    100,
                    UbiString.Domain.CmpEnum.Equal,
                    UbiString.Domain.CharConstraintEnum.None,
                    false,
                    true
                )
            );

            IBANProperty = new UbiProperty(
                this,
                "IBAN",
                UbiString.Domain.Make(
                    34,
                    UbiString.Domain.CmpEnum.Equal,
                    UbiString.Domain.CharConstraintEnum.None,
                    false,
                    true
                )
            );

            CodeBICProperty = new UbiProperty(
                this,
                "CodeBIC",
                UbiString.Domain.Make(
                    11,
                    UbiString.Domain.CmpEnum.Equal,
                    UbiString.Domain.CharConstraintEnum.None,
                    false,
                    true
                )
            );

            LibelleSocieteProperty = new UbiProperty(
                this,
                "LibelleSociete",
                UbiString.Domain.Make(
                    100,
                    UbiString.Domain.CmpEnum.Equal,
                    UbiString.Domain.CharConstraintEnum.None,
                    false,
                    true
                )
            );

            DateDebutProperty = new UbiProperty(
                this,
                "DateDebut",
                UbiDate.DefaultDomain,
                UbiProperty.RequiredFlag
            );

            DateFinProperty = new UbiProperty(
                this,
                "DateFin",
                UbiDate.DefaultDomain,
                UbiProperty.RequiredFlag
            );

            // This call is made after every descriptor field is assigned, so code placed in it can
            // read all fifteen properties.
            ConstructorUserCode();
        }

        /// <summary>
        /// The cast holds only if the base call returns a UbiList&lt;IEditionEntetePaiement&gt;.
        /// The six-argument override below builds exactly that type. If the base returned any other
        /// collection, the cast would throw InvalidCastException.
        /// </summary>
        public UbiList<IEditionEntetePaiement> NewCollection() {
            return (UbiList<IEditionEntetePaiement>)base.NewCollection();
        }

        /// <summary>
        /// The caller's contents, sort expressions, sort bits, restricting values and read-only
        /// flag are passed through unchanged. This factory is given as the list's owner, so the
        /// list is typed to the header interface.
        /// </summary>
        public override UbiCollection NewCollection(
            Object[] contents,
            Valdera.Kernel.Expressions.UbiExpression[] sortExpressions,
            Int32 sortBits,
            Object[] restrictingValues,
            Boolean readOnly
        ) {
            return new UbiList<IEditionEntetePaiement>(
                this,
                contents,
                sortExpressions,
                sortBits,
                restrictingValues,
                readOnly
            );
        }

        /// <summary>
        /// The key is the full name of the header interface as a literal string. Renaming that
        /// interface does not update this key.
        /// </summary>
        protected override String GetDefaultRegistrationKey() {
            return "AlteTra.Model.Paiements.IEditionEntetePaiement";
        }

        /// <summary>
        /// This overload adds no behaviour of its own. It forwards with a null manager, so it gives
        /// the same result as the two-argument overload.
        /// </summary>
        public override UbiSerializableObject CreateObject( Object parent ) {
            return CreateObject( parent, null );
        }

        /// <summary>
        /// Any request to build an instance from this model ends here in a UbiException, so object
        /// creation has to come from an override in a subclass.
        /// </summary>
        public override UbiSerializableObject CreateObject( Object parent, UbiMainManager mainManager ) {
            throw new UbiException( "Invalid call on model layer" );
        }

        private void ConstructorUserCode() {
        }
    }
}
