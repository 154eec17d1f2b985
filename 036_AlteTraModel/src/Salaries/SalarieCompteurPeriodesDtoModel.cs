using System;
using System.Resources;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using AlteTra.Model.Main;

namespace AlteTra.Model.Salaries
{
    #region Class SalarieCompteurPeriodesDtoModel

    /// <summary>
    /// Class SalarieCompteurPeriodesDtoModel.
    /// </summary>
    public abstract class SalarieCompteurPeriodesDtoModel : PaieSerializableObject.Factory
    {
        #region Constructors

        /// <summary>
        /// Construct the factory SalarieCompteurPeriodesDto.
        /// </summary>
        /// <param name="name">name of the meta class.</param>
        /// <param name="type">type of SalarieCompteurPeriodesDto.</param>
        protected SalarieCompteurPeriodesDtoModel(System.String name, System.Type type) :
            base(name, type)
        {
            /* construction of ubiquis properties */
            this.PeriodesProperty = new UbiProperty(this, "Periodes", UbiCollection.MakeDomain(new UbiDomainThunk("AlteTra.Model.Salaries.ISalarieCompteurPeriodeDto")));
            // Decimal with precision 10 and scale 2, so values carry two decimals, e.g. 12.50. The
            // property is required, so a record without this amount is not complete.
            this.ResteAPrendreReelProperty = new UbiProperty(this, "ResteAPrendreReel", Valdera.Kernel.Core.UbiDecimal.Domain.Make(10, 2, false, null), UbiProperty.Flags.Required);

            /* references construction */

            this.CompteurProperty = new UbiProperty(this, "Compteur", new Valdera.Kernel.Meta.UbiDomainThunk("AlteTra.Model.PlanPaie.ICompteur"), UbiProperty.Flags.Required);
            // Compteur and Salarie are required references that are held by domain thunk only. No
            // index key is given for them, so nothing here ties them to IdCompteur or
            // CodeCompteur.
            this.SalarieProperty = new UbiProperty(this, "Salarie", new Valdera.Kernel.Meta.UbiDomainThunk("AlteTra.Model.Salaries.ISalarie"), UbiProperty.Flags.Required);
            // The counter is also carried as a plain Guid and a code, so the record holds them
            // without resolving the Compteur reference.
            this.IdCompteurProperty = new UbiProperty(this, "IdCompteur", Valdera.Kernel.Core.UbiGuid.DefaultDomain, UbiProperty.Flags.Required);
            // The code is limited to 40 characters and is compared in upper case ignoring accents,
            // so "conge" and "CONGÉ" compare as equal.
            this.CodeCompteurProperty = new UbiProperty(this, "CodeCompteur", Valdera.Kernel.Core.UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.UpperIgnoringAccent, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Required);

            /* class user code */
            ConstructorUserCode();
        }

        #endregion
        #region Methods

        #region Method NewCollection

        /// <summary>
        /// Return an empty collection of SalarieCompteurPeriodesDto.
        /// </summary>
        public new UbiList<ISalarieCompteurPeriodesDto> NewCollection()
        {
            // The cast holds only because the collection overload below always builds a UbiList of
            // ISalarieCompteurPeriodesDto. If that type is changed, this cast fails at run time.
            return (UbiList<ISalarieCompteurPeriodesDto>)base.NewCollection();
        }
        #endregion

        #region Method NewCollection with contents

        /// <summary>
        /// Return a new collection.
        /// </summary>
        /// <param name="contents">contents of new collection.</param>
        /// <param name="sortExpressions">sort expressions.</param>
        /// <param name="sortBits">direction sort bits.</param>
        /// <param name="restrictingValues">value or values used by where clause.</param>
        /// <param name="readOnly">if true collection will be no changeable.</param>
        public override UbiCollection NewCollection(
            System.Object[] contents,
            UbiExpression[] sortExpressions,
            int sortBits,
            object[] restrictingValues,
            bool readOnly)
        {
            // This is the only place where the element type of the list is fixed, and the
            // parameterless NewCollection relies on it.
            return new UbiList<ISalarieCompteurPeriodesDto>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        #endregion

        #region Method GetDefaultRegistrationKey

        /// <summary>
        /// Get the default key of SalarieCompteurPeriodesDto.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            // The key is the interface name spelled in full. Renaming the interface without
            // changing this string breaks lookup by key.
            return "AlteTra.Model.Salaries.ISalarieCompteurPeriodesDto";
        }
        #endregion

        #region Method CreateObject

        /// <summary>
        /// Can't create object
        /// </summary>
        /// <param name="parent">Parent object.</param>
        public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent)
        {
            // The call passes a null manager on purpose, because the overload below throws
            // whatever it receives.
            return CreateObject(parent, null);
        }

        /// <summary>
        /// Can't create object
        /// </summary>
        /// <param name="parent">Parent object.</param>
        /// <param name="mainManager">main manager.</param>
        public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
        {
            // This DTO model never creates instances itself. Every CreateObject call on it throws.
            throw new UbiException("Invalid call on model layer");
        }
        #endregion
        #region Method ConstructorUserCode

        /// <summary>
        /// User code.
        /// </summary>
        private void ConstructorUserCode()
        {
        }
        #endregion
        #endregion

    #region Properties

        #region public readonly UbiProperty PeriodesProperty;

        /// <summary>
        /// Property Periodes of SalarieCompteurPeriodesDto.
        /// </summary>
        public readonly UbiProperty PeriodesProperty;
        #endregion
        #region public readonly UbiProperty ResteAPrendreReelProperty;

        /// <summary>
        /// Property ResteAPrendreReel of SalarieCompteurPeriodesDto.
        /// </summary>
        public readonly UbiProperty ResteAPrendreReelProperty;
        #endregion
        #region public readonly UbiProperty CompteurProperty;

        /// <summary>
        /// Property Compteur of SalarieCompteurPeriodesDto.
        /// </summary>
        public readonly UbiProperty CompteurProperty;
        #endregion
        #region public readonly UbiProperty SalarieProperty;

        /// <summary>
        /// Property Salarie of SalarieCompteurPeriodesDto.
        /// </summary>
        public readonly UbiProperty SalarieProperty;
        #endregion
        #region public readonly UbiProperty IdCompteurProperty;

        /// <summary>
        /// Property IdCompteur of SalarieCompteurPeriodesDto.
        /// </summary>
        public readonly UbiProperty IdCompteurProperty;
        #endregion
        #region public readonly UbiProperty CodeCompteurProperty;

        /// <summary>
        /// Property CodeCompteur of SalarieCompteurPeriodesDto.
        /// </summary>
        public readonly UbiProperty CodeCompteurProperty;
        #endregion
        #endregion
    }
    #endregion
}
