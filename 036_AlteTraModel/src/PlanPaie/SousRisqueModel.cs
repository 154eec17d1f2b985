/*
 * Declares the metadata of SousRisque records: a transactable model whose external name and table
 * name are both "SousRisque". Code, Libelle, IdRisque and EstFiscal carry the Persistent flag.
 * VersionEnCours and Risque are flagged as computed, and Versions and RubriqueVersions are
 * collections resolved by expressions over indexes of ISousRisqueVersion and IRubriqueVersion.
 * Properties are created first, and the index and secondary key afterwards, because those take the
 * property fields as arguments. Localized strings come from PlanPaieBaseStrings.
 */
#pragma warning disable CS1591

namespace AlteTra.Model.PlanPaie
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

    [Serializable]
    public abstract class SousRisqueModel : PaieTransactableModel
    {
        /// <summary>The code metadata holder.</summary>
        public readonly UbiProperty CodeProperty;
        
        /// <summary>The label metadata holder.</summary>
        public readonly UbiProperty LibelleProperty;
        
        /// <summary>The idrisque metadata holder.</summary>
        public readonly UbiProperty IdRisqueProperty;
        
        /// <summary>The versionencours metadata holder.</summary>
        public readonly UbiProperty VersionEnCoursProperty;
        
        /// <summary>The risque metadata holder.</summary>
        public readonly UbiProperty RisqueProperty;
        
        /// <summary>The estfiscal metadata holder.</summary>
        public readonly UbiProperty EstFiscalProperty;
        
        /// <summary>The versions metadata holder.</summary>
        public readonly UbiProperty VersionsProperty;
        
        /// <summary>The rubriqueversions metadata holder.</summary>
        public readonly UbiProperty RubriqueVersionsProperty;
        
        /// <summary>The idxrisque index metadata holder.</summary>
        public readonly UbiIndex IdxRisqueIndex;

        /// <summary>
        /// The base constructor receives "SousRisque" as external name, the same text later
        /// assigned to TableName.
        /// </summary>
        protected SousRisqueModel(
            UbiBaseWorld world, 
            System.Type type, 
            String name) : 
                base(world, type, name, "SousRisque")
        {
            // property instanciations
            this.CodeProperty = new UbiProperty(this, "Code", "Code", UbiString.Domain.Make(256, UbiString.Domain.CmpEnum.DBCS, UbiString.Domain.CharConstraintEnum.CharConstraintNone),UbiProperty.Flags.SearchableKey|UbiProperty.Flags.Persistent);
            // Libelle is persistent but not a searchable key, unlike Code on the line above.
            this.LibelleProperty = new UbiProperty(this, "Libelle", "Libelle", UbiString.Domain.Make(2056, UbiString.Domain.CmpEnum.DBCS, UbiString.Domain.CharConstraintEnum.CharConstraintNone),UbiProperty.Flags.Persistent);
            // IdRisque is both a searchable key and persistent, and it is the only column of
            // IdxRisque below.
            this.IdRisqueProperty = new UbiProperty(this, "IdRisque", "IdRisque", UbiGuid.DefaultDomain,UbiProperty.Flags.SearchableKey|UbiProperty.Flags.Persistent);
            // SetIsResult has to follow the assignment above; called before it, the field would
            // still be null and the call would throw NullReferenceException.
            this.IdRisqueProperty.SetIsResult();
            // The ISousRisqueVersion domain is named as text, equal to the registration key of
            // SousRisqueVersionModel. The property is computed and not persistent.
            this.VersionEnCoursProperty = new UbiProperty(this, "VersionEnCours", new UbiDomainThunk("AlteTra.Model.PlanPaie.ISousRisqueVersion"),UbiProperty.Flags.IsComputed);
            this.VersionEnCoursProperty.SetIsResult();
            // Risque is also computed, with its domain named as text, IRisque.
            this.RisqueProperty = new UbiProperty(this, "Risque", new UbiDomainThunk("AlteTra.Model.PlanPaie.IRisque"),UbiProperty.Flags.IsComputed);
            this.RisqueProperty.SetIsResult();
            // EstFiscal is a persistent boolean with no key flag.
            this.EstFiscalProperty = new UbiProperty(this, "EstFiscal", UbiBoolean.DefaultDomain,UbiProperty.Flags.Persistent);
            // The composite Versions collection passes this object's InstanceId as the first
            // component of ISousRisqueVersion's secondary key, with * in the second position.
            // SousRisqueVersionModel builds that key from IdSousRisque then IdMiseAJourPlanPaie,
            // so this text depends on that order.
            this.VersionsProperty = new UbiProperty(this, "Versions", UbiCollection.DefaultDomain, "ISousRisqueVersion.IdxSecondaryKey(InstanceId,*)",UbiProperty.Flags.IsComposite);
            // RubriqueVersions reads IRubriqueVersion through its IdxSousRisque index with this
            // InstanceId. It is passed no flags, whereas Versions is flagged composite.
            this.RubriqueVersionsProperty = new UbiProperty(this, "RubriqueVersions", UbiCollection.DefaultDomain, "IRubriqueVersion.IdxSousRisque(InstanceId)");
            // Must follow the creation of IdRisqueProperty, because reading the readonly field
            // earlier would put null in the array. Its boolean arguments are false, false, where
            // SousRisqueVersionModel's IdxRisque passes false, true.
            this.IdxRisqueIndex = new UbiIndex(this, "IdxRisque", new UbiProperty[] {this.IdRisqueProperty}, false, false, "", true);
            // Code alone forms the secondary key; it is also the property flagged SearchableKey
            // above.
            this.MakeSecondaryKey(new UbiProperty[] {this.CodeProperty}, true);
            this.TableName = "SousRisque";
            // Set to true here, while SousRisqueVersionModel sets it to false.
            this.CanHaveFactoryPatcher = true;

            // Empty call that runs after every property, the index and the key are in place.
            ConstructorUserCode();
        }

        /// <summary>Creates a new <typeref name="ISousRisque"/> collection.</summary>
        /// @return an empty collection
        /// @version system
        public Valdera.Kernel.Collections.UbiList<ISousRisque> NewCollection()
        {
            // The cast throws InvalidCastException if the base call yields anything but a
            // UbiList<ISousRisque>.
            return (Valdera.Kernel.Collections.UbiList<ISousRisque>) base.NewCollection();
        }

        /// <inheritdoc/>
        public override UbiCollection NewCollection(
            object[] contents, 
            UbiExpression[] sortExpressions, 
            int sortBits, 
            object[] restrictingValues, 
            bool readOnly)
        {
            // Passes all arguments through unchanged, with this factory as owner.
            return new UbiList<ISousRisque>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <inheritdoc/>
        protected override string GetDefaultRegistrationKey()
        {
            // The short name ISousRisque also appears in the SousRisque expression of
            // SousRisqueVersionModel.
            return "AlteTra.Model.PlanPaie.ISousRisque";
        }    

        /// <summary>Localized strings for the model.</summary>
        public override System.Resources.ResourceManager GetResourceManager()
        {
            // Uses the same resource manager as SousRisqueVersionModel.
            return PlanPaieBaseStrings.ResourceManager;
        }

        #region Constructor implementation
        private void ConstructorUserCode()
        {
            
        }
        #endregion

    } // SousRisqueModel
} // AlteTra.Model.PlanPaie
