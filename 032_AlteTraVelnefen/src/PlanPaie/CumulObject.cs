using System;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Script;
using AlteTra.Model.Parametres;
using AlteTra.Model.Main;
using AlteTra.Model.Comptabilite;
using AlteTra.Model.PlanPaie.Editions;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Declarations;

namespace AlteTra.Velnefen.PlanPaie
{
	/// <summary>
	/// Classe représentant <see cref="ICumul"/>.
	/// </summary>
	/// <remarks>Les classes dérivées de <see cref="CalculObject"/> ne sont pas persistables dans l'historique.
	/// </remarks>
	[Serializable]
	public sealed class CumulObject : CalculObject, ICumul
	{
		/// <summary>
		/// Constructeur standard du contexte d'une instance de CumulObject.
		/// </summary>
		/// <param name="model">Le modèle associé à l'instance.</param>
		/// <param name="mainManager">Le mainManager qui sera associé à l'instance.</param>
		private CumulObject(CumulModel  model, UbiMainManager mainManager) : base(model, mainManager)
		{
			// Hook for extra setup. It is empty here.
			ConstructorUserCode();
		}
		#region Propriétés

		/// <summary>
		/// type du cumul : objet ajouté par l'utilisateur - voir enumeure <see cref="TypeScaleEnum"/> 
		/// </summary>
		public TypeScaleEnum TypeCumul
		{
			// Stored as a generic enum value and cast on read, so an unknown stored number passes
			// through unchecked.
			get { return (TypeScaleEnum)EnumPropertyValue(Model.TypeCumulProperty); }
			set { SetEnumPropertyValue(Model.TypeCumulProperty, value); }
		}	

		/// <summary>
		/// Sens de calcul du cumul (ajout, soustraction) - voir enumeration <see cref="SensEnum"/> 
		/// </summary>
		public SensEnum Sens
		{
			get { return (SensEnum)EnumPropertyValue(Model.SensProperty); }
			set { SetEnumPropertyValue(Model.SensProperty, value); }
		}	

		/// <summary>
		/// récalcul du cumul autorisé - vrai/false 
		/// </summary>
		public bool RecalculAutorise
		{
			get { return BooleanPropertyValue(Model.RecalculAutoriseProperty); }
			set { SetBooleanPropertyValue(Model.RecalculAutoriseProperty, value); }
		}	

		/// <summary>
		/// nature du cumul - voir enumeration <see cref="NatureCumul"/> 
		/// </summary>
		public NatureCumul NatureCumul
		{
			get { return (NatureCumul)EnumPropertyValue(Model.NatureCumulProperty); }
			set { SetEnumPropertyValue(Model.NatureCumulProperty, value); }
		}	

		/// <summary>
		/// description - 255 car max 
		/// </summary>
		public string Description
		{
			get { return StringPropertyValue(Model.DescriptionProperty); }
			set { SetStringPropertyValue(Model.DescriptionProperty, value); }
		}	

		/// <summary>
		/// le cumul est non stocké en base 
		/// </summary>
		public bool NonStocke
		{
			get { return BooleanPropertyValue(Model.NonStockeProperty); }
			set { SetBooleanPropertyValue(Model.NonStockeProperty, value); }
		}	

		/// <summary>
		/// indique que les colonnes du cumul sont insérées automatiquement dans la liste des colonnes fiscales. 
		/// </summary>
		public bool EstFiscal
		{
			get { return BooleanPropertyValue(Model.EstFiscalProperty); }
			set { SetBooleanPropertyValue(Model.EstFiscalProperty, value); }
		}	

		/// <summary>
		/// Rubriques associées au cumul 
		/// </summary>
		public UbiList<IRubrique> RubriquesAssociees
		{
			// Pay items reached through the cumul/rubrique links, without version filtering.
			get { return (UbiList<IRubrique>)GetIndirectCollection(Model.AssociationsCumulRubProperty, false, null, null, null); }
		}

		/// <summary>
		/// Ajoute une instance de la collection RubriquesAssociees à l'instance.
		/// </summary>
		/// <param name="rubrique">Une instance de IRubrique qui verra ses paramètres d'association initialisés.</param>>
		/// <seealso cref="AddCascadeSelfIndirectCollection"/> 
		public IAssociationCumulRub AddRubriquesAssociees(IRubrique rubrique)
		{
			// Only creates the association and sets both ids. It does not check them or add the
			// item to AssociationsCumulRub. A null rubrique throws on InstanceId.
			IAssociationCumulRub item = MainManager.PlanPaieManager.CreateAssociationCumulRub();
			item.IdCumul = InstanceId;
			item.IdRubrique = rubrique.InstanceId;
			return item;
		}
		/// <summary>
		/// Association de ce cumul avec telle rubrique (en addition ou soustraction) 
		/// </summary>
		public UbiList<IAssociationCumulRub> AssociationsCumulRub
		{
			// All links, every version included. Use GetAssociationsCumulRub(true) to keep only
			// the current payslip version.
			get { return (UbiList<IAssociationCumulRub>)CollectionPropertyValue(Model.AssociationsCumulRubProperty); }
		}

