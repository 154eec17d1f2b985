/*
 * Serves as the base for the CalculDonnee objects. It holds Code, Libelle, Formule and TypeCalcul,
 * and the links from a calcul to rubriques, variables, cumuls, cumul variables, sub-calculs and
 * per-period regularisations. The Add methods create an association through DeclarationsManager
 * and fill its two Guids; the GetFrom methods find one again through a model index queried with
 * this instance's id first. Every valuation and element listing goes to a fresh CalculDonneeHelper
 * built from DeclarationsManager and this object, so no helper state carries from one call to the
 * next. Concrete subclasses supply the instances, because this Factory refuses to create one.
 */
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel;

namespace AlteTra.Velnefen.Declarations
{
	[Serializable()]
	public abstract partial class CalculDonneeObject : AlteTra.Velnefen.Main.PaieObject, ICalculDonnee
	{
		/// <summary>
		/// Reads through the same association property that AssociationsCalculDonneeRubrique
		/// returns directly, but gives the rubriques at the far end of each association instead of
		/// the association objects.
		/// </summary>
		public UbiList<IRubrique> Rubriques
		{
			get { return (UbiList<IRubrique>)GetIndirectCollection(Model.AssociationsCalculDonneeRubriqueProperty); }
		}

		/// <summary>
		/// The far-end counterpart of AssociationsCalculDonneeVariable, built on the same
		/// association property.
		/// </summary>
		public UbiList<IVariable> Variables
		{
			get { return (UbiList<IVariable>)GetIndirectCollection(Model.AssociationsCalculDonneeVariableProperty); }
		}


		/// <summary>
		/// Creates the association from DeclarationsManager first, then sets this calcul as
		/// IdCalculDonnee and the cumul as IdCumul; a null cumul throws NullReferenceException only
		/// after the association has been created.
		/// </summary>
		public IAssociationCalculDonneeCumul AddCumulsAdditionnes(ICumul cumul)
		{
			IAssociationCalculDonneeCumul association = MainManager.DeclarationsManager.CreateAssociationCalculDonneeCumul();
			association.IdCalculDonnee = InstanceId;
			association.IdCumul = cumul.InstanceId;
			return association;
		}

		/// <summary>
		/// Same steps for a rubrique: this calcul goes in IdCalculDonnee and the rubrique in
		/// IdRubrique, and every other field, such as Nature or Unite, is left as the new
		/// association had it.
		/// </summary>
		public IAssociationCalculDonneeRubrique AddRubriques(IRubrique rubrique)
		{
			IAssociationCalculDonneeRubrique association = MainManager.DeclarationsManager.CreateAssociationCalculDonneeRubrique();
			association.IdCalculDonnee = InstanceId;
			association.IdRubrique = rubrique.InstanceId;
			return association;
		}

		/// <summary>
		/// This calcul becomes the parent: A.AddSousCalculsDonnees(B) gives IdCalculDonnee = A and
		/// IdSousCalculDonnee = B.
		/// </summary>
		public IAssociationCalculDonneeSousCalculDonnee AddSousCalculsDonnees(ICalculDonnee calculDonnee)
		{
			IAssociationCalculDonneeSousCalculDonnee association = MainManager.DeclarationsManager.CreateAssociationCalculDonneeSousCalculDonnee();
			association.IdCalculDonnee = InstanceId;
			association.IdSousCalculDonnee = calculDonnee.InstanceId;
			return association;
		}

		/// <summary>
		/// The reverse of AddSousCalculsDonnees, in which this calcul becomes the sub-calcul:
		/// A.AddCalculsDonnees(B) gives IdCalculDonnee = B and IdSousCalculDonnee = A.
		/// </summary>
		public IAssociationCalculDonneeSousCalculDonnee AddCalculsDonnees(ICalculDonnee calculDonnee)
		{
			IAssociationCalculDonneeSousCalculDonnee association = MainManager.DeclarationsManager.CreateAssociationCalculDonneeSousCalculDonnee();
			association.IdCalculDonnee = calculDonnee.InstanceId;
			association.IdSousCalculDonnee = InstanceId;
			return association;
		}

