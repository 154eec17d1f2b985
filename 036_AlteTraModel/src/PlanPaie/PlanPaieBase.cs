using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
namespace AlteTra.Model.PlanPaie
{
	/// <summary>
	/// Metadata for the link between a profile and a counter, keyed by the pair (IdProfil,
	/// IdCompteur); it also implements IUbiExtendedIndirectionFactory so the record can be walked
	/// in either direction between the two ends.
	/// </summary>
	[Serializable]
	public abstract class ElementProfilCompteurModel : AlteTra.Model.Main.PaieTransactableModel, Valdera.Kernel.Meta.IUbiExtendedIndirectionFactory
	{
	
		// @structure(ElementProfilCompteur) CodeProfil : string [ < 40 ] : persistent, nullable, key_part, source, result, 
		public readonly Valdera.Kernel.Meta.UbiProperty CodeProfilProperty;
	
		// @structure(ElementProfilCompteur) TypeProfil : TypeProfilEnum : persistent, source, 
		public readonly Valdera.Kernel.Meta.UbiProperty TypeProfilProperty;
	
		// @structure(ElementProfilCompteur) CodeCompteur : string [ < 40 ] : persistent, nullable, key_part, source, result, 
		public readonly Valdera.Kernel.Meta.UbiProperty CodeCompteurProperty;
	
		// @structure(ElementProfilCompteur) ValeurAcquise : string [ <= 1024 ] : persistent, nullable, multi_line, result, 
		public readonly Valdera.Kernel.Meta.UbiProperty ValeurAcquiseProperty;
	
		// @structure(ElementProfilCompteur) ValeurPrise : string [ <= 1024 ] : persistent, nullable, multi_line, result, 
		public readonly Valdera.Kernel.Meta.UbiProperty ValeurPriseProperty;
	
		// @structure(ElementProfilCompteur) ValeurAcquiseSupplementaire : string [ <= 1024 ] : persistent, nullable, multi_line, result, 
		public readonly Valdera.Kernel.Meta.UbiProperty ValeurAcquiseSupplementaireProperty;
	
		// @structure(ElementProfilCompteur) ValeurPriseSupplementaire : string [ <= 1024 ] : persistent, nullable, multi_line, result, 
		public readonly Valdera.Kernel.Meta.UbiProperty ValeurPriseSupplementaireProperty;
	
		// @structure(ElementProfilCompteur) IdProfil : UbiGuid : meta_persistent, not_nullable, key_part, immutable, 
		public readonly Valdera.Kernel.Meta.UbiProperty IdProfilProperty;
	
		// @structure(ElementProfilCompteur) IdCompteur : UbiGuid : meta_persistent, not_nullable, key_part, immutable, 
		public readonly Valdera.Kernel.Meta.UbiProperty IdCompteurProperty;
	
		// @structure(ElementProfilCompteur) DureeDePrise : Int32? : persistent, nullable, result, 
		public readonly Valdera.Kernel.Meta.UbiProperty DureeDePriseProperty;
	
		// @structure(ElementProfilCompteur) VersionEnCours : IElementProfilCompteurVersion : transient, source, 
		public readonly Valdera.Kernel.Meta.UbiProperty VersionEnCoursProperty;
	
		// @structure(ElementProfilCompteur) DelaiDePrise : Int32? : persistent, nullable, result, 
		public readonly Valdera.Kernel.Meta.UbiProperty DelaiDePriseProperty;
	
		// @structure(ElementProfilCompteur) MoisInitialisation : MoisEnum? : persistent, source, result, 
		public readonly Valdera.Kernel.Meta.UbiProperty MoisInitialisationProperty;
	
		// @structure(ElementProfilCompteur) Compteur : ICompteur : dynamic, key_link, non_copyable, result, 
		public readonly Valdera.Kernel.Meta.UbiProperty CompteurProperty;
	
		// @structure(ElementProfilCompteur) Profil : IProfil : dynamic, key_link, non_copyable, result, 
		public readonly Valdera.Kernel.Meta.UbiProperty ProfilProperty;
	