		/// <summary>
		/// Retourne une instance de AssociationsCumulRub qui satisfait certaines contraintes.
		/// </summary>
		/// <param name="idRubrique">Valeur pouvant satisfaire la contrainte de <see cref="PlanPaieModel.AssociationCumulRubModel.ByRubriqueIndex"/></param>
		/// <remarks>Cette méthode emploie la clef d'accès secondaire <see cref="PlanPaieModel.AssociationCumulRubModel.ByRubriqueIndex"/>
		/// , il est recommandé d'utilisé cette methode plutôt que <see cref="UbiList.FindFirst()"/> lorsque cela est possible pour optimiser
		/// les performances d'exécutions.
		/// </remarks>
		public IAssociationCumulRub GetFromAssociationsCumulRub(Guid idRubrique)
		{
			// Uses the association model's secondary key with this accumulator's id and the
			// rubrique id. It returns the first match, or whatever the index yields when none
			// matches.
			UbiIndex index = World.PlanPaieModel.AssociationCumulRubModel.SecondaryKey;
			return (IAssociationCumulRub)index.GetFirstThat(MainManagerObject, InstanceId, idRubrique);
		}

		/// <summary>
		/// Children of this accumulator. The sense of each link stays on the association.
		/// </summary>
		public UbiList<ICumul> SousCumulsAssocies
		{
			get { return (UbiList<ICumul>)GetIndirectCollection(Model.AssociationsCumulSousCumulProperty, false, null, null, null); }
		}

		/// <summary>
		/// Ajoute une instance de la collection SousCumulsAssocies à l'instance.
		/// </summary>
		/// <param name="cumul">Une instance de ICumul qui verra ses paramètres d'association initialisés.</param>>
		/// <seealso cref="AddCascadeSelfIndirectCollection"/> 
		public IAssociationCumulSousCumul AddSousCumulsAssocies(ICumul cumul)
		{
			IAssociationCumulSousCumul item = MainManager.PlanPaieManager.CreateAssociationCumulSousCumul();
			// This instance is the parent and the argument is the child. AddCumuls assigns the two
			// ids the other way round.
			item.IdCumul = InstanceId;
			item.IdSousCumul = cumul.InstanceId;
			return item;
		}
		/// <summary>
		/// association de ce sous cumul avec tel cumul en addition ou soustraction 
		/// </summary>
		public UbiList<IAssociationCumulSousCumul> AssociationsCumulSousCumul
		{
			get { return (UbiList<IAssociationCumulSousCumul>)CollectionPropertyValue(Model.AssociationsCumulSousCumulProperty); }
		}

		/// <summary>
		/// Retourne une instance de AssociationsCumulSousCumul qui satisfait certaines contraintes.
		/// </summary>
		/// <param name="idSousCumul">Valeur pouvant satisfaire la contrainte de <see cref="PlanPaieModel.AssociationCumulSousCumulModel.BySousCumulIndex"/></param>
		/// <remarks>Cette méthode emploie la clef d'accès secondaire <see cref="PlanPaieModel.AssociationCumulSousCumulModel.BySousCumulIndex"/>
		/// , il est recommandé d'utilisé cette methode plutôt que <see cref="UbiList.FindFirst()"/> lorsque cela est possible pour optimiser
		/// les performances d'exécutions.
		/// </remarks>
		public IAssociationCumulSousCumul GetFromAssociationsCumulSousCumul(Guid idSousCumul)
		{
			// Secondary key of the cumul/sub-cumul association, keyed by this instance as parent
			// and the given sub-accumulator.
			UbiIndex index = World.PlanPaieModel.AssociationCumulSousCumulModel.SecondaryKey;
			return (IAssociationCumulSousCumul)index.GetFirstThat(MainManagerObject, InstanceId, idSousCumul);
		}

		/// <summary>
		/// Parents of this accumulator. The collection is read from the reverse links, so a child
		/// sees which accumulators use it.
		/// </summary>
		public UbiList<ICumul> Cumuls
		{
			// The true flag differs from RubriquesAssociees and SousCumulsAssocies, which pass
			// false. The links are read from the side where this accumulator is the
			// sub-accumulator.
			get { return (UbiList<ICumul>)GetIndirectCollection(Model.AssociationsSousCumulCumulProperty, true, null, null, null); }
		}

