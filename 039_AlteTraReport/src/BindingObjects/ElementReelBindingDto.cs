/*
 * Presents one payroll line, either a variable or a payroll item ("rubrique"), as a read-mostly
 * object for report binding. The wrapped model object comes from the base PaieDataBindingDto, and
 * ElementReelInstance casts it back to IElementReel. Computed properties (TypeElement,
 * LibelleGroupe, LibelleUnite, DonneeAsString) build on the link properties defined further down.
 * Copied properties pass straight through to the model, with empty-string, zero or false defaults
 * when nothing is wrapped.
 */
using System;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;


namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Registers this DTO under the IElementReel factory name. It has no manager attribute, unlike
    /// the binding objects.
    /// </summary>
    [UbiDataBindingFactoryName(@"IElementReel")]
	public class ElementReelBindingDto : PaieDataBindingDto
	{
		/// <summary>
		/// The argument is cast to PaieSerializableObject before reaching the base constructor, so
		/// an IElementReel implementation of another class throws InvalidCastException here.
		/// </summary>
		public ElementReelBindingDto(IElementReel iElementReel)
			: base((AlteTra.Model.Main.PaieSerializableObject)iElementReel)		
		{
		}


        #region Propriétés 

        /// <summary>
        /// Codes the line type: "V" when a real variable is linked. Otherwise it checks the
        /// rubrique's calculation mode: "R-m" for Montant or Automatique, and "R-b" for any other
        /// mode. Example: no variable, ModeCalcul = Automatique gives "R-m". When no variable is
        /// linked, the rubrique link and its Rubrique link must both hold an item.
        /// </summary>
        public string  TypeElement
        {
            get
            {
                var ret = @"";
                if (VariableReelle.SingleItem != null)
                    ret = @"V";
                else
                    if (RubriqueReelle.SingleItem.Rubrique.SingleItem.ModeCalcul == ModeCalculEnum.Montant || RubriqueReelle.SingleItem.Rubrique.SingleItem.ModeCalcul == ModeCalculEnum.Automatique)
                        ret = @"R-m";
                    else
                        ret = @"R-b";
                return ret;
            }
        }
            /// <summary>
            /// An empty string, not null, when the element has no origin group.
            /// </summary>
            public string LibelleGroupe
        {
            get { return (GroupeOrigine.SingleItem == null ? @"" : GroupeOrigine.SingleItem.Libelle); }
        }

        /// <summary>
        /// Units exist only for variables. The enum value is turned into its display label, and
        /// rubrique lines get null.
        /// </summary>
        public string LibelleUnite
        {
            get {
                if (VariableReelle.SingleItem != null)
                    return AlteTra.Model.Main.PaieUbiquisHelper.GetLabelFromEnum(VariableReelle.SingleItem.Variable.SingleItem.ValeurUnite);
                    return null;
                }
        }

            /// <summary>
            /// Follows the same branches as TypeElement, so the shown value matches the type code.
            /// "V" shows Valeur in edit format, "R-m" shows MontantSalarial, and "R-b" shows Base.
            /// Keep both properties in step if a mode is added.
            /// </summary>
            public string DonneeAsString
        {
            get
            {
                if (VariableReelle.SingleItem != null)
                    return Valeur.AsEditFormat;
                if (RubriqueReelle.SingleItem.Rubrique.SingleItem.ModeCalcul == ModeCalculEnum.Montant || RubriqueReelle.SingleItem.Rubrique.SingleItem.ModeCalcul == ModeCalculEnum.Automatique)
                    return MontantSalarial;
                return Base;
            }
         }
                
                
                
        #endregion
		
        private IElementReel ElementReelInstance
        {
            get
            {
                // A direct cast rather than 'as', so a ModelDto that is not an IElementReel throws
                // instead of yielding null.
                return (IElementReel)ModelDto;
            }
        }
        #region copie des propriétés

        public UbiDataBindingLinkDTO<RubriqueReelleDtoBindingDto> RubriqueReelle
        {
            get
            {
                // Wraps the linked real rubrique in its own DTO. The link holds one item, or none
                // when no rubrique is linked.
                UbiDataBindingLinkDTO<RubriqueReelleDtoBindingDto> returnValue = new UbiDataBindingLinkDTO<RubriqueReelleDtoBindingDto>();
                var rubriqueReelle = (this.ElementReelInstance == null) ? null : this.ElementReelInstance.RubriqueReelle;
                if (rubriqueReelle != null)
                    returnValue.Add(new RubriqueReelleDtoBindingDto(rubriqueReelle));
                return returnValue;
            }
        }

        public UbiDataBindingLinkDTO<VariableReelleDtoBindingDto> VariableReelle
        {
            get
            {
                // Holds one VariableReelleDtoBindingDto when a variable is linked and none
                // otherwise. TypeElement, LibelleUnite and DonneeAsString branch on whether this
                // link holds an item.
                UbiDataBindingLinkDTO<VariableReelleDtoBindingDto> returnValue = new UbiDataBindingLinkDTO<VariableReelleDtoBindingDto>();
                var  VariableReelle = (this.ElementReelInstance == null) ? null : this.ElementReelInstance.VariableReelle;
                if (VariableReelle != null)
                    returnValue.Add(new VariableReelleDtoBindingDto(VariableReelle));
                return returnValue;
            }
        }

        public string Base
        {
            get
            {
                // Both a missing instance and a null Base give "". DonneeAsString can return this
                // value for "R-b" lines.
                return ElementReelInstance?.Base ?? @"";
            }
            set
            {
                this.ElementReelInstance.Base = value;
            }
        }
        public string MontantSalarial
        {
            get
            {
                // Both cases give "" as well. DonneeAsString returns this amount for "R-m" lines.
                return ElementReelInstance?.MontantSalarial ?? @"";
            }
            set {
                this.ElementReelInstance.MontantSalarial = value;
            }
        }


        public UbiVariant Valeur
        {
            get
            {
                return ElementReelInstance == null ? null : ElementReelInstance.Valeur;
            }
            set {
                this.ElementReelInstance.Valeur = value;
            }
        }
        public System.Nullable<System.Int64> ValeurDomaine
        {
            get
            {
                return ((ElementReelInstance == null) ? null : ElementReelInstance.ValeurDomaine);
            }
            set
            {
                this.ElementReelInstance.ValeurDomaine = value;
            }
        }
        public object ValeurStockee
        {
            get
            {
                return ElementReelInstance?.ValeurStockee ?? @"";
            }
            set {
                this.ElementReelInstance.ValeurStockee = value;
            }
        }
        public System.Nullable<System.DateTime> ValeurAsDate
        {
            get
            {
                // Converted from the model date type. Null when nothing is wrapped.
                return ((ElementReelInstance == null) ? null : ElementReelInstance.ValeurAsDate.ToNullableDateTime());
            }
            set {
                this.ElementReelInstance.ValeurAsDate = value.FromNullableDateTime();
            }
        }

        public bool ValeurAsBoolean
        {
            get
            {
                // False when nothing is wrapped. The same default applies to FrontActivee,
                // GroupeOuvert and FrontFavori.
                return ((ElementReelInstance != null) && ElementReelInstance.ValeurAsBoolean);
            }
            set
            {
                this.ElementReelInstance.ValeurAsBoolean = value;
            }
        }
        
        public string ValeurAsText
        {
            get
            {
                return ElementReelInstance?.ValeurAsText ?? @"";
            }
            set {
                this.ElementReelInstance.ValeurAsText= value;
            }
        }
		public bool FrontActivee
        {
            get
            {
                return ElementReelInstance != null && ElementReelInstance.FrontActivee;
            }
            set {
                this.ElementReelInstance.FrontActivee = value;
            }
        }
		public string Libelle
        {
            get
            {
                return ElementReelInstance?.Libelle ?? @"";
            }
        }
		public System.Nullable<System.Guid> IdElement
        {
            get
            {
                return ((ElementReelInstance == null) ? null : ElementReelInstance.IdElement);
            }
        }



        public UbiDataBindingLinkProperty<GroupeVariableBindingObject> GroupeOrigine
        {
            get
            {
                // This link is built without a factory delegate, unlike the link properties of the
                // binding objects. It wraps the group in a binding object rather than a DTO.
                UbiDataBindingLinkProperty<GroupeVariableBindingObject> returnValue = new UbiDataBindingLinkProperty<GroupeVariableBindingObject>();

                IGroupeVariable GroupeOrigine = (this.ElementReelInstance == null) ? null : this.ElementReelInstance.GroupeOrigine;
                if (GroupeOrigine != null)
                {
                    GroupeVariableBindingObject GroupeOrigineBindingObject = new GroupeVariableBindingObject();
                    GroupeOrigineBindingObject.SetBusinessObject(GroupeOrigine);
                    returnValue.Add(GroupeOrigineBindingObject);
                }
                return returnValue;
            }
        }


        public UbiDataBindingLinkProperty<ThemeVariableBindingObject> ThemeOrigine
        {
            get
            {
                // Same shape as GroupeOrigine, for the origin theme.
                UbiDataBindingLinkProperty<ThemeVariableBindingObject> returnValue = new UbiDataBindingLinkProperty<ThemeVariableBindingObject>();

                IThemeVariable ThemeOrigine = (this.ElementReelInstance == null) ? null : this.ElementReelInstance.ThemeOrigine;
                if (ThemeOrigine != null)
                {
                    ThemeVariableBindingObject ThemeOrigineBindingObject = new ThemeVariableBindingObject();
                    ThemeOrigineBindingObject.SetBusinessObject(ThemeOrigine);
                    returnValue.Add(ThemeOrigineBindingObject);
                }
                return returnValue;
            }
        }
		public int PrioriteGroupe
        {
            get
            {
                // Both priorities fall back to 0 when nothing is wrapped, which also matches a
                // real priority of 0.
                return ((ElementReelInstance == null) ? 0 : ElementReelInstance.PrioriteGroupe);
            }
        }
		public int PrioriteElement
        {
            get
            {
                return ((ElementReelInstance == null) ? 0 : ElementReelInstance.PrioriteElement);
            }
        }
		public bool GroupeOuvert
        {
            get
            {
                return ElementReelInstance != null && ElementReelInstance.GroupeOuvert;
            }
        }
		public bool FrontFavori
        {
            get
            {
                return ElementReelInstance != null && ElementReelInstance.FrontFavori;
            }
            set {
                this.ElementReelInstance.FrontFavori = value;
            }
        }
		public string LibelleCourt
        {
            get
            {
                return ElementReelInstance?.LibelleCourt ?? @"";
            }
        }


	#endregion
	}
}