		/// <summary>
		/// Delegates to the given regularisation and uses nothing from this object; a null argument
		/// throws NullReferenceException.
		/// </summary>
		public DeclarationsHelper.ListeElementsCalculDonnee GetListeElementsRubriquesRegularisation(ICalculDonneeRegularisation calculDonneeRegularisation)
		{
			return calculDonneeRegularisation.GetListeElementsRubriquesRegularisation();
		}

		/// <summary>
		/// Same delegation as above, for the variables of the regularisation.
		/// </summary>
		public DeclarationsHelper.ListeElementsCalculDonnee GetListeElementsVariablesRegularisation(ICalculDonneeRegularisation calculDonneeRegularisation)
		{
			return calculDonneeRegularisation.GetListeElementsVariablesRegularisation();
		}

		/// <summary>
		/// [NonSerialized] leaves both dictionaries null after the object is deserialized, until
		/// the matching setters run again.
		/// </summary>
		[NonSerialized]
		private IDictionary<String, Object> _cacheElementsCalculDonneeRubrique;
		[NonSerialized]
		private IDictionary<Guid, String> _cacheAssociationsCalculDonneeRubriqueNatureParent;

		/// <summary>
		/// Keeps the caller's dictionary by reference, so later changes the caller makes to it are
		/// seen through this field; passing null clears it.
		/// </summary>
		public void SetListeElementsCalculDonneeRubrique(IDictionary<String, Object> cacheElementsCalculDonneeRubrique)
		{
			_cacheElementsCalculDonneeRubrique = cacheElementsCalculDonneeRubrique;
		}

		/// <summary>
		/// Same by-reference storage for the Guid-to-string dictionary.
		/// </summary>
		public void SetAssociationsCalculDonneeRubriqueNatureParent(IDictionary<Guid, String> cacheAssociationsCalculDonneeRubriqueNatureParent)
		{
			_cacheAssociationsCalculDonneeRubriqueNatureParent = cacheAssociationsCalculDonneeRubriqueNatureParent;
		}

		/// <summary>
		/// Internal entry that lets callers pass the periodic flag, pay item code, filters and
		/// precomputed element lists directly, where the public CalculeValeur overloads fix those
		/// to constants or null.
		/// </summary>
		internal decimal DoCalculeValeur(ISalarie salarie, ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string codeNatureParent, string idContrat, bool periodique, string codeRubriquePaie, bool bulletinsCouvrentPeriode, DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques, DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, String filtres,
			DeclarationsHelper.ListeElementsCalculDonnee elementsBulletinsRubriques, DeclarationsHelper.ListeElementsCalculDonnee elementsBulletinsVariables, UbiDate periodeRegularisation, ref bool regularisationManuelle, DeclarationsHelper.ParametresLignesCalcul parametresLignesCalcul)
		{
			return new CalculDonneeHelper(MainManager.DeclarationsManager, this).CalculeValeur(salarie, salariePoste, dateDebut, dateFin, codesNatureUnite, codeNatureParent, idContrat, periodique, codeRubriquePaie, bulletinsCouvrentPeriode, bulletinsRubriques, bulletinsVariables, filtres, elementsBulletinsRubriques, elementsBulletinsVariables);
		}

		public IAssociationCalculDonneeVariable AddVariables(IVariable variable)
		{
			IAssociationCalculDonneeVariable association = MainManager.DeclarationsManager.CreateAssociationCalculDonneeVariable();
			association.IdCalculDonnee = InstanceId;
			association.IdVariable = variable.InstanceId;
			return association;
		}


		/// <summary>
		/// Queries the rubrique association model's secondary key with the manager, then this
		/// calcul's id, the rubrique id, nature and unit, and casts the first match to the
		/// interface.
		/// </summary>
		public IAssociationCalculDonneeRubrique GetFromAssociationsCalculDonneeRubrique(Guid idRubrique, string nature, string unite)
		{
			UbiIndex index = World.DeclarationsModel.AssociationCalculDonneeRubriqueModel.SecondaryKey;
			return (IAssociationCalculDonneeRubrique)index.GetFirstThat(MainManagerObject, InstanceId, idRubrique, nature, unite);
		}

		/// <summary>
		/// Same lookup on the variable association model's secondary key, with the variable id in
		/// place of the rubrique id.
		/// </summary>
		public IAssociationCalculDonneeVariable GetFromAssociationsCalculDonneeVariable(Guid idVariable, string nature, string unite)
		{
			UbiIndex index = World.DeclarationsModel.AssociationCalculDonneeVariableModel.SecondaryKey;
			return (IAssociationCalculDonneeVariable)index.GetFirstThat(MainManagerObject, InstanceId, idVariable, nature, unite);
		}