		/// <summary>
		/// Ajoute une instance de la collection Cumuls à l'instance.
		/// </summary>
		/// <param name="cumul">Une instance de ICumul qui verra ses paramètres d'association initialisés.</param>>
		/// <seealso cref="AddCascadeSelfIndirectCollection"/> 
		public IAssociationCumulSousCumul AddCumuls(ICumul cumul)
		{
			IAssociationCumulSousCumul item = MainManager.PlanPaieManager.CreateAssociationCumulSousCumul();
			// Mirror of AddSousCumulsAssocies. This instance becomes the sub-accumulator and the
			// argument becomes the parent.
			item.IdSousCumul = InstanceId;
			item.IdCumul = cumul.InstanceId;
			return item;
		}
		/// <summary>
		/// association de ce cumul avec tel sous cumul en addition ou soustraction 
		/// </summary>
		public UbiList<IAssociationCumulSousCumul> AssociationsSousCumulCumul
		{
			get { return (UbiList<IAssociationCumulSousCumul>)CollectionPropertyValue(Model.AssociationsSousCumulCumulProperty); }
		}

		/// <summary>
		/// Retourne une instance de AssociationsSousCumulCumul qui satisfait certaines contraintes.
		/// </summary>
		/// <param name="idCumul">Valeur pouvant satisfaire la contrainte de <see cref="PlanPaieModel.AssociationCumulSousCumulModel.ByCumulIndex"/></param>
		/// <remarks>Cette méthode emploie la clef d'accès secondaire <see cref="PlanPaieModel.AssociationCumulSousCumulModel.ByCumulIndex"/>
		/// , il est recommandé d'utilisé cette methode plutôt que <see cref="UbiList.FindFirst()"/> lorsque cela est possible pour optimiser
		/// les performances d'exécutions.
		/// </remarks>
		public IAssociationCumulSousCumul GetFromAssociationsSousCumulCumul(Guid idCumul)
		{
			// Reverse direction through ByCumulIndex. Here this instance is the sub-accumulator
			// and idCumul is the parent.
			UbiIndex index =  World.PlanPaieModel.AssociationCumulSousCumulModel.ByCumulIndex;
			return (IAssociationCumulSousCumul)index.GetFirstThat(MainManagerObject, InstanceId, idCumul);
		}

		/// <summary>
		/// ecritures contributrices au cumul 
		/// </summary>
		public UbiList<IEcriture> Ecritures
		{
			// Accounting entries reached from the association side, hence the true flag.
			get { return (UbiList<IEcriture>)GetIndirectCollection(Model.AssociationsEcritureCumulProperty, true, null, null, null); }
		}

		/// <summary>
		/// Ajoute une instance de la collection Ecritures à l'instance.
		/// </summary>
		/// <param name="ecriture">Une instance de IEcriture qui verra ses paramètres d'association initialisés.</param>>
		/// <seealso cref="AddCascadeSelfIndirectCollection"/> 
		public IAssociationEcritureCumul AddEcritures(IEcriture ecriture)
		{
			// Created through the accounting manager, not the plan manager.
			IAssociationEcritureCumul item = MainManager.ComptabiliteManager.CreateAssociationEcritureCumul();
			item.IdCumul = InstanceId;
			item.IdEcriture = ecriture.InstanceId;
			return item;
		}
		/// <summary>
		/// associations de ce cumul avec les ecritures contributrices 
		/// </summary>
		public UbiList<IAssociationEcritureCumul> AssociationsEcritureCumul
		{
			get { return (UbiList<IAssociationEcritureCumul>)CollectionPropertyValue(Model.AssociationsEcritureCumulProperty); }
		}

		/// <summary>
		/// Retourne une instance de AssociationsEcritureCumul qui satisfait certaines contraintes.
		/// </summary>
		/// <param name="idEcriture">Valeur pouvant satisfaire la contrainte de <see cref="ComptabiliteModel.AssociationEcritureCumulModel.ByCumulIndex"/></param>
		/// <remarks>Cette méthode emploie la clef d'accès secondaire <see cref="ComptabiliteModel.AssociationEcritureCumulModel.ByCumulIndex"/>
		/// , il est recommandé d'utilisé cette methode plutôt que <see cref="UbiList.FindFirst()"/> lorsque cela est possible pour optimiser
		/// les performances d'exécutions.
		/// </remarks>
		public IAssociationEcritureCumul GetFromAssociationsEcritureCumul(Guid idEcriture)
		{
			UbiIndex index =  World.ComptabiliteModel.AssociationEcritureCumulModel.ByCumulIndex;
			return (IAssociationEcritureCumul)index.GetFirstThat(MainManagerObject, InstanceId, idEcriture);
		}

