/*
 * Concrete line holding an employee's complementary status data, with an effect date in DateEffet.
 * Markers are kept as strings, numeric codes as nullable ints, and text codes such as the
 * collective agreement as strings, all on top of the identity fields inherited from
 * LigneMSASalarieObject. Every field has an ...Initial twin stored under its own descriptor. The
 * nested Factory is the model: it registers the type and interface name, installs its context, and
 * builds objects through the private constructor, so each object reads its descriptors from the
 * factory that created it.
 */
using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationMSA
{
	[Serializable()]
	public sealed partial class LigneMSASituationEltsComplementairesObject : AlteTra.Velnefen.DeclarationMSA.LigneMSASalarieObject, ILigneMSASituationEltsComplementaires
	{
		[Serializable()]
		public new sealed partial class Factory : LigneMSASituationEltsComplementairesModel
		{
			/// <summary>
			/// Passes the PaieModel, this object type and its interface name to the model base. The
			/// constructor is internal to the assembly.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(LigneMSASituationEltsComplementairesObject), "ILigneMSASituationEltsComplementaires")
			{
				// Context creation follows base construction, so the new FactoryContext receives
				// this factory only after the model base has set it up.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// The new object holds this factory as its model, and the Model property at the
				// end casts back to it.
				return new LigneMSASituationEltsComplementairesObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.DeclarationMSA.LigneMSASalarieObject.Factory.FactoryContext
			{
				internal FactoryContext(LigneMSASituationEltsComplementairesModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private; the model goes on to LigneMSASalarieObject so that the inherited identity
		/// fields resolve against the same factory.
		/// </summary>
		private LigneMSASituationEltsComplementairesObject(LigneMSASituationEltsComplementairesModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// DateEffet is a single date. The other fields carry no date of their own, and nothing in
		/// these accessors ties them to it.
		/// </summary>
		public Valdera.Kernel.DateTime.UbiDate DateEffet
		{
			get { return this.DatePropertyValue(this.Model.DateEffetProperty); }
			set { this.SetDatePropertyValue(this.Model.DateEffetProperty, value); }
		}

		/// <summary>
		/// PersonnelTechnique, TopCadre and similar markers are strings, not bools, and these
		/// setters accept any text.
		/// </summary>
		public string PersonnelTechnique
		{
			get { return this.StringPropertyValue(this.Model.PersonnelTechniqueProperty); }
			set { this.SetStringPropertyValue(this.Model.PersonnelTechniqueProperty, value); }
		}

		public string TopCadre
		{
			get { return this.StringPropertyValue(this.Model.TopCadreProperty); }
			set { this.SetStringPropertyValue(this.Model.TopCadreProperty, value); }
		}

		/// <summary>
		/// Numeric codes use the untyped store with an unboxing cast to int?. A null reads back as
		/// null and a boxed int as its value, but a boxed long or decimal throws
		/// InvalidCastException.
		/// </summary>
		public System.Nullable<int> CodePolyEmployeur
		{
			get { return (System.Nullable<int>) this.GetPropertyValue(this.Model.CodePolyEmployeurProperty); }
			set { this.SetPropertyValue(this.Model.CodePolyEmployeurProperty, value); }
		}

		public string PersonnelTechCUMA
		{
			get { return this.StringPropertyValue(this.Model.PersonnelTechCUMAProperty); }
			set { this.SetStringPropertyValue(this.Model.PersonnelTechCUMAProperty, value); }
		}

		public string DomicilieFiscalementHorsFR
		{
			get { return this.StringPropertyValue(this.Model.DomicilieFiscalementHorsFRProperty); }
			set { this.SetStringPropertyValue(this.Model.DomicilieFiscalementHorsFRProperty, value); }
		}

		/// <summary>
		/// Same int? rule as CodePolyEmployeur: only null or a boxed int can be read back.
		/// </summary>
		public System.Nullable<int> CodeClasseEtabAgricolePrive
		{
			get { return (System.Nullable<int>) this.GetPropertyValue(this.Model.CodeClasseEtabAgricolePriveProperty); }
			set { this.SetPropertyValue(this.Model.CodeClasseEtabAgricolePriveProperty, value); }
		}

		public string NumeroUGRattachement
		{
			get { return this.StringPropertyValue(this.Model.NumeroUGRattachementProperty); }
			set { this.SetStringPropertyValue(this.Model.NumeroUGRattachementProperty, value); }
		}

		/// <summary>
		/// CodeQualite uses the same int? unboxing, so a code held as text, for example "2", could
		/// not be read back here.
		/// </summary>
		public System.Nullable<int> CodeQualite
		{
			get { return (System.Nullable<int>) this.GetPropertyValue(this.Model.CodeQualiteProperty); }
			set { this.SetPropertyValue(this.Model.CodeQualiteProperty, value); }
		}

		/// <summary>
		/// Another int? code; the setter stores the nullable as given, and null is kept as null.
		/// </summary>
		public System.Nullable<int> CodeAGRICARetraiteAGIRC
		{
			get { return (System.Nullable<int>) this.GetPropertyValue(this.Model.CodeAGRICARetraiteAGIRCProperty); }
			set { this.SetPropertyValue(this.Model.CodeAGRICARetraiteAGIRCProperty, value); }
		}

		public string BeneficieLoiAubry1
		{
			get { return this.StringPropertyValue(this.Model.BeneficieLoiAubry1Property); }
			set { this.SetStringPropertyValue(this.Model.BeneficieLoiAubry1Property, value); }
		}

		public string EmploiOccupe
		{
			get { return this.StringPropertyValue(this.Model.EmploiOccupeProperty); }
			set { this.SetStringPropertyValue(this.Model.EmploiOccupeProperty, value); }
		}

		public string RetraiteEnActivite
		{
			get { return this.StringPropertyValue(this.Model.RetraiteEnActiviteProperty); }
			set { this.SetStringPropertyValue(this.Model.RetraiteEnActiviteProperty, value); }
		}

		/// <summary>
		/// ConventionCollective, CodeSectionPrudhomale and CodeCollegePrudhomal are strings, so
		/// unlike the int? codes above they read back without any cast.
		/// </summary>
		public string ConventionCollective
		{
			get { return this.StringPropertyValue(this.Model.ConventionCollectiveProperty); }
			set { this.SetStringPropertyValue(this.Model.ConventionCollectiveProperty, value); }
		}

		public string CodeSectionPrudhomale
		{
			get { return this.StringPropertyValue(this.Model.CodeSectionPrudhomaleProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeSectionPrudhomaleProperty, value); }
		}

		public string CodeCollegePrudhomal
		{
			get { return this.StringPropertyValue(this.Model.CodeCollegePrudhomalProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeCollegePrudhomalProperty, value); }
		}

		/// <summary>
		/// BeneficieLoiAubry2 is declared apart from BeneficieLoiAubry1 and is a distinct property,
		/// so setting one leaves the other untouched.
		/// </summary>
		public string BeneficieLoiAubry2
		{
			get { return this.StringPropertyValue(this.Model.BeneficieLoiAubry2Property); }
			set { this.SetStringPropertyValue(this.Model.BeneficieLoiAubry2Property, value); }
		}

		/// <summary>
		/// The ...Initial twins start here and mirror the types of their current fields: strings
		/// through the string helpers, int? through the unboxing cast, and a date for
		/// DateEffetInitiale.
		/// </summary>
		public string BeneficieLoiAubry1Initial
		{
			get { return this.StringPropertyValue(this.Model.BeneficieLoiAubry1InitialProperty); }
			set { this.SetStringPropertyValue(this.Model.BeneficieLoiAubry1InitialProperty, value); }
		}

		public string BeneficieLoiAubry2Initial
		{
			get { return this.StringPropertyValue(this.Model.BeneficieLoiAubry2InitialProperty); }
			set { this.SetStringPropertyValue(this.Model.BeneficieLoiAubry2InitialProperty, value); }
		}

		/// <summary>
		/// Same int? unboxing rule as CodeAGRICARetraiteAGIRC, and these accessors never fill it
		/// from that field.
		/// </summary>
		public System.Nullable<int> CodeAGRICARetraiteAGIRCInitial
		{
			get { return (System.Nullable<int>) this.GetPropertyValue(this.Model.CodeAGRICARetraiteAGIRCInitialProperty); }
			set { this.SetPropertyValue(this.Model.CodeAGRICARetraiteAGIRCInitialProperty, value); }
		}

		public System.Nullable<int> CodeClasseEtabAgricolePriveInitial
		{
			get { return (System.Nullable<int>) this.GetPropertyValue(this.Model.CodeClasseEtabAgricolePriveInitialProperty); }
			set { this.SetPropertyValue(this.Model.CodeClasseEtabAgricolePriveInitialProperty, value); }
		}

		public string CodeCollegePrudhomalInitial
		{
			get { return this.StringPropertyValue(this.Model.CodeCollegePrudhomalInitialProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeCollegePrudhomalInitialProperty, value); }
		}

		public System.Nullable<int> CodePolyEmployeurInitial
		{
			get { return (System.Nullable<int>) this.GetPropertyValue(this.Model.CodePolyEmployeurInitialProperty); }
			set { this.SetPropertyValue(this.Model.CodePolyEmployeurInitialProperty, value); }
		}

		public System.Nullable<int> CodeQualiteInitial
		{
			get { return (System.Nullable<int>) this.GetPropertyValue(this.Model.CodeQualiteInitialProperty); }
			set { this.SetPropertyValue(this.Model.CodeQualiteInitialProperty, value); }
		}

		public string CodeSectionPrudhomaleInitial
		{
			get { return this.StringPropertyValue(this.Model.CodeSectionPrudhomaleInitialProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeSectionPrudhomaleInitialProperty, value); }
		}

		/// <summary>
		/// This twin ends in -Initiale, as DateEffetInitiale does, while most twins in this class
		/// end in -Initial.
		/// </summary>
		public string ConventionCollectiveInitiale
		{
			get { return this.StringPropertyValue(this.Model.ConventionCollectiveInitialeProperty); }
			set { this.SetStringPropertyValue(this.Model.ConventionCollectiveInitialeProperty, value); }
		}

		public Valdera.Kernel.DateTime.UbiDate DateEffetInitiale
		{
			get { return this.DatePropertyValue(this.Model.DateEffetInitialeProperty); }
			set { this.SetDatePropertyValue(this.Model.DateEffetInitialeProperty, value); }
		}

		public string DomicilieFiscalementHorsFRInitial
		{
			get { return this.StringPropertyValue(this.Model.DomicilieFiscalementHorsFRInitialProperty); }
			set { this.SetStringPropertyValue(this.Model.DomicilieFiscalementHorsFRInitialProperty, value); }
		}

		public string EmploiOccupeInitial
		{
			get { return this.StringPropertyValue(this.Model.EmploiOccupeInitialProperty); }
			set { this.SetStringPropertyValue(this.Model.EmploiOccupeInitialProperty, value); }
		}

		public string NumeroUGRattachementInitial
		{
			get { return this.StringPropertyValue(this.Model.NumeroUGRattachementInitialProperty); }
			set { this.SetStringPropertyValue(this.Model.NumeroUGRattachementInitialProperty, value); }
		}

		public string PersonnelTechCUMAInitial
		{
			get { return this.StringPropertyValue(this.Model.PersonnelTechCUMAInitialProperty); }
			set { this.SetStringPropertyValue(this.Model.PersonnelTechCUMAInitialProperty, value); }
		}

		public string PersonnelTechniqueInitial
		{
			get { return this.StringPropertyValue(this.Model.PersonnelTechniqueInitialProperty); }
			set { this.SetStringPropertyValue(this.Model.PersonnelTechniqueInitialProperty, value); }
		}

		public string RetraiteEnActiviteInitial
		{
			get { return this.StringPropertyValue(this.Model.RetraiteEnActiviteInitialProperty); }
			set { this.SetStringPropertyValue(this.Model.RetraiteEnActiviteInitialProperty, value); }
		}

		/// <summary>
		/// TopCadreInitial is the last twin; like the others, it changes only its own descriptor.
		/// </summary>
		public string TopCadreInitial
		{
			get { return this.StringPropertyValue(this.Model.TopCadreInitialProperty); }
			set { this.SetStringPropertyValue(this.Model.TopCadreInitialProperty, value); }
		}

		/// <summary>
		/// Private and hiding the base Model, so only this class's accessors see the concrete type
		/// with its descriptors, while inherited accessors keep their own cast.
		/// </summary>
		private new LigneMSASituationEltsComplementairesModel Model
		{
			// The cast holds because NewInstance passes this class's Factory, which derives from
			// LigneMSASituationEltsComplementairesModel. If GetFactory returned any other type,
			// this would throw InvalidCastException.
			get { return (LigneMSASituationEltsComplementairesModel) this.GetFactory(); }
		}
	}
}