		/// <summary>
		/// errorContainer is passed by ref, so the helper may replace the container as well as add
		/// to it, and the caller sees whichever object it ends up with.
		/// </summary>
		public void SetListeElements(DeclarationsHelper.ListeElementsCalculDonnee liste, ref UbiErrorContainer errorContainer)
		{
			new CalculDonneeHelper(MainManager.DeclarationsManager, this).SetListeElementsImplementation(liste, ref errorContainer);
		}

		// The overloads without a pay item code count every monthly pay item; with one, only that
		// item (periodic). The regularisation period plays no part in the sum.
		public decimal CalculeValeur(ISalarie salarie, ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string idContrat, DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques, DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, UbiDate periodeRegularisation = null)
		{
			// Sends periodique = false and bulletinsCouvrentPeriode = false, with
			// codeNatureParent, codeRubriquePaie, filtres and both element lists as null.
			return new CalculDonneeHelper(MainManager.DeclarationsManager, this).CalculeValeur(salarie, salariePoste, dateDebut, dateFin, codesNatureUnite, null, idContrat, false, null, false, bulletinsRubriques, bulletinsVariables, null, null, null);
		}

		public decimal CalculeValeur(ISalarie salarie, ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string idContrat, bool bulletinsCouvrentPeriode, DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques, DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, UbiDate periodeRegularisation = null)
		{
			// As above, but the caller's bulletinsCouvrentPeriode is passed through.
			return new CalculDonneeHelper(MainManager.DeclarationsManager, this).CalculeValeur(salarie, salariePoste, dateDebut, dateFin, codesNatureUnite, null, idContrat, false, null, bulletinsCouvrentPeriode, bulletinsRubriques, bulletinsVariables, null, null, null);
		}

		public decimal CalculeValeur(ISalarie salarie, ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string idContrat, string codeRubriquePaie, bool bulletinsCouvrentPeriode, DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques, DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, UbiDate periodeRegularisation = null)
		{
			// Supplying codeRubriquePaie switches periodique to true, while codeNatureParent and
			// filtres stay null.
			return new CalculDonneeHelper(MainManager.DeclarationsManager, this).CalculeValeur(salarie, salariePoste, dateDebut, dateFin, codesNatureUnite, null, idContrat, true, codeRubriquePaie, bulletinsCouvrentPeriode, bulletinsRubriques, bulletinsVariables, null, null, null);
		}

		public decimal CalculeValeur(ISalarie salarie, ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string codeNatureParent, string idContrat, bool bulletinsCouvrentPeriode, DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques, DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, String filtres, UbiDate periodeRegularisation = null)
		{
			// Adds codeNatureParent and filtres, but keeps periodique false and sends no pay item
			// code.
			return new CalculDonneeHelper(MainManager.DeclarationsManager, this).CalculeValeur(salarie, salariePoste, dateDebut, dateFin, codesNatureUnite, codeNatureParent, idContrat, false, null, bulletinsCouvrentPeriode, bulletinsRubriques, bulletinsVariables, filtres, null, null);
		}

		public decimal CalculeValeur(ISalarie salarie, ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string codeNatureParent, string idContrat, string codeRubriquePaie, bool bulletinsCouvrentPeriode, DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques, DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, String filtres, UbiDate periodeRegularisation = null)
		{
			// Fullest public form: codeNatureParent, codeRubriquePaie and filtres all reach the
			// helper with periodique true, and only the element lists stay null.
			return new CalculDonneeHelper(MainManager.DeclarationsManager, this).CalculeValeur(salarie, salariePoste, dateDebut, dateFin, codesNatureUnite, codeNatureParent, idContrat, true, codeRubriquePaie, bulletinsCouvrentPeriode, bulletinsRubriques, bulletinsVariables, filtres, null, null);
		}

		/// <summary>
		/// Each listing below builds a fresh helper and returns its result unchanged.
		/// </summary>
		public DeclarationsHelper.ListeElementsCalculDonnee GetListeElements()
		{
			return new CalculDonneeHelper(MainManager.DeclarationsManager, this).GetListeElementsImplementation();
		}