		/// <summary>
		/// calcul des informations liées au bilan 
		/// </summary>
		public UbiList<ICalculDonnee> CalculsDonnees
		{
			get { return (UbiList<ICalculDonnee>)GetIndirectCollection(Model.AssociationsCalculDonneeCumulProperty, true, null, null, null); }
		}

		/// <summary>
		/// Ajoute une instance de la collection CalculsDonnees à l'instance.
		/// </summary>
		/// <param name="calculDonnee">Une instance de ICalculDonnee qui verra ses paramètres d'association initialisés.</param>>
		/// <seealso cref="AddCascadeSelfIndirectCollection"/> 
		public IAssociationCalculDonneeCumul AddCalculsDonnees(ICalculDonnee calculDonnee)
		{
			// Created through the declarations manager.
			IAssociationCalculDonneeCumul item = MainManager.DeclarationsManager.CreateAssociationCalculDonneeCumul();
			item.IdCumul = InstanceId;
			item.IdCalculDonnee = calculDonnee.InstanceId;
			return item;
		}
		/// <summary>
		/// association du calcul à plusieurs calculs (cumul ou rubrique) 
		/// </summary>
		public UbiList<IAssociationCalculDonneeCumul> AssociationsCalculDonneeCumul
		{
			get { return (UbiList<IAssociationCalculDonneeCumul>)CollectionPropertyValue(Model.AssociationsCalculDonneeCumulProperty); }
		}

		/// <summary>
		/// Retourne une instance de AssociationsCalculDonneeCumul qui satisfait certaines contraintes.
		/// </summary>
		/// <param name="idCalculDonnee">Valeur pouvant satisfaire la contrainte de <see cref="DeclarationsModel.AssociationCalculDonneeCumulModel.ByCumulIndex"/></param>
		/// <remarks>Cette méthode emploie la clef d'accès secondaire <see cref="DeclarationsModel.AssociationCalculDonneeCumulModel.ByCumulIndex"/>
		/// , il est recommandé d'utilisé cette methode plutôt que <see cref="UbiList.FindFirst()"/> lorsque cela est possible pour optimiser
		/// les performances d'exécutions.
		/// </remarks>
		public IAssociationCalculDonneeCumul GetFromAssociationsCalculDonneeCumul(Guid idCalculDonnee)
		{
			UbiIndex index =  World.DeclarationsModel.AssociationCalculDonneeCumulModel.ByCumulIndex;
			return (IAssociationCalculDonneeCumul)index.GetFirstThat(MainManagerObject, InstanceId, idCalculDonnee);
		}

		/// <summary>
		/// groupes de variables associés à la rubrique 
		/// </summary>
		public UbiList<IGroupeVariable> Groupes
		{
			get { return (UbiList<IGroupeVariable>)GetIndirectCollection(Model.AssociationsGroupeCumulProperty, true, null, null, null); }
		}

		/// <summary>
		/// Ajoute une instance de la collection Groupes à l'instance.
		/// </summary>
		/// <param name="groupeVariable">Une instance de IGroupeVariable qui verra ses paramètres d'association initialisés.</param>>
		/// <seealso cref="AddCascadeSelfIndirectCollection"/> 
		public IAssociationGroupeCumul AddGroupes(IGroupeVariable groupeVariable)
		{
			// The variable group links are only created here. The caller must attach the returned
			// item.
			IAssociationGroupeCumul item = MainManager.PlanPaieManager.CreateAssociationGroupeCumul();
			item.IdCumul = InstanceId;
			item.IdGroupeVariable = groupeVariable.InstanceId;
			return item;
		}
		/// <summary>
		/// associations des groupes de variable pour les editions 
		/// </summary>
		public UbiList<IAssociationGroupeCumul> AssociationsGroupeCumul
		{
			get { return (UbiList<IAssociationGroupeCumul>)CollectionPropertyValue(Model.AssociationsGroupeCumulProperty); }
		}

