/*
 * Declares the property metadata for IListeGroupes objects as an abstract factory that subclasses
 * finish. The constructor creates five UbiProperty holders, each owned by this factory, and then
 * runs an empty user-code method. Collections built here are UbiList<IListeGroupes>, and the
 * registration key is the full interface name. Object creation is refused at this level, since
 * both CreateObject overloads end in a UbiException. EditionsManagerModel exposes an instance
 * through its ListeGroupesModel property.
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

    public abstract class ListeGroupesModel : PaieSerializableObject.Factory
    {
        /// <summary>The code metadata holder.</summary>
        public readonly UbiProperty CodeProperty;
        
        /// <summary>The libelle metadata holder.</summary>
        public readonly UbiProperty LibelleProperty;
        
        /// <summary>The listecompteursassocies metadata holder.</summary>
        public readonly UbiProperty ListeCompteursAssociesProperty;
        
        /// <summary>The listerubriquesassociees metadata holder.</summary>
        public readonly UbiProperty ListeRubriquesAssocieesProperty;
        
        /// <summary>The listevariablesassociees metadata holder.</summary>
        public readonly UbiProperty ListeVariablesAssocieesProperty;

        protected ListeGroupesModel(string name, System.Type type) : 
                base(name, type)
        {
            // property instanciations
            this.CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.DBCS, UbiString.Domain.CharConstraintEnum.CharConstraintNone),UbiProperty.Flags.Persistent);
            // Unlike Code, Libelle gets no Persistent flag, and its domain call passes two extra
            // boolean arguments, false then true.
            this.LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.DBCS, UbiString.Domain.CharConstraintEnum.CharConstraintNone,false,true));
            // Each association property is a collection domain whose element type is named as text
            // through a UbiDomainThunk. Each text equals the registration key returned by the
            // matching ListeGroupes_Compteurs, _Rubriques or _Variables model, so renaming that
            // key there leaves this text out of step.
            this.ListeCompteursAssociesProperty = new UbiProperty(this, "ListeCompteursAssocies", UbiCollection.MakeDomain(new UbiDomainThunk("AlteTra.Model.PlanPaie.Editions.IListeGroupes_Compteurs")),UbiProperty.Flags.Persistent);
            this.ListeRubriquesAssocieesProperty = new UbiProperty(this, "ListeRubriquesAssociees", UbiCollection.MakeDomain(new UbiDomainThunk("AlteTra.Model.PlanPaie.Editions.IListeGroupes_Rubriques")),UbiProperty.Flags.Persistent);
            this.ListeVariablesAssocieesProperty = new UbiProperty(this, "ListeVariablesAssociees", UbiCollection.MakeDomain(new UbiDomainThunk("AlteTra.Model.PlanPaie.Editions.IListeGroupes_Variables")),UbiProperty.Flags.Persistent);

            ConstructorUserCode();
        }

        /// <summary>Creates a new <typeref name="IListeGroupes"/> collection.</summary>
        /// @return an empty collection
        /// @version system
        public Valdera.Kernel.Collections.UbiList<IListeGroupes> NewCollection()
        {
            // The explicit cast throws InvalidCastException if the base call returns anything
            // other than a UbiList<IListeGroupes>.
            return (Valdera.Kernel.Collections.UbiList<IListeGroupes>) base.NewCollection ();
        }

        /// <inheritdoc/>
        public override UbiCollection NewCollection(
            object[] contents, 
            UbiExpression[] sortExpressions, 
            int sortBits, 
            object[] restrictingValues, 
            bool readOnly)
        {
            // Passes every argument through unchanged and makes this factory the owner of the new
            // list.
            return new UbiList<IListeGroupes>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <inheritdoc/>
        protected override string GetDefaultRegistrationKey()
        {
            // The key is the interface name qualified by its namespace.
            return "AlteTra.Model.PlanPaie.Editions.IListeGroupes";
        }    

        /// <inheritdoc/>
        public override UbiSerializableObject CreateObject(object parent)
        {
            // Forwards with a null main manager, so this overload throws the same UbiException as
            // the one below.
            return this.CreateObject(parent, null);
        }
        /// <inheritdoc/>
        public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
        {
            // Always throws, so objects of this type can only be created if a subclass overrides
            // this overload.
            throw new UbiException("Invalid call on model layer");
        }

        #region Constructor implementation
        /// <summary>
        /// Empty. It runs last in the constructor, after all five properties are assigned, so code
        /// added here can read them.
        /// </summary>
        private void ConstructorUserCode()
        {
            
        }
        #endregion

    } // ListeGroupesModel
} // AlteTra.Model.PlanPaie.Editions