		/// <summary>
		/// The rubrique listing overloads differ only in how many of bulletinsCouvrentPeriode,
		/// codeRubriquePaie and filtres they pass; the helper's own overloads decide what the
		/// omitted ones become.
		/// </summary>
		public DeclarationsHelper.ListeElementsCalculDonnee GetListeElementsCalculesRubriques(ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string idContrat)
		{
			return new CalculDonneeHelper(MainManager.DeclarationsManager, this).GetListeElementsCalculesRubriquesImplementation(salariePoste, dateDebut, dateFin, codesNatureUnite, idContrat);
		}

		public DeclarationsHelper.ListeElementsCalculDonnee GetListeElementsCalculesRubriques(ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string idContrat, bool bulletinsCouvrentPeriode)
		{
			return new CalculDonneeHelper(MainManager.DeclarationsManager, this).GetListeElementsCalculesRubriquesImplementation(salariePoste, dateDebut, dateFin, codesNatureUnite, idContrat, bulletinsCouvrentPeriode);
		}

		public DeclarationsHelper.ListeElementsCalculDonnee GetListeElementsCalculesRubriques(ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string idContrat, string codeRubriquePaie, bool bulletinsCouvrentPeriode)
		{
			return new CalculDonneeHelper(MainManager.DeclarationsManager, this).GetListeElementsCalculesRubriquesImplementation(salariePoste, dateDebut, dateFin, codesNatureUnite, idContrat, codeRubriquePaie, bulletinsCouvrentPeriode);
		}

		public DeclarationsHelper.ListeElementsCalculDonnee GetListeElementsCalculesRubriques(ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string idContrat, string codeRubriquePaie, bool bulletinsCouvrentPeriode, String filtres)
		{
			return new CalculDonneeHelper(MainManager.DeclarationsManager, this).GetListeElementsCalculesRubriquesImplementation(salariePoste, dateDebut, dateFin, codesNatureUnite, idContrat, codeRubriquePaie, bulletinsCouvrentPeriode, filtres);
		}

		/// <summary>
		/// The variable listings take no idContrat, unlike the rubrique listings above.
		/// </summary>
		public DeclarationsHelper.ListeElementsCalculDonnee GetListeElementsCalculesVariables(ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite)
		{
			return new CalculDonneeHelper(MainManager.DeclarationsManager, this).GetListeElementsCalculesVariablesImplementation(salariePoste, dateDebut, dateFin, codesNatureUnite);
		}

		public DeclarationsHelper.ListeElementsCalculDonnee GetListeElementsCalculesVariables(ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, bool bulletinsCouvrentPeriode)
		{
			return new CalculDonneeHelper(MainManager.DeclarationsManager, this).GetListeElementsCalculesVariablesImplementation(salariePoste, dateDebut, dateFin, codesNatureUnite, bulletinsCouvrentPeriode);
		}

		public DeclarationsHelper.ListeElementsCalculDonnee GetListeElementsCumuls()
		{
			return new CalculDonneeHelper(MainManager.DeclarationsManager, this).GetListeElementsCumulsImplementation();
		}

		public DeclarationsHelper.ListeElementsCalculDonnee GetListeElementsCumulsVariables()
		{
			return new CalculDonneeHelper(MainManager.DeclarationsManager, this).GetListeElementsCumulsVariablesImplementation();
		}

		public DeclarationsHelper.ListeElementsCalculDonnee GetListeElementsRubriques()
		{
			return new CalculDonneeHelper(MainManager.DeclarationsManager, this).GetListeElementsRubriquesImplementation();
		}

		public DeclarationsHelper.ListeElementsCalculDonnee GetListeElementsVariables()
		{
			return new CalculDonneeHelper(MainManager.DeclarationsManager, this).GetListeElementsVariablesImplementation();
		}


		[Serializable()]
		public new class Factory : CalculDonneeModel
		{
			/// <summary>
			/// Unlike the concrete association factories, this one passes no interface name and
			/// attaches no FactoryContext.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(CalculDonneeObject))
			{
			}

			/// <summary>
			/// Always throws, so instances must come from the factory of a concrete subclass.
			/// </summary>
			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				throw new UbiException("Can't create an instance of abstract class 'CalculDonneeObject'");
			}