		/// <summary>
		/// Retourne une instance de AssociationsGroupeCumul qui satisfait certaines contraintes.
		/// </summary>
		/// <param name="idGroupeVariable">Valeur pouvant satisfaire la contrainte de <see cref="PlanPaieModel.AssociationGroupeCumulModel.ByCumulIndex"/></param>
		/// <remarks>Cette méthode emploie la clef d'accès secondaire <see cref="PlanPaieModel.AssociationGroupeCumulModel.ByCumulIndex"/>
		/// , il est recommandé d'utilisé cette methode plutôt que <see cref="UbiList.FindFirst()"/> lorsque cela est possible pour optimiser
		/// les performances d'exécutions.
		/// </remarks>
		public IAssociationGroupeCumul GetFromAssociationsGroupeCumul(Guid idGroupeVariable)
		{
			UbiIndex index =  World.PlanPaieModel.AssociationGroupeCumulModel.ByCumulIndex;
			return (IAssociationGroupeCumul)index.GetFirstThat(MainManagerObject, InstanceId, idGroupeVariable);
		}

		#endregion
		

		#region operations

		/// <summary>
		/// Recupere une association cumul rub par son id de rubrique
		/// </summary>
		/// <param name="idRubrique">The id rubrique.</param>
		/// <returns>L'association cumul rub.</returns>
		public IAssociationCumulRub GetAssociationCumulRubByRubrique(Guid idRubrique)
		{
			// Lookup by rubrique through the secondary key.
			return GetAssociationCumulRubByRubriqueImplementation(idRubrique);
		}

		/// <summary>
		/// Renvoi un élément de type <see cref="IAssociationCumulSousCumul"/> en fonction d'un sous cumul.
		/// </summary>
		/// <param name="idSousCumul">Id du sous cumul dont on veut récupérer l'association</param>
		/// <returns>Association cumul sous cumul contenant le sous cumul de paramètre idSousCumul.</returns>
		public IAssociationCumulSousCumul GetAssociationCumulSousCumulBySousCumul(Guid idSousCumul)
		{
			// Lookup by sub-accumulator through the secondary key.
			return GetAssociationCumulSousCumulBySousCumulImplementation(idSousCumul);
		}

		/// <summary>
		/// Initialise l'entête des états.
		/// </summary>
		/// <param name="cumulEntete">Entête de l'édition.</param>
		public void InitialiseEdition(IListeCumulsRubriques cumulEntete)
		{
			InitialiseEditionImplementation(cumulEntete);
		}

		/// <summary>
		/// recupère les associations cumul rub
		/// </summary>
		/// <param name="filtreVersion">obtent les association pour la version courante</param>
		/// <returns></returns>
		public UbiList<IAssociationCumulRub> GetAssociationsCumulRub(bool filtreVersion)
		{
			// When false, returns the live collection. When true, returns a filtered copy.
			return GetAssociationsCumulRubImplementation(filtreVersion);
		}

		/// <summary>
		/// recupère les associations cumul sous cumul
		/// </summary>
		/// <param name="filtreVersion">obtent les association pour la version courante</param>
		/// <returns></returns>
		public UbiList<IAssociationCumulSousCumul> GetAssociationsCumulSousCumul(bool filtreVersion)
		{
			return GetAssociationsCumulSousCumulImplementation(filtreVersion);
		}

		/// <summary>
		/// recupère les associations sous cumul cumul
		/// </summary>
		/// <param name="filtreVersion">obtent les association pour la version courante</param>
		/// <returns></returns>
		public UbiList<IAssociationCumulSousCumul> GetAssociationsSousCumulCumul(bool filtreVersion)
		{
			return GetAssociationsSousCumulCumulImplementation(filtreVersion);
		}

		/// <summary>
		/// recupère les rubriques associés
		/// </summary>
		/// <param name="filtreVersion">obtent les association pour la version courante</param>
		/// <returns></returns>
		public UbiList<IRubrique> GetRubriquesAssociees(bool filtreVersion)
		{
			// When true, the result comes from links valid for the current payslip version.
			return GetRubriquesAssocieesImplementation(filtreVersion);
		}

		/// <summary>
		/// recupère les sous cumuls associés
		/// </summary>
		/// <param name="filtreVersion">obtent les association pour la version courante</param>
		/// <returns></returns>
		public UbiList<ICumul> GetSousCumulsAssocies(bool filtreVersion)
		{
			return GetSousCumulsAssociesImplementation(filtreVersion);
		}

		/// <summary>
		/// recupère les cumuls associés
		/// </summary>
		/// <param name="filtreVersion">obtent les association pour la version courante</param>
		/// <returns></returns>
		public UbiList<ICumul> GetCumuls(bool filtreVersion)
		{
			// Parents of this accumulator, optionally filtered to the current version.
			return GetCumulsImplementation(filtreVersion);
		}
		#endregion

		#region Fin de classe

		///<summary>
		/// Accès au modèle de la classe pour convertir son type aux propriétés spécifiques à CumulModel.
		///</summary>
		private CumulModel Model
		{
			// The factory is the model, so this cast holds for every instance created by Factory.
			get { return (CumulModel)GetFactory(); }
		}

