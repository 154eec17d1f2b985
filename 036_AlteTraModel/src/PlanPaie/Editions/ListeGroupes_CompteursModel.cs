/*
 * Declares the property metadata for IListeGroupes_Compteurs entries as an abstract factory that
 * subclasses finish. Its constructor creates Ordre, Libelle and Code properties owned by this
 * factory. It builds UbiList<IListeGroupes_Compteurs> collections and reports the registration key
 * that ListeGroupesModel's ListeCompteursAssocies property names as its element domain. Both
 * CreateObject overloads throw at this level.
 */
#pragma warning disable CS1591

namespace AlteTra.Model.PlanPaie.Editions
{
    using System;
    using Valdera.Kernel;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Expressions;
    using Valdera.Kernel.Meta;
    using Valdera.Security.Model;
    using Valdera.Script;
    using AlteTra.Model;
    using AlteTra.Model.Main;

    public abstract class ListeGroupes_CompteursModel : PaieSerializableObject.Factory
    {
        /// <summary>The ordre metadata holder.</summary>
        public readonly UbiProperty OrdreProperty;
        
        /// <summary>The libelle metadata holder.</summary>
        public readonly UbiProperty LibelleProperty;
        
        /// <summary>The code metadata holder.</summary>
        public readonly UbiProperty CodeProperty;

        protected ListeGroupes_CompteursModel(string name, System.Type type) : 
                base(name, type)
        {
            // property instanciations
            this.OrdreProperty = new UbiProperty(this, "Ordre", UbiInteger.Int32Domain,UbiProperty.Flags.Persistent);
            // Libelle is the one property here without the Persistent flag. Ordre, created just
            // above, uses the Int32 integer domain.
            this.LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.DBCS, UbiString.Domain.CharConstraintEnum.CharConstraintNone,false,true));
            // Code is built with the same domain arguments and flag as the Code property of
            // ListeGroupesModel.
            this.CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.DBCS, UbiString.Domain.CharConstraintEnum.CharConstraintNone),UbiProperty.Flags.Persistent);

            ConstructorUserCode();
        }

        /// <summary>Creates a new <typeref name="IListeGroupes_Compteurs"/> collection.</summary>
        /// @return an empty collection
        /// @version system
        public Valdera.Kernel.Collections.UbiList<IListeGroupes_Compteurs> NewCollection()
        {
            // The cast throws InvalidCastException if the base call yields anything but a
            // UbiList<IListeGroupes_Compteurs>.
            return (Valdera.Kernel.Collections.UbiList<IListeGroupes_Compteurs>) base.NewCollection ();
        }

        /// <inheritdoc/>
        public override UbiCollection NewCollection(
            object[] contents, 
            UbiExpression[] sortExpressions, 
            int sortBits, 
            object[] restrictingValues, 
            bool readOnly)
        {
            // All arguments are passed unchanged, with this factory as the owner of the list.
            return new UbiList<IListeGroupes_Compteurs>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <inheritdoc/>
        protected override string GetDefaultRegistrationKey()
        {
            // Matches the text inside ListeGroupesModel's ListeCompteursAssocies UbiDomainThunk.
            // Changing only one side breaks that match.
            return "AlteTra.Model.PlanPaie.Editions.IListeGroupes_Compteurs";
        }    

        /// <inheritdoc/>
        public override UbiSerializableObject CreateObject(object parent)
        {
            // Passes a null main manager to the overload below, which throws.
            return this.CreateObject(parent, null);
        }
        /// <inheritdoc/>
        public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
        {
            // Always throws unless a subclass overrides it, so no entry can be created through
            // this class itself.
            throw new UbiException("Invalid call on model layer");
        }

        #region Constructor implementation
        /// <summary>
        /// Empty. It runs after the three properties are assigned.
        /// </summary>
        private void ConstructorUserCode()
        {
            
        }
        #endregion

    } // ListeGroupes_CompteursModel
} // AlteTra.Model.PlanPaie.Editions