		// @structure(ElementProfilCompteur) Versions : list of IElementProfilCompteurVersion : meta_transient, result, 
		public readonly Valdera.Kernel.Meta.UbiProperty VersionsProperty;
	
	
		// @structure(ElementProfilCompteur) ByCompteur(IdCompteur:UbiGuid,IdProfil:UbiGuid) : non sorted
		public readonly Valdera.Kernel.Meta.UbiIndex ByCompteurIndex;
		
		
		/// <summary>
		/// Declares every property first, then the index and the secondary key that refer to them,
		/// so the property fields must already be assigned when the index arrays are built; moving
		/// the index above a property would put a null into its array.
		/// </summary>
		protected ElementProfilCompteurModel(Valdera.Kernel.Meta.UbiBaseWorld world, System.Type type, string name) : base(world, type, name, "ElementProfilCompteur") {
		
			// @structure(ElementProfilCompteur) CodeProfil : string [ < 40 ] : persistent, nullable, key_part, source, result, 
			this.CodeProfilProperty = new Valdera.Kernel.Meta.UbiProperty(this, "CodeProfil", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.NonAccentuatedCI, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Everything), ((Valdera.Kernel.Meta.UbiProperty.Flags.Written | Valdera.Kernel.Meta.UbiProperty.Flags.NotNullable)
						| Valdera.Kernel.Meta.UbiProperty.Flags.Resolved));
			// SetIsResult is called after construction for each field declared as result in its
			// structure line; dropping a call changes that field's status without any change to
			// its declaration comment.
			this.CodeProfilProperty.SetIsResult();
		