		/// <summary>
		///	Acces au context du model.
		/// </summary>
		private Factory.FactoryContext FactoryContext
		{
			// The per-model context created in the Factory constructor.
			get{ return (Factory.FactoryContext)GetFactory().Context;}
		}

		#region UserCode


		///<summary>
		/// Code supplémentaire du constructeur  
		///</summary>
		private void ConstructorUserCode()
		{
		}

		/// <summary>
		/// Ajouter une association cumulrub
		/// </summary>
		/// <param name="rubriqueId">la reference de la rubrique</param>
		/// <returns>renvoi l'instance de l'association</returns>
		public IAssociationCumulRub AddAssociationCumulRubAndCheckId(Guid rubriqueId)
		{
			// Unlike AddRubriquesAssociees, this takes a bare id, so the rubrique need not be
			// loaded. Any validation depends on the check below.
			IAssociationCumulRub association = this.MainManager.PlanPaieManager.CreateAssociationCumulRub();
			association.IdCumul = this.InstanceId;
			association.IdRubrique = rubriqueId;
			// Vérification de la validité des identifiants.
			PlanPaieHelper.CheckInstanceIdFromPayslipModel((PaieObject)association);
			return association;
		}

		/// <summary>
		/// Ajouter une association cumulsous cumul et vérifie l'id
		/// </summary>
		/// <param name="sousCumulId">la reference du sous cumul</param>
		/// <returns>renvoi l'instance de l'association</returns>
		public IAssociationCumulSousCumul AddAssociationCumulSousCumulAndCheckId(Guid sousCumulId)
		{
			IAssociationCumulSousCumul association = this.MainManager.PlanPaieManager.CreateAssociationCumulSousCumul();
			association.IdCumul = this.InstanceId;
			association.IdSousCumul = sousCumulId;
			// Vérification de la validité des identifiants.
			PlanPaieHelper.CheckInstanceIdFromPayslipModel((PaieObject)association);
			return association;
		}

		/// <summary>
		/// régénère le sript des cumuls
		/// </summary>
		/// <param name="errorContainer">récupère les erreurs lors de la mise à jour de l'objet</param>
		/// <returns>renvoi true toujours pour les cumuls</returns>
		internal bool ActionObjetValide(UbiErrorContainer errorContainer)
		{
			// Regenerates the script only in interactive mode and only when validation left no
			// errors. Batch or import runs skip it, so a bulk load does not rebuild the script
			// once per accumulator. The method returns true in every case, so this rule never
			// blocks the save.
			if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.DialogueAvecUtilisateur && errorContainer.ErrorCount == 0)
			{
				MainManager.PlanPaieManager.GenerationScriptCumuls(true);
			}
			// Always true, so the hook never rejects the object.
			return true;
		}

		/// <summary>
		/// Propriété liée à :LibelleCourtImplementation
		/// </summary>
		protected override string LibelleCourtImplementation
		{
			// Reads the preference value keyed by the property name, falling back to the label
			// stored on the model.
			get { return PreferencesHelper.GetStringValue(this, Model.LibelleCourtProperty.Name, base.LibelleCourtImplementation); }
			set
			{
				// The short label first goes through the preferences helper. The base setter runs
				// only inside the callback, so if the helper does not invoke it, the model value
				// stays unchanged.
				PreferencesHelper.SetStringValue(this, Model.LibelleCourtProperty.Name, value, val =>
				{
					// The callback ignores its argument and stores the outer value.
					base.LibelleCourtImplementation = value;
				});
			}
		}

		#endregion

		#endregion

		#region Methodes implementation

		/// <summary>
		/// Propriété liée à :GetAssociationCumulRubByRubriqueImplementation
		/// </summary>
		private IAssociationCumulRub GetAssociationCumulRubByRubriqueImplementation(Guid idRubrique)
		{
			return GetFromAssociationsCumulRub(idRubrique);
		}

		/// <summary>
		/// Propriété liée à :GetAssociationCumulSousCumulBySousCumulImplementation
		/// </summary>
		private IAssociationCumulSousCumul GetAssociationCumulSousCumulBySousCumulImplementation(Guid idSousCumul)
		{
			return GetFromAssociationsCumulSousCumul(idSousCumul);
		}

