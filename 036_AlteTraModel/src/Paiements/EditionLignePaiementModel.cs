/*
 * Describes one payment line as metadata. The constructor creates eleven property descriptors for
 * an identifier, a label, bank coordinates, an account holder and a net amount. It works like the
 * header factory: collections are typed UbiList<IEditionLignePaiement>, registration uses that
 * interface's full name, and both CreateObject overloads end in a UbiException unless a subclass
 * overrides the two-argument one.
 */
using System;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Paiements {

    /// <summary>
    /// The fields are readonly descriptors owned by this factory and are assigned once in the
    /// constructor, after the base factory has been built from the name and type.
    /// </summary>
    public abstract class EditionLignePaiementModel:PaieSerializableObject.Factory {
        public readonly UbiProperty MatriculeProperty;
        public readonly UbiProperty LibelleProperty;
        public readonly UbiProperty NomBanqueProperty;
        public readonly UbiProperty CodeBanqueProperty;
        public readonly UbiProperty CodeGuichetProperty;
        public readonly UbiProperty NoCompteProperty;
        public readonly UbiProperty CleRIBProperty;
        public readonly UbiProperty NetAPayerProperty;
        public readonly UbiProperty TitulaireCompteProperty;
        public readonly UbiProperty IBANProperty;
        public readonly UbiProperty CodeBICProperty;

        protected EditionLignePaiementModel(
            String name,
            Type type
        )
            : base(
            name,
            type
            ) {

            // This is the only string property in the line built with the three-argument Make,
            // without the trailing false and true. It is also the only string property here
            // carrying UbiProperty.RequiredFlag. Its size argument is 40.
            MatriculeProperty = new UbiProperty(
                this,
                "Matricule",
                UbiString.Domain.Make(
                    40,
                    UbiString.Domain.CmpEnum.Equal,
                    UbiString.Domain.CharConstraintEnum.None
                ),
                UbiProperty.RequiredFlag
            );

            LibelleProperty = new UbiProperty(
                this,
                "Libelle",
                UbiString.Domain.Make(
                    100,
                    UbiString.Domain.CmpEnum.Equal,
                    UbiString.Domain.CharConstraintEnum.None,
                    false,
                    true
                )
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

            // The size arguments match the header's bank fields: 5 for bank and branch codes, 11
            // for account number, 2 for the RIB key, 34 for IBAN and 11 for BIC. The property name
            // is spelled "CleRIB" here but "CleRib" in the header, and this difference matters
            // wherever names are compared.
            CleRIBProperty = new UbiProperty(
                this,
                "CleRIB",
                UbiString.Domain.Make(
                    2,
                    UbiString.Domain.CmpEnum.Equal,
                    UbiString.Domain.CharConstraintEnum.None,
                    false,
                    true
                )
            );

            // The net amount is the line's other required property. It uses the same decimal
            // arguments as the header's net total: 20, 5, false and "DecimalMontant".
            NetAPayerProperty = new UbiProperty(
                this,
                "NetAPayer",
                UbiDecimal.Domain.Make(
                    20,
                    5,
                    false,
                    "DecimalMontant"
                ),
                UbiProperty.RequiredFlag
            );

            TitulaireCompteProperty = new UbiProperty(
                this,
                "TitulaireCompte",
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

            // This call is made last, so any code placed in it sees all eleven descriptors already
            // assigned.
            ConstructorUserCode();
        }

        /// <summary>
        /// The cast depends on the base returning the UbiList&lt;IEditionLignePaiement&gt; that the
        /// override below constructs. Any other collection type would fail the cast at run time.
        /// </summary>
        public UbiList<IEditionLignePaiement> NewCollection() {
            return (UbiList<IEditionLignePaiement>)base.NewCollection();
        }

        public override UbiCollection NewCollection(
            Object[] contents,
            Valdera.Kernel.Expressions.UbiExpression[] sortExpressions,
            Int32 sortBits,
            Object[] restrictingValues,
            Boolean readOnly
        ) {
            // Every collection this factory makes is a list of the line interface owned by this
            // factory. The sorting, restricting values and read-only flag come straight from the
            // caller.
            return new UbiList<IEditionLignePaiement>(
                this,
                contents,
                sortExpressions,
                sortBits,
                restrictingValues,
                readOnly
            );
        }

        protected override String GetDefaultRegistrationKey() {
            return "AlteTra.Model.Paiements.IEditionLignePaiement";
        }

        /// <summary>
        /// This overload forwards with a null manager, so it ends in the same exception as the
        /// overload below.
        /// </summary>
        public override UbiSerializableObject CreateObject( Object parent ) {
            return CreateObject( parent, null );
        }

        /// <summary>
        /// Instance creation is refused here, so a concrete subclass must override this overload
        /// before the factory can build line objects.
        /// </summary>
        public override UbiSerializableObject CreateObject( Object parent, UbiMainManager mainManager ) {
            throw new UbiException( "Invalid call on model layer" );
        }

        private void ConstructorUserCode() {
        }
    }
}