			// @structure(ElementProfilCompteur) TypeProfil : TypeProfilEnum : persistent, source, 
			this.TypeProfilProperty = new Valdera.Kernel.Meta.UbiProperty(this, "TypeProfil", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.PlanPaie.TypeProfilEnum), false), (Valdera.Kernel.Meta.UbiProperty.Flags.NotNullable | Valdera.Kernel.Meta.UbiProperty.Flags.SortKey));
		
			// @structure(ElementProfilCompteur) CodeCompteur : string [ < 40 ] : persistent, nullable, key_part, source, result, 
			this.CodeCompteurProperty = new Valdera.Kernel.Meta.UbiProperty(this, "CodeCompteur", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.NonAccentuatedCI, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Everything), ((Valdera.Kernel.Meta.UbiProperty.Flags.Written | Valdera.Kernel.Meta.UbiProperty.Flags.NotNullable)
						| Valdera.Kernel.Meta.UbiProperty.Flags.Resolved));
			this.CodeCompteurProperty.SetIsResult();
		
			// @structure(ElementProfilCompteur) ValeurAcquise : string [ <= 1024 ] : persistent, nullable, multi_line, result, 
			this.ValeurAcquiseProperty = new Valdera.Kernel.Meta.UbiProperty(this, "ValeurAcquise", Valdera.Kernel.Core.UbiString.Domain.Make(1024, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.NonAccentuatedCI, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Everything, false, true));
			this.ValeurAcquiseProperty.SetIsResult();
		
			// @structure(ElementProfilCompteur) ValeurPrise : string [ <= 1024 ] : persistent, nullable, multi_line, result, 
			this.ValeurPriseProperty = new Valdera.Kernel.Meta.UbiProperty(this, "ValeurPrise", Valdera.Kernel.Core.UbiString.Domain.Make(1024, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.NonAccentuatedCI, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Everything, false, true));
			this.ValeurPriseProperty.SetIsResult();
		
			// @structure(ElementProfilCompteur) ValeurAcquiseSupplementaire : string [ <= 1024 ] : persistent, nullable, multi_line, result, 
			this.ValeurAcquiseSupplementaireProperty = new Valdera.Kernel.Meta.UbiProperty(this, "ValeurAcquiseSupplementaire", Valdera.Kernel.Core.UbiString.Domain.Make(1024, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.NonAccentuatedCI, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Everything, false, true));
			this.ValeurAcquiseSupplementaireProperty.SetIsResult();
		
			// @structure(ElementProfilCompteur) ValeurPriseSupplementaire : string [ <= 1024 ] : persistent, nullable, multi_line, result, 
			this.ValeurPriseSupplementaireProperty = new Valdera.Kernel.Meta.UbiProperty(this, "ValeurPriseSupplementaire", Valdera.Kernel.Core.UbiString.Domain.Make(1024, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.NonAccentuatedCI, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Everything, false, true));
			this.ValeurPriseSupplementaireProperty.SetIsResult();
		
			// @structure(ElementProfilCompteur) IdProfil : UbiGuid : meta_persistent, not_nullable, key_part, immutable, 
			this.IdProfilProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IdProfil", Valdera.Kernel.Core.UbiGuid.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.NotNullable);
		
			// @structure(ElementProfilCompteur) IdCompteur : UbiGuid : meta_persistent, not_nullable, key_part, immutable, 
			this.IdCompteurProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IdCompteur", Valdera.Kernel.Core.UbiGuid.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.NotNullable);
		
			// @structure(ElementProfilCompteur) DureeDePrise : Int32? : persistent, nullable, result, 
			this.DureeDePriseProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DureeDePrise", (Valdera.Kernel.Core.UbiInteger.Int32Domain).MakeNullable());
			// DureeDePrise and DelaiDePrise accept null, so a missing duration or delay stays
			// distinct from zero.
			this.DureeDePriseProperty.SetIsResult();
		
			// @structure(ElementProfilCompteur) VersionEnCours : IElementProfilCompteurVersion : transient, source, 
			this.VersionEnCoursProperty = new Valdera.Kernel.Meta.UbiProperty(this, "VersionEnCours", new Valdera.Kernel.Meta.UbiDomainThunk("AlteTra.Model.PlanPaie.IElementProfilCompteurVersion"), Valdera.Kernel.Meta.UbiProperty.Flags.Written);
			// VersionEnCours is built with only the Written flag, so its domain is resolved lazily
			// through a thunk by type name, which lets this model be built before the version type
			// exists.
			this.VersionEnCoursProperty.SetIsResult();
		
			// @structure(ElementProfilCompteur) DelaiDePrise : Int32? : persistent, nullable, result, 
			this.DelaiDePriseProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DelaiDePrise", (Valdera.Kernel.Core.UbiInteger.Int32Domain).MakeNullable());
			this.DelaiDePriseProperty.SetIsResult();
		
			// @structure(ElementProfilCompteur) MoisInitialisation : MoisEnum? : persistent, source, result, 
			this.MoisInitialisationProperty = new Valdera.Kernel.Meta.UbiProperty(this, "MoisInitialisation", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.PlanPaie.MoisEnum), true));
			// MoisInitialisation is made with the nullable enum domain here, unlike the
			// not-nullable one on Calcul, so a link may have no initialisation month at all.
			this.MoisInitialisationProperty.SetIsResult();
		
			// @structure(ElementProfilCompteur) Compteur : ICompteur : dynamic, key_link, non_copyable, result, 
			this.CompteurProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Compteur", new Valdera.Kernel.Meta.UbiDomainThunk("AlteTra.Model.PlanPaie.ICompteur"), "ICompteur.IdxPrimaryKey(IdCompteur)", (Valdera.Kernel.Meta.UbiProperty.Flags.NotNullable | Valdera.Kernel.Meta.UbiProperty.Flags.Resolved));
		
			// @structure(ElementProfilCompteur) Profil : IProfil : dynamic, key_link, non_copyable, result, 
			this.ProfilProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Profil", new Valdera.Kernel.Meta.UbiDomainThunk("AlteTra.Model.PlanPaie.IProfil"), "IProfil.IdxPrimaryKey(IdProfil)", (Valdera.Kernel.Meta.UbiProperty.Flags.NotNullable | Valdera.Kernel.Meta.UbiProperty.Flags.Resolved));
		
			// @structure(ElementProfilCompteur) Versions : list of IElementProfilCompteurVersion : meta_transient, result, 
			this.VersionsProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Versions", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IElementProfilCompteurVersion.IdxSecondaryKey(InstanceId,*,*)", Valdera.Kernel.Meta.UbiProperty.Flags.Transient);
		
			// @structure(ElementProfilCompteur) ByCompteur(IdCompteur:UbiGuid,IdProfil:UbiGuid) : non sorted
			this.ByCompteurIndex = new Valdera.Kernel.Meta.UbiIndex(this, "ByCompteur", new Valdera.Kernel.Meta.UbiProperty[] {
					this.IdCompteurProperty,
					this.IdProfilProperty}, true, true, "", true);
			// The secondary key orders IdProfil before IdCompteur, the reverse of the ByCompteur
			// index above, so lookups by profile and lookups by counter each get a leading column;
			// swapping either order loses one of those access paths.
			this.MakeSecondaryKey(new Valdera.Kernel.Meta.UbiProperty[] {
						this.IdProfilProperty,
						this.IdCompteurProperty}, true);
			// TableName, CanHaveFactoryPatcher and the user code hook run last, after all metadata
			// is in place, so hand-written code in ConstructorUserCode sees a fully built model.
			this.TableName = "ElementProfilCompteur";
			this.CanHaveFactoryPatcher = true;
			ConstructorUserCode();
		}
		
		/// <summary>
		/// With reverse false the link goes toward the counter, and with reverse true toward the
		/// profile; this pairing must match GetIndirectionPKProperties, which returns the key
		/// property of the same side.
		/// </summary>
		public Valdera.Kernel.Meta.UbiProperty GetIndirectionProperty(bool reverse) {
			if (reverse == false) {
				return this.CompteurProperty;
			}
        	return this.ProfilProperty;
		}

        /// <summary>
        /// Returns the single foreign key property of the side picked by reverse: IdProfil when
        /// true, IdCompteur when false, so the caller can match it against the target's primary
        /// key.
        /// </summary>
        public Valdera.Kernel.Meta.UbiProperty[] GetIndirectionPKProperties(bool reverse) {
        	if (reverse) {
        		return new Valdera.Kernel.Meta.UbiProperty[] { this.IdProfilProperty };
			}
        	return new Valdera.Kernel.Meta.UbiProperty[] { this.IdCompteurProperty };
        }

		
		/// <summary>
		/// Typed view of the base collection; the cast holds because the override below always
		/// builds a UbiList of IElementProfilCompteur.
		/// </summary>
		public virtual Valdera.Kernel.Collections.UbiList<IElementProfilCompteur> NewCollection() {
            return ((Valdera.Kernel.Collections.UbiList<IElementProfilCompteur>)(base.NewCollection()));
		}
		/// <summary>
		/// Always creates a list typed to this record's interface, which is what makes the cast in
		/// the parameterless NewCollection valid.
		/// </summary>
		public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
			return (new Valdera.Kernel.Collections.UbiList<IElementProfilCompteur>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly));
		}
				
		/// <summary>
		/// The registration key is the full interface name, the same string the thunks of other
		/// models use to find this one.
		/// </summary>
		protected override string GetDefaultRegistrationKey() {
			return ("AlteTra.Model.PlanPaie.IElementProfilCompteur");
		}
        public override System.Resources.ResourceManager GetResourceManager() {
            return PlanPaieBaseStrings.ResourceManager;
        }

		/// <summary>
		/// zone reserved for user code at end of constructor
		/// </summary>
		private void ConstructorUserCode() {
			// the following code won't be erased during update and can be modified by hand

		}
		
	}

	/// <summary>
	/// Metadata for the link between a profile and a variable, keyed by (IdProfil, IdVariable),
	/// traversable both ways like the profile to counter link.
	/// </summary>
	[Serializable]
	public abstract class AssociationProfilVariableModel : AlteTra.Model.Main.PaieTransactableModel, Valdera.Kernel.Meta.IUbiExtendedIndirectionFactory
	{
	
		// @structure(AssociationProfilVariable) CodeProfil : string [ < 40 ] : persistent, nullable, key_part, source, result, 
		public readonly Valdera.Kernel.Meta.UbiProperty CodeProfilProperty;
	
		// @structure(AssociationProfilVariable) TypeProfil : TypeProfilEnum : persistent, source, 
		public readonly Valdera.Kernel.Meta.UbiProperty TypeProfilProperty;
	
		// @structure(AssociationProfilVariable) CodeVariable : string [ < 40 ] : persistent, nullable, key_part, source, result, 
		public readonly Valdera.Kernel.Meta.UbiProperty CodeVariableProperty;
	
		// @structure(AssociationProfilVariable) IdProfil : UbiGuid : meta_persistent, not_nullable, key_part, immutable, 
		public readonly Valdera.Kernel.Meta.UbiProperty IdProfilProperty;
	
		// @structure(AssociationProfilVariable) IdVariable : UbiGuid : meta_persistent, not_nullable, key_part, immutable, 
		public readonly Valdera.Kernel.Meta.UbiProperty IdVariableProperty;
	
		// @structure(AssociationProfilVariable) VersionEnCours : IAssociationProfilVariableVersion : transient, source, 
		public readonly Valdera.Kernel.Meta.UbiProperty VersionEnCoursProperty;
	
		// @structure(AssociationProfilVariable) Variable : IVariable : dynamic, key_link, non_copyable, result, 
		public readonly Valdera.Kernel.Meta.UbiProperty VariableProperty;
	
		// @structure(AssociationProfilVariable) Profil : IProfil : dynamic, key_link, non_copyable, 
		public readonly Valdera.Kernel.Meta.UbiProperty ProfilProperty;
	
		// @structure(AssociationProfilVariable) Versions : list of IAssociationProfilVariableVersion : meta_transient, result, 
		public readonly Valdera.Kernel.Meta.UbiProperty VersionsProperty;
	
	
		// @structure(AssociationProfilVariable) ByVariable(IdVariable:UbiGuid,IdProfil:UbiGuid) : non sorted
		public readonly Valdera.Kernel.Meta.UbiIndex ByVariableIndex;
		
		
		protected AssociationProfilVariableModel(Valdera.Kernel.Meta.UbiBaseWorld world, System.Type type, string name) : base(world, type, name, "AssociationProfilVariable") {
		
			// @structure(AssociationProfilVariable) CodeProfil : string [ < 40 ] : persistent, nullable, key_part, source, result, 
			this.CodeProfilProperty = new Valdera.Kernel.Meta.UbiProperty(this, "CodeProfil", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.NonAccentuatedCI, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Everything), ((Valdera.Kernel.Meta.UbiProperty.Flags.Written | Valdera.Kernel.Meta.UbiProperty.Flags.NotNullable)
						| Valdera.Kernel.Meta.UbiProperty.Flags.Resolved));
			this.CodeProfilProperty.SetIsResult();
		
			// @structure(AssociationProfilVariable) TypeProfil : TypeProfilEnum : persistent, source, 
			this.TypeProfilProperty = new Valdera.Kernel.Meta.UbiProperty(this, "TypeProfil", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.PlanPaie.TypeProfilEnum), false), (Valdera.Kernel.Meta.UbiProperty.Flags.NotNullable | Valdera.Kernel.Meta.UbiProperty.Flags.SortKey));
		
			// @structure(AssociationProfilVariable) CodeVariable : string [ < 40 ] : persistent, nullable, key_part, source, result, 
			this.CodeVariableProperty = new Valdera.Kernel.Meta.UbiProperty(this, "CodeVariable", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.NonAccentuatedCI, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Everything), ((Valdera.Kernel.Meta.UbiProperty.Flags.Written | Valdera.Kernel.Meta.UbiProperty.Flags.NotNullable)
						| Valdera.Kernel.Meta.UbiProperty.Flags.Resolved));
			this.CodeVariableProperty.SetIsResult();
		
			// @structure(AssociationProfilVariable) IdProfil : UbiGuid : meta_persistent, not_nullable, key_part, immutable, 
			this.IdProfilProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IdProfil", Valdera.Kernel.Core.UbiGuid.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.NotNullable);
		
			// @structure(AssociationProfilVariable) IdVariable : UbiGuid : meta_persistent, not_nullable, key_part, immutable, 
			this.IdVariableProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IdVariable", Valdera.Kernel.Core.UbiGuid.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.NotNullable);
		
			// @structure(AssociationProfilVariable) VersionEnCours : IAssociationProfilVariableVersion : transient, source, 
			this.VersionEnCoursProperty = new Valdera.Kernel.Meta.UbiProperty(this, "VersionEnCours", new Valdera.Kernel.Meta.UbiDomainThunk("AlteTra.Model.PlanPaie.IAssociationProfilVariableVersion"), Valdera.Kernel.Meta.UbiProperty.Flags.Written);
			this.VersionEnCoursProperty.SetIsResult();
		
			// @structure(AssociationProfilVariable) Variable : IVariable : dynamic, key_link, non_copyable, result, 
			this.VariableProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Variable", new Valdera.Kernel.Meta.UbiDomainThunk("AlteTra.Model.PlanPaie.IVariable"), "IVariable.IdxPrimaryKey(IdVariable)", (Valdera.Kernel.Meta.UbiProperty.Flags.NotNullable | Valdera.Kernel.Meta.UbiProperty.Flags.Resolved));
		
			// @structure(AssociationProfilVariable) Profil : IProfil : dynamic, key_link, non_copyable, 
			this.ProfilProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Profil", new Valdera.Kernel.Meta.UbiDomainThunk("AlteTra.Model.PlanPaie.IProfil"), "IProfil.IdxPrimaryKey(IdProfil)", (Valdera.Kernel.Meta.UbiProperty.Flags.NotNullable | Valdera.Kernel.Meta.UbiProperty.Flags.Resolved));
		
			// @structure(AssociationProfilVariable) Versions : list of IAssociationProfilVariableVersion : meta_transient, result, 
			this.VersionsProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Versions", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IAssociationProfilVariableVersion.IdxSecondaryKey(InstanceId,*,*)", Valdera.Kernel.Meta.UbiProperty.Flags.Transient);
		
			// @structure(AssociationProfilVariable) ByVariable(IdVariable:UbiGuid,IdProfil:UbiGuid) : non sorted
			this.ByVariableIndex = new Valdera.Kernel.Meta.UbiIndex(this, "ByVariable", new Valdera.Kernel.Meta.UbiProperty[] {
					this.IdVariableProperty,
					this.IdProfilProperty}, true, true, "", true);
			// Profile-first secondary key, reverse of the ByVariable index, so both ends have a
			// leading lookup column.
			this.MakeSecondaryKey(new Valdera.Kernel.Meta.UbiProperty[] {
						this.IdProfilProperty,
						this.IdVariableProperty}, true);
			this.TableName = "AssociationProfilVariable";
			this.CanHaveFactoryPatcher = true;
			ConstructorUserCode();
		}
		
		/// <summary>
		/// reverse false leads to the variable, reverse true to the profile; this must stay paired
		/// with GetIndirectionPKProperties.
		/// </summary>
		public Valdera.Kernel.Meta.UbiProperty GetIndirectionProperty(bool reverse) {
			if (reverse == false) {
				return this.VariableProperty;
			}
        	return this.ProfilProperty;
		}

        /// <summary>
        /// Returns IdProfil when reverse is true, IdVariable otherwise, matching the side chosen in
        /// GetIndirectionProperty.
        /// </summary>
        public Valdera.Kernel.Meta.UbiProperty[] GetIndirectionPKProperties(bool reverse) {
        	if (reverse) {
        		return new Valdera.Kernel.Meta.UbiProperty[] { this.IdProfilProperty };
			}
        	return new Valdera.Kernel.Meta.UbiProperty[] { this.IdVariableProperty };
        }

		
		/// <summary>
		/// Cast is valid because the override below always returns a UbiList of
		/// IAssociationProfilVariable.
		/// </summary>
		public virtual Valdera.Kernel.Collections.UbiList<IAssociationProfilVariable> NewCollection() {
            return ((Valdera.Kernel.Collections.UbiList<IAssociationProfilVariable>)(base.NewCollection()));
		}
		public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
			return (new Valdera.Kernel.Collections.UbiList<IAssociationProfilVariable>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly));
		}
				
		protected override string GetDefaultRegistrationKey() {
			return ("AlteTra.Model.PlanPaie.IAssociationProfilVariable");
		}
        public override System.Resources.ResourceManager GetResourceManager() {
            return PlanPaieBaseStrings.ResourceManager;
        }

		/// <summary>
		/// zone reserved for user code at end of constructor
		/// </summary>
		private void ConstructorUserCode() {
			// the following code won't be erased during update and can be modified by hand

		}
		
	}

	/// <summary>
	/// Metadata for a variable group, identified by its Code, with transient lists of its
	/// associations to variables, headings, counters, cumuls and themes.
	/// </summary>
	[Serializable]
	public abstract class GroupeVariableModel : AlteTra.Model.Main.PaieTransactableModel
	{
	
		// @structure(GroupeVariable) Code : string [ < 40 ] : persistent, nullable, key_part, 
		public readonly Valdera.Kernel.Meta.UbiProperty CodeProperty;
	
		// @structure(GroupeVariable) Libelle : string [ <= 100 ] : persistent, nullable, multi_line, 
		public readonly Valdera.Kernel.Meta.UbiProperty LibelleProperty;
	
		// @structure(GroupeVariable) Description : memo : persistent, nullable, multi_line, 
		public readonly Valdera.Kernel.Meta.UbiProperty DescriptionProperty;
	
		// @structure(GroupeVariable) FrontOuvert : bool : persistent, not_nullable, default(0), 
		public readonly Valdera.Kernel.Meta.UbiProperty FrontOuvertProperty;
	
		// @structure(GroupeVariable) AssociationsGroupeVariable : list of IAssociationGroupeVariable : meta_transient, 
		public readonly Valdera.Kernel.Meta.UbiProperty AssociationsGroupeVariableProperty;
	
		// @structure(GroupeVariable) AssociationsGroupeRubrique : list of IAssociationGroupeRubrique : meta_transient, 
		public readonly Valdera.Kernel.Meta.UbiProperty AssociationsGroupeRubriqueProperty;
	
		// @structure(GroupeVariable) AssociationsGroupeCompteur : list of IAssociationGroupeCompteur : meta_transient, 
		public readonly Valdera.Kernel.Meta.UbiProperty AssociationsGroupeCompteurProperty;
	
		// @structure(GroupeVariable) AssociationsGroupeCumul : list of IAssociationGroupeCumul : meta_transient, 
		public readonly Valdera.Kernel.Meta.UbiProperty AssociationsGroupeCumulProperty;
	
		// @structure(GroupeVariable) AssociationsThemeGroupe : list of IAssociationThemeGroupe : meta_transient, 
		public readonly Valdera.Kernel.Meta.UbiProperty AssociationsThemeGroupeProperty;
	
		
		protected GroupeVariableModel(Valdera.Kernel.Meta.UbiBaseWorld world, System.Type type, string name) : base(world, type, name, "GroupeVariable") {
		
			// @structure(GroupeVariable) Code : string [ < 40 ] : persistent, nullable, key_part, 
			this.CodeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Code", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.NonAccentuatedCI, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Everything), (Valdera.Kernel.Meta.UbiProperty.Flags.NotNullable
						| Valdera.Kernel.Meta.UbiProperty.Flags.SortKey));
		
			// @structure(GroupeVariable) Libelle : string [ <= 100 ] : persistent, nullable, multi_line, 
			this.LibelleProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Libelle", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.NonAccentuatedCI, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Everything, false, true));
		
			// @structure(GroupeVariable) Description : memo : persistent, nullable, multi_line, 
			this.DescriptionProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Description", Valdera.Kernel.Core.UbiMemo.Domain.Make(true));
		
			// @structure(GroupeVariable) FrontOuvert : bool : persistent, not_nullable, default(0), 
			this.FrontOuvertProperty = new Valdera.Kernel.Meta.UbiProperty(this, "FrontOuvert", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.NotNullable);
		
			// @structure(GroupeVariable) AssociationsGroupeVariable : list of IAssociationGroupeVariable : meta_transient, 
			this.AssociationsGroupeVariableProperty = new Valdera.Kernel.Meta.UbiProperty(this, "AssociationsGroupeVariable", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IAssociationGroupeVariable.IdxSecondaryKey(InstanceId,*)", Valdera.Kernel.Meta.UbiProperty.Flags.Transient);
		
			// @structure(GroupeVariable) AssociationsGroupeRubrique : list of IAssociationGroupeRubrique : meta_transient, 
			this.AssociationsGroupeRubriqueProperty = new Valdera.Kernel.Meta.UbiProperty(this, "AssociationsGroupeRubrique", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IAssociationGroupeRubrique.IdxSecondaryKey(InstanceId,*)", Valdera.Kernel.Meta.UbiProperty.Flags.Transient);
		
			// @structure(GroupeVariable) AssociationsGroupeCompteur : list of IAssociationGroupeCompteur : meta_transient, 
			this.AssociationsGroupeCompteurProperty = new Valdera.Kernel.Meta.UbiProperty(this, "AssociationsGroupeCompteur", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IAssociationGroupeCompteur.IdxSecondaryKey(InstanceId,*)", Valdera.Kernel.Meta.UbiProperty.Flags.Transient);
		
			// @structure(GroupeVariable) AssociationsGroupeCumul : list of IAssociationGroupeCumul : meta_transient, 
			this.AssociationsGroupeCumulProperty = new Valdera.Kernel.Meta.UbiProperty(this, "AssociationsGroupeCumul", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IAssociationGroupeCumul.IdxSecondaryKey(InstanceId,*)", Valdera.Kernel.Meta.UbiProperty.Flags.Transient);
		
			// @structure(GroupeVariable) AssociationsThemeGroupe : list of IAssociationThemeGroupe : meta_transient, 
			this.AssociationsThemeGroupeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "AssociationsThemeGroupe", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IAssociationThemeGroupe.ByGroupeVariable(InstanceId,*)", Valdera.Kernel.Meta.UbiProperty.Flags.Transient);
			// Code alone forms the secondary key, so two groups cannot share a code; the
			// comparison ignores case and accents, so codes differing only that way collide.
			this.MakeSecondaryKey(new Valdera.Kernel.Meta.UbiProperty[] {
						this.CodeProperty}, true);
			this.TableName = "GroupeVariable";
			this.CanHaveFactoryPatcher = true;
			ConstructorUserCode();
		}
		
		/// <summary>
		/// Cast is valid because the override below always builds a UbiList of IGroupeVariable.
		/// </summary>
		public virtual Valdera.Kernel.Collections.UbiList<IGroupeVariable> NewCollection() {
            return ((Valdera.Kernel.Collections.UbiList<IGroupeVariable>)(base.NewCollection()));
		}
		public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
			return (new Valdera.Kernel.Collections.UbiList<IGroupeVariable>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly));
		}
				
		protected override string GetDefaultRegistrationKey() {
			return ("AlteTra.Model.PlanPaie.IGroupeVariable");
		}
        public override System.Resources.ResourceManager GetResourceManager() {
            return PlanPaieBaseStrings.ResourceManager;
        }

		/// <summary>
		/// zone reserved for user code at end of constructor
		/// </summary>
		private void ConstructorUserCode() {
			// the following code won't be erased during update and can be modified by hand

		}
		
	}

	/// <summary>
	/// Metadata for a calculation, identified by its Code; unlike the other models it can be
	/// subclassed through the constructor taking its own name and external name.
	/// </summary>
	[Serializable]
	public abstract class CalculModel : AlteTra.Model.Main.PaieTransactableModel
	{
	
		// @structure(Calcul) Code : string [ < 40 ] : persistent, nullable, key_part, 
		public readonly Valdera.Kernel.Meta.UbiProperty CodeProperty;
	
		// @structure(Calcul) Libelle : string [ <= 100 ] : persistent, nullable, multi_line, 
		public readonly Valdera.Kernel.Meta.UbiProperty LibelleProperty;
	
		// @structure(Calcul) MoisInitialisation : MoisEnum : persistent, not_nullable, default(MoisEnum.Janvier), 
		public readonly Valdera.Kernel.Meta.UbiProperty MoisInitialisationProperty;
	
		// @structure(Calcul) ReinitialisationSortieDuSalarie : bool : persistent, not_nullable, default(0), 
		public readonly Valdera.Kernel.Meta.UbiProperty ReinitialisationSortieDuSalarieProperty;
	
		// @structure(Calcul) LibelleCourt : string [ <= 100 ] : persistent, nullable, multi_line, result, 
		public readonly Valdera.Kernel.Meta.UbiProperty LibelleCourtProperty;
	
		
		/// <summary>
		/// This shorter constructor fixes the name and external name and marks the model abstract,
		/// so only derived models built through the other constructor produce concrete records.
		/// </summary>
		protected CalculModel(Valdera.Kernel.Meta.UbiBaseWorld world, System.Type type) : 
				this(world, type, "ICalcul", "Calcul") {
			this.IsAbstract = true;
		}
		
		protected CalculModel(Valdera.Kernel.Meta.UbiBaseWorld world, System.Type type, string name, string externalName) : base(world, type, name, externalName) {
		
			// @structure(Calcul) Code : string [ < 40 ] : persistent, nullable, key_part, 
			this.CodeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Code", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.NonAccentuatedCI, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Everything), (Valdera.Kernel.Meta.UbiProperty.Flags.NotNullable
						| Valdera.Kernel.Meta.UbiProperty.Flags.SortKey));
		
			// @structure(Calcul) Libelle : string [ <= 100 ] : persistent, nullable, multi_line, 
			this.LibelleProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Libelle", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.NonAccentuatedCI, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Everything, false, true));
		
			// @structure(Calcul) MoisInitialisation : MoisEnum : persistent, not_nullable, default(MoisEnum.Janvier), 
			this.MoisInitialisationProperty = new Valdera.Kernel.Meta.UbiProperty(this, "MoisInitialisation", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.PlanPaie.MoisEnum), false), Valdera.Kernel.Meta.UbiProperty.Flags.NotNullable);
		
			// @structure(Calcul) ReinitialisationSortieDuSalarie : bool : persistent, not_nullable, default(0), 
			this.ReinitialisationSortieDuSalarieProperty = new Valdera.Kernel.Meta.UbiProperty(this, "ReinitialisationSortieDuSalarie", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.NotNullable);
		
			// @structure(Calcul) LibelleCourt : string [ <= 100 ] : persistent, nullable, multi_line, result, 
			this.LibelleCourtProperty = new Valdera.Kernel.Meta.UbiProperty(this, "LibelleCourt", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.NonAccentuatedCI, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Everything, false, true));
			this.LibelleCourtProperty.SetIsResult();
			// Code is the secondary key, compared ignoring case and accents, so codes that differ
			// only that way are treated as duplicates.
			this.MakeSecondaryKey(new Valdera.Kernel.Meta.UbiProperty[] {
						this.CodeProperty}, true);
			this.TableName = "Calcul";
			// CanHaveFactoryPatcher is false here, unlike the three other models in this file.
			this.CanHaveFactoryPatcher = false;
			ConstructorUserCode();
		}
		
		/// <summary>
		/// Cast is valid because the override below always builds a UbiList of ICalcul.
		/// </summary>
		public virtual Valdera.Kernel.Collections.UbiList<ICalcul> NewCollection() {
            return ((Valdera.Kernel.Collections.UbiList<ICalcul>)(base.NewCollection()));
		}
		public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
			return (new Valdera.Kernel.Collections.UbiList<ICalcul>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly));
		}
				
		protected override string GetDefaultRegistrationKey() {
			return ("AlteTra.Model.PlanPaie.ICalcul");
		}
        public override System.Resources.ResourceManager GetResourceManager() {
            return PlanPaieBaseStrings.ResourceManager;
        }

		/// <summary>
		/// zone reserved for user code at end of constructor
		/// </summary>
		private void ConstructorUserCode() {
			// the following code won't be erased during update and can be modified by hand

		}
		
	}

}