		/// <summary>
		/// Propriété liée à :GetAssociationsCumulRubImplementation
		/// </summary>
		private UbiList<IAssociationCumulRub> GetAssociationsCumulRubImplementation(bool filtreVersion)
		{
			// Without filtering, returns the live collection itself, so changes made by the caller
			// reach the model. With filtering, returns a new list.
			if (!filtreVersion)
			{
				return AssociationsCumulRub;
			}
			UbiList<IAssociationCumulRub> retour = PaieUbiList.PlanPaie.NewAssociationCumulRubCollection();
			foreach (var assoc in AssociationsCumulRub)
			{
				// Keeps only links valid for the current payslip version. For example, 5 links of
				// which 2 match give a list of 2.
				if (assoc.IsForCurrentPayslipVersion)
				{
					retour.Add(assoc);
				}
			}
			return retour;
		}

		/// <summary>
		/// Propriété liée à :GetAssociationsCumulSousCumulImplementation
		/// </summary>
		private UbiList<IAssociationCumulSousCumul> GetAssociationsCumulSousCumulImplementation(bool filtreVersion)
		{
			if (!filtreVersion)
			{
				return AssociationsCumulSousCumul;
			}
			UbiList<IAssociationCumulSousCumul> retour = PaieUbiList.PlanPaie.NewAssociationCumulSousCumulCollection();
			foreach (var assoc in AssociationsCumulSousCumul)
			{
				if (assoc.IsForCurrentPayslipVersion)
				{
					retour.Add(assoc);
				}
			}
			return retour;
		}

		/// <summary>
		/// Propriété liée à :GetAssociationsSousCumulCumulImplementation
		/// </summary>
		private UbiList<IAssociationCumulSousCumul> GetAssociationsSousCumulCumulImplementation(bool filtreVersion)
		{
			if (!filtreVersion)
			{
				return AssociationsSousCumulCumul;
			}
			UbiList<IAssociationCumulSousCumul> retour = PaieUbiList.PlanPaie.NewAssociationCumulSousCumulCollection();
			foreach (var assoc in AssociationsSousCumulCumul)
			{
				if (assoc.IsForCurrentPayslipVersion)
				{
					retour.Add(assoc);
				}
			}
			return retour;
		}

		/// <summary>
		/// Propriété liée à :GetRubriquesAssocieesImplementation
		/// </summary>
		private UbiList<IRubrique> GetRubriquesAssocieesImplementation(bool filtreVersion)
		{
			if (!filtreVersion)
			{
				return RubriquesAssociees;
			}
			UbiList<IRubrique> retour = PaieUbiList.PlanPaie.NewRubriqueCollection();
			// Goes through the association list and not RubriquesAssociees, because only the link
			// carries the version flag. A rubrique linked twice for the current version appears
			// twice.
			foreach (var assoc in AssociationsCumulRub)
			{
				if (assoc.IsForCurrentPayslipVersion)
				{
					retour.Add(assoc.Rubrique);
				}
			}
			return retour;
		}

		/// <summary>
		/// Propriété liée à :GetSousCumulsAssociesImplementation
		/// </summary>
		private UbiList<ICumul> GetSousCumulsAssociesImplementation(bool filtreVersion)
		{
			if (!filtreVersion)
			{
				return SousCumulsAssocies;
			}
			UbiList<ICumul> retour = PaieUbiList.PlanPaie.NewCumulCollection();
			// Filters on the cumul-to-sub-cumul links, where this instance is the parent, and
			// collects the children.
			foreach (var assoc in AssociationsCumulSousCumul)
			{
				if (assoc.IsForCurrentPayslipVersion)
				{
					retour.Add(assoc.SousCumul);
				}
			}
			return retour;
		}

		/// <summary>
		/// Propriété liée à :GetCumulsImplementation
		/// </summary>
		private UbiList<ICumul> GetCumulsImplementation(bool filtreVersion)
		{
			if (!filtreVersion)
			{
				return Cumuls;
			}
			UbiList<ICumul> retour = PaieUbiList.PlanPaie.NewCumulCollection();
			// Filters on the links where this instance is the child, and collects the parents.
			foreach (var assoc in AssociationsSousCumulCumul)
			{
				if (assoc.IsForCurrentPayslipVersion)
				{
					retour.Add(assoc.Cumul);
				}
			}
			return retour;
		}