			/// <summary>
			/// Abstract with a protected constructor, so only subclass contexts can be built on it.
			/// </summary>
			public abstract new class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				protected FactoryContext(CalculDonneeModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Protected, so only subclasses reach it, each passing in its own factory model.
		/// </summary>
		protected CalculDonneeObject(CalculDonneeModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string Code
		{
			get { return this.StringPropertyValue(this.Model.CodeProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeProperty, value); }
		}

		public string Libelle
		{
			get { return this.StringPropertyValue(this.Model.LibelleProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleProperty, value); }
		}

		public string Formule
		{
			get { return this.StringPropertyValue(this.Model.FormuleProperty); }
			set { this.SetStringPropertyValue(this.Model.FormuleProperty, value); }
		}

		public TypeCalculDonnee TypeCalcul
		{
			get { return (TypeCalculDonnee) this.EnumPropertyValue(this.Model.TypeCalculProperty); }
			set { this.SetEnumPropertyValue(this.Model.TypeCalculProperty, value); }
		}

		public string ZoneCalculee
		{
			get { return this.StringPropertyValue(this.Model.ZoneCalculeeProperty); }
			set { this.SetStringPropertyValue(this.Model.ZoneCalculeeProperty, value); }
		}

		public string DonneeExterne
		{
			get { return this.StringPropertyValue(this.Model.DonneeExterneProperty); }
			set { this.SetStringPropertyValue(this.Model.DonneeExterneProperty, value); }
		}

		/// <summary>
		/// The association objects themselves, each holding the nature, unit and other settings of
		/// one link; Rubriques gives the rubriques at their far end.
		/// </summary>
		public UbiList<IAssociationCalculDonneeRubrique> AssociationsCalculDonneeRubrique
		{
			get { return (UbiList<IAssociationCalculDonneeRubrique>) this.CollectionPropertyValue(this.Model.AssociationsCalculDonneeRubriqueProperty); }
		}

		/// <summary>
		/// Cumuls at the far end of AssociationsCalculDonneeCumul, read through the same
		/// association property.
		/// </summary>
		public UbiList<ICumul> CumulsAdditionnes
		{
			get { return (UbiList<ICumul>) this.GetIndirectCollection(this.Model.AssociationsCalculDonneeCumulProperty); }
		}

		public UbiList<IAssociationCalculDonneeCumul> AssociationsCalculDonneeCumul
		{
			get { return (UbiList<IAssociationCalculDonneeCumul>) this.CollectionPropertyValue(this.Model.AssociationsCalculDonneeCumulProperty); }
		}

		/// <summary>
		/// Looks up by this calcul's id and the cumul id only; unlike the rubrique and variable
		/// lookups, no nature or unit is part of the key.
		/// </summary>
		public IAssociationCalculDonneeCumul GetFromAssociationsCalculDonneeCumul(Guid idCumul)
		{
			return (IAssociationCalculDonneeCumul)World.DeclarationsModel.AssociationCalculDonneeCumulModel.SecondaryKey.GetFirstThat(this.MainManagerObject, this.InstanceId, idCumul);
		}

		public UbiList<IAssociationCalculDonneeVariable> AssociationsCalculDonneeVariable
		{
			get { return (UbiList<IAssociationCalculDonneeVariable>) this.CollectionPropertyValue(this.Model.AssociationsCalculDonneeVariableProperty); }
		}

		/// <summary>
		/// Same creation steps as AddCumulsAdditionnes, with the cumul variable in IdCumulVariable;
		/// a null argument throws after the association already exists.
		/// </summary>
		public IAssociationCalculDonneeCumulVariable AddCumulsVariables(ICumulVariable cumulVariable)
		{
			IAssociationCalculDonneeCumulVariable association = this.MainManager.DeclarationsManager.CreateAssociationCalculDonneeCumulVariable();
			association.IdCalculDonnee = this.InstanceId;
			association.IdCumulVariable = cumulVariable.InstanceId;
			return association;
		}

		public UbiList<ICumulVariable> CumulsVariables
		{
			get { return (UbiList<ICumulVariable>) this.GetIndirectCollection(this.Model.AssociationsCalculDonneeCumulVariableProperty); }
		}

		public UbiList<IAssociationCalculDonneeCumulVariable> AssociationsCalculDonneeCumulVariable
		{
			get { return (UbiList<IAssociationCalculDonneeCumulVariable>) this.CollectionPropertyValue(this.Model.AssociationsCalculDonneeCumulVariableProperty); }
		}

		/// <summary>
		/// Keyed by this calcul's id and the cumul variable id only.
		/// </summary>
		public IAssociationCalculDonneeCumulVariable GetFromAssociationsCalculDonneeCumulVariable(Guid idCumulVariable)
		{
			return (IAssociationCalculDonneeCumulVariable)World.DeclarationsModel.AssociationCalculDonneeCumulVariableModel.SecondaryKey.GetFirstThat(this.MainManagerObject, this.InstanceId, idCumulVariable);
		}

		/// <summary>
		/// Sub-calculs are reached through the parent-side association property with false passed
		/// to GetIndirectCollection, whereas CalculsDonnees below passes true on the sub-side
		/// property.
		/// </summary>
		public UbiList<ICalculDonnee> SousCalculsDonnees
		{
			get { return (UbiList<ICalculDonnee>) this.GetIndirectCollection(this.Model.AssociationsCalculDonneeSousCalculDonneeProperty, false); }
		}

		public UbiList<IAssociationCalculDonneeSousCalculDonnee> AssociationsCalculDonneeSousCalculDonnee
		{
			get { return (UbiList<IAssociationCalculDonneeSousCalculDonnee>) this.CollectionPropertyValue(this.Model.AssociationsCalculDonneeSousCalculDonneeProperty); }
		}

		/// <summary>
		/// Finds the link in which this calcul is the parent, by the sub-calcul's id.
		/// </summary>
		public IAssociationCalculDonneeSousCalculDonnee GetFromAssociationsCalculDonneeSousCalculDonnee(Guid idSousCalculDonnee)
		{
			return (IAssociationCalculDonneeSousCalculDonnee)World.DeclarationsModel.AssociationCalculDonneeSousCalculDonneeModel.SecondaryKey.GetFirstThat(this.MainManagerObject, this.InstanceId, idSousCalculDonnee);
		}

		public UbiList<ICalculDonneeRegularisation> CalculsDonneesRegularisation
		{
			get { return (UbiList<ICalculDonneeRegularisation>) this.CollectionPropertyValue(this.Model.CalculsDonneesRegularisationProperty); }
		}

		/// <summary>
		/// Finds the regularisation for one period, by this calcul's id and the period given.
		/// </summary>
		public ICalculDonneeRegularisation GetFromCalculsDonneesRegularisation(UbiDate periodeRegularisation)
		{
			return (ICalculDonneeRegularisation)World.DeclarationsModel.CalculDonneeRegularisationModel.SecondaryKey.GetFirstThat(this.MainManagerObject, this.InstanceId, periodeRegularisation);
		}

		/// <summary>
		/// The calculs that list this one as a sub-calcul.
		/// </summary>
		public UbiList<ICalculDonnee> CalculsDonnees
		{
			get { return (UbiList<ICalculDonnee>) this.GetIndirectCollection(this.Model.AssociationsSousCalculDonneeCalculDonneeProperty, true); }
		}

		public UbiList<IAssociationCalculDonneeSousCalculDonnee> AssociationsSousCalculDonneeCalculDonnee
		{
			get { return (UbiList<IAssociationCalculDonneeSousCalculDonnee>) this.CollectionPropertyValue(this.Model.AssociationsSousCalculDonneeCalculDonneeProperty); }
		}

		/// <summary>
		/// Uses ByCalculDonneeIndex rather than SecondaryKey, with this calcul's id passed first
		/// and the parent's id second, to match AssociationsSousCalculDonneeCalculDonnee.
		/// </summary>
		public IAssociationCalculDonneeSousCalculDonnee GetFromAssociationsSousCalculDonneeCalculDonnee(Guid idCalculDonnee)
		{
			return (IAssociationCalculDonneeSousCalculDonnee)World.DeclarationsModel.AssociationCalculDonneeSousCalculDonneeModel.ByCalculDonneeIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, idCalculDonnee);
		}

		private new CalculDonneeModel Model
		{
			// The cast expects GetFactory to return a CalculDonneeModel; the Factory above derives
			// from that type.
			get { return (CalculDonneeModel) this.GetFactory(); }
		}
	}
}