		/// <summary>
		/// rempli le tampon necessaire pour les editions
		/// </summary>
		/// <param name="cumulEntete"></param>
		private void InitialiseEditionImplementation(IListeCumulsRubriques cumulEntete)
		{
			// Fills the header buffer for the accumulators and pay items report. Only links valid
			// for the current payslip version are listed.
			cumulEntete.Code = Code;
			cumulEntete.Libelle = Libelle;
			// Takes the plan label from the plan update in progress on this thread. The code
			// assumes one exists and reads Libelle without a null check.
			IMiseAJourPlanPaie miseajour = PaieVariablesThread.GetMiseAJourPlanPaieEnCours(MainManager);
			cumulEntete.PlanPaie = miseajour.Libelle;
			foreach (IAssociationCumulRub ass in GetAssociationsCumulRub(true))
			{
				// Création du détail du cumul. 
				IListeCumulsRubriques_Rubriques detail = (IListeCumulsRubriques_Rubriques)AlteTra.Model.Main.PaieModel.Instance.PlanPaieEditionsModel.ListeCumulsRubriques_RubriquesModel.CreateObject(this);
				detail.Code = ass.CodeRubrique;
				detail.Element = ass.Element;
				detail.Libelle = ass.Rubrique.Libelle;
				// Any sense other than Addition is listed as subtracted.
				if (ass.Sens == AjoutEnum.Addition)
				{
					cumulEntete.ListeRubriquesAdditionnees.Add(detail);
				}
				else
				{
					cumulEntete.ListeRubriquesSoustraites.Add(detail);
				}
				
			}
			// Sub-accumulators come after pay items. Only the parent-to-child direction is
			// reported; parent accumulators are left out.
			foreach (IAssociationCumulSousCumul assSous in GetAssociationsCumulSousCumul(true))
			{
				// Création du détail du cumul. 
				IListeCumuls_SousCumuls detail = (IListeCumuls_SousCumuls)AlteTra.Model.Main.PaieModel.Instance.PlanPaieEditionsModel.ListeCumuls_SousCumulsModel.CreateObject(this);
				detail.Code = assSous.CodeSousCumul;
				detail.Libelle = assSous.SousCumul.Libelle;
				// Same split for sub-accumulators: Addition goes to the added list, every other
				// sense to the subtracted list.
				if (assSous.Sens == AjoutEnum.Addition)
				{
					cumulEntete.ListeSousCumulsAdditionnes.Add(detail);
				}
				else
				{
					cumulEntete.ListeSousCumulsSoustraits.Add(detail);
				}
				
			}
		}
		#endregion

		#region classe fille Factory

		/// <summary>
		///	Classes liées à la famille d'objets Cumul
		/// </summary>
		[Serializable]
		public sealed class Factory : CumulModel, IMasterDataFactory
		{
			/// <summary>
			/// Constructeur
			/// </summary>
			/// <param name="model"></param>
			internal Factory(PaieModel model) : base(model, typeof(CumulObject), "ICumul")
			{ 
				// Création de l'objet contexte du Factory à partir de base.Context.
				Context = new FactoryContext(this);
			}

			/// <summary>
			/// Factory de création d'instance
			/// </summary>
			/// <param name="mainManager"></param>
			/// <returns></returns>
			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				// The only creation path, since the constructor is private. The factory is passed
				// as the model.
				return new CumulObject(this, mainManager);
			}

			#region  Context du modèle de la famille Cumul.

			/// <summary>
			///	Contient les informations variant pour chaque instance issue du même modèle (Factory).
			///	
			///	Le contexte permet d'eviter de creer un nouveau Factory pour chaque modele.
			/// </summary>
			public sealed class FactoryContext : CalculObject.Factory.FactoryContext
			{
				#region constructeur

				/// <summary>
				/// Constructeur
				/// </summary>
				/// <param name="model"></param>
				internal FactoryContext(CumulModel model) : base(model) 
				{
					// Registers the object-level rules for every instance of this model.
					FactoryContextConstructorUserCode();
				}

				#endregion

				#region propriété

				/// <summary>
				/// Rediriger propriété Model
				/// </summary>
				public CumulModel Model
				{
					get { return (CumulModel)base.Model; }
				}
				#endregion

			    private void FactoryContextConstructorUserCode()
			    {
                    //Regle sur l'objet global
                    AjouteRegleObjet(ReglesObjet.ActionSiObjetValide, ActionObjetValide);
			    }

                /// <summary>
                /// declenche l'action d'envoi des cumuls en fonction des  parametrage
                /// </summary>
                /// <param name="paieInstance">instance</param>
                /// <param name="errorContainer">reoupère les erreurs lors de la mise à jour de l'objet</param>
                /// <returns>renvoi true toujours pour les cumuls</returns>
			    private bool ActionObjetValide(AlteTra.Model.Main.IPaieTransactable paieInstance, Valdera.Kernel.Core.UbiErrorContainer errorContainer)
			    {
			        // The rule engine passes the generic transactable. This factory creates only
			        // CumulObject, so the cast holds for instances it produced.
			        return ((CumulObject) paieInstance).ActionObjetValide(errorContainer);
			    }
			}

			#endregion
		}

		#endregion
	}
}
