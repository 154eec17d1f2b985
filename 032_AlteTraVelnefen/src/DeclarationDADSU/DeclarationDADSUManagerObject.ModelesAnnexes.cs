/*
 * Gives typed read access to the DADSU declaration entities (activity and inactivity periods,
 * situation changes, absences, contracts and their periods, beneficiaries, fees, motifs and
 * parameter records) by delegating each call to the base class's generic helpers. Each method
 * picks the metadata that identifies its entity: an XModel for primary-key and secondary-key
 * lookups, or a ColXProperty for collection reads. It then casts the untyped result to the
 * entity's interface or UbiList. Overloads taking an SbfQueryContext only add that context as the
 * helper's first argument. The only state touched here is the three parameter backing fields,
 * which are passed by ref to GetSingleton.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Velnefen.Main;

namespace AlteTra.Velnefen.DeclarationDADSU
{
	public sealed partial class DeclarationDADSUManagerObject : PaieManagerObject, IDeclarationDADSUManager, UbiManager
	{

		#region Methods
		/// <summary>
		/// Filtered read of inactivity periods. The suchThat, distinctOn and sortedBy strings are
		/// forwarded to GetAllInstances unchanged, so their syntax and how null or empty values
		/// behave are decided by that helper, not here. This part declares only filtered overloads
		/// for this entity, with no key lookups or unfiltered read.
		/// </summary>
		public Valdera.Kernel.Collections.UbiList<IDADSUSalariePeriodeInactivite> GetDADSUSalariePeriodeInactivites(string suchThat, string distinctOn, string sortedBy)
		{
			// This is a plain reference cast. It succeeds only if the returned object really is a
			// UbiList of this element type and throws InvalidCastException otherwise. A null
			// result passes through as null.
			return (Valdera.Kernel.Collections.UbiList<IDADSUSalariePeriodeInactivite>)GetAllInstances(Model.ColDADSUSalariePeriodeInactiviteProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Same query as the overload above, except the caller's SbfQueryContext is passed as the
		/// helper's first argument, so the lookup receives that context instead of none.
		/// </summary>
		public Valdera.Kernel.Collections.UbiList<IDADSUSalariePeriodeInactivite> GetDADSUSalariePeriodeInactivites(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (Valdera.Kernel.Collections.UbiList<IDADSUSalariePeriodeInactivite>)GetAllInstances(queryContext, Model.ColDADSUSalariePeriodeInactiviteProperty, suchThat, distinctOn, sortedBy);
		}
		/// <summary>
		/// Primary-key lookup. The entity model, not a collection property, tells the helper which
		/// type to search, and the Guid is handed over as is. Casting null to an interface yields
		/// null, so whatever the helper returns for an unknown id reaches the caller unchanged
		/// apart from the type check.
		/// </summary>
		public  ISalarieChangementSituationDADSU GetSalarieChangementSituationDADSUByPK(System.Guid instanceId)
		{
			return (ISalarieChangementSituationDADSU)GetInstanceFromPK(Model.SalarieChangementSituationDADSUModel, instanceId);
		}

		/// <summary>
		/// Secondary-key lookup. The values go to GetInstanceFromIndex positionally alongside the
		/// model's SecondaryKey, so the order here (idSalarieDADSU, dateChangement, motif,
		/// motifMSA) is the order the index receives. Swapping two string arguments, such as motif
		/// and motifMSA, still compiles but asks for a different key.
		/// </summary>
		public  ISalarieChangementSituationDADSU GetSalarieChangementSituationDADSUBySK(System.Guid idSalarieDADSU, Valdera.Kernel.DateTime.UbiDate dateChangement, string motif, string motifMSA)
		{
			return (ISalarieChangementSituationDADSU)GetInstanceFromIndex(Model.SalarieChangementSituationDADSUModel.SecondaryKey, idSalarieDADSU, dateChangement, motif, motifMSA);
		}

		/// <summary>
		/// Unfiltered read of the whole collection. It calls the one-argument form of
		/// GetAllInstances with no filter, distinct or sort strings.
		/// </summary>
		public  Valdera.Kernel.Collections.UbiList<ISalarieChangementSituationDADSU> GetAllSalarieChangementSituationDADSUs()
		{
			return (Valdera.Kernel.Collections.UbiList<ISalarieChangementSituationDADSU>)GetAllInstances(Model.ColSalarieChangementSituationDADSUProperty);
		}

		/// <summary>
		/// Context-aware form of the full read; the context goes first, then the collection
		/// property.
		/// </summary>
		public  Valdera.Kernel.Collections.UbiList<ISalarieChangementSituationDADSU> GetAllSalarieChangementSituationDADSUs(SbfQueryContext queryContext)
		{
			return (Valdera.Kernel.Collections.UbiList<ISalarieChangementSituationDADSU>)GetAllInstances(queryContext, Model.ColSalarieChangementSituationDADSUProperty);
		}

		/// <summary>
		/// Filtered form. The three strings are passed in the same order the helper takes them, so
		/// a caller that wants only sorting still supplies the other two.
		/// </summary>
		public  Valdera.Kernel.Collections.UbiList<ISalarieChangementSituationDADSU> GetSalarieChangementSituationDADSUs(string suchThat, string distinctOn, string sortedBy)
		{
			return (Valdera.Kernel.Collections.UbiList<ISalarieChangementSituationDADSU>)GetAllInstances(Model.ColSalarieChangementSituationDADSUProperty, suchThat, distinctOn, sortedBy);
		}

		public  Valdera.Kernel.Collections.UbiList<ISalarieChangementSituationDADSU> GetSalarieChangementSituationDADSUs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (Valdera.Kernel.Collections.UbiList<ISalarieChangementSituationDADSU>)GetAllInstances(queryContext, Model.ColSalarieChangementSituationDADSUProperty, suchThat, distinctOn, sortedBy);
		}
		/// <summary>
		/// Beneficiaries have a primary-key lookup and collection reads in this part but no
		/// secondary-key lookup, so callers need the Guid or must filter through the query strings.
		/// </summary>
		public  IBeneficiaireDADSU GetBeneficiaireDADSUByPK(System.Guid instanceId)
		{
			return (IBeneficiaireDADSU)GetInstanceFromPK(Model.BeneficiaireDADSUModel, instanceId);
		}

		/// <summary>
		/// Same pattern as the other full reads: the collection property selects the entity and the
		/// result is cast to its typed list.
		/// </summary>
		public  Valdera.Kernel.Collections.UbiList<IBeneficiaireDADSU> GetAllBeneficiaireDADSUs()
		{
			return (Valdera.Kernel.Collections.UbiList<IBeneficiaireDADSU>)GetAllInstances(Model.ColBeneficiaireDADSUProperty);
		}

		public  Valdera.Kernel.Collections.UbiList<IBeneficiaireDADSU> GetAllBeneficiaireDADSUs(SbfQueryContext queryContext)
		{
			return (Valdera.Kernel.Collections.UbiList<IBeneficiaireDADSU>)GetAllInstances(queryContext, Model.ColBeneficiaireDADSUProperty);
		}

		public  Valdera.Kernel.Collections.UbiList<IBeneficiaireDADSU> GetBeneficiaireDADSUs(string suchThat, string distinctOn, string sortedBy)
		{
			return (Valdera.Kernel.Collections.UbiList<IBeneficiaireDADSU>)GetAllInstances(Model.ColBeneficiaireDADSUProperty, suchThat, distinctOn, sortedBy);
		}

		public  Valdera.Kernel.Collections.UbiList<IBeneficiaireDADSU> GetBeneficiaireDADSUs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (Valdera.Kernel.Collections.UbiList<IBeneficiaireDADSU>)GetAllInstances(queryContext, Model.ColBeneficiaireDADSUProperty, suchThat, distinctOn, sortedBy);
		}
		/// <summary>
		/// For declared employees this part offers only primary-key and secondary-key lookups, with
		/// no collection reads.
		/// </summary>
		public  IDADSUSalarie GetDADSUSalarieByPK(System.Guid instanceId)
		{
			return (IDADSUSalarie)GetInstanceFromPK(Model.DADSUSalarieModel, instanceId);
		}

		/// <summary>
		/// The secondary key pairs the declaration id with the employee id, in that order. For
		/// example, idDADSU = A and idSalarieDADSU = B reach the index as (A, B). Two Guids of the
		/// same type make an accidental swap compile silently.
		/// </summary>
		public  IDADSUSalarie GetDADSUSalarieBySK(System.Guid idDADSU, System.Guid idSalarieDADSU)
		{
			return (IDADSUSalarie)GetInstanceFromIndex(Model.DADSUSalarieModel.SecondaryKey, idDADSU, idSalarieDADSU);
		}
		/// <summary>
		/// Activity periods follow the full pattern: primary key, secondary key, full read and
		/// filtered read, each with and without a context.
		/// </summary>
		public  IDADSUSalariePeriodeActivite GetDADSUSalariePeriodeActiviteByPK(System.Guid instanceId)
		{
			return (IDADSUSalariePeriodeActivite)GetInstanceFromPK(Model.DADSUSalariePeriodeActiviteModel, instanceId);
		}

		/// <summary>
		/// The five-part key is the parent employee-declaration id, then the start and end dates,
		/// then the start and end motifs. A lookup matches only when all five values are supplied
		/// in this exact order.
		/// </summary>
		public  IDADSUSalariePeriodeActivite GetDADSUSalariePeriodeActiviteBySK(System.Guid idDADSUSalarie, Valdera.Kernel.DateTime.UbiDate dateDebut, Valdera.Kernel.DateTime.UbiDate dateFin, string motifDebut, string motifFin)
		{
			return (IDADSUSalariePeriodeActivite)GetInstanceFromIndex(Model.DADSUSalariePeriodeActiviteModel.SecondaryKey, idDADSUSalarie, dateDebut, dateFin, motifDebut, motifFin);
		}

		public  Valdera.Kernel.Collections.UbiList<IDADSUSalariePeriodeActivite> GetAllDADSUSalariePeriodeActivites()
		{
			return (Valdera.Kernel.Collections.UbiList<IDADSUSalariePeriodeActivite>)GetAllInstances(Model.ColDADSUSalariePeriodeActiviteProperty);
		}

		public  Valdera.Kernel.Collections.UbiList<IDADSUSalariePeriodeActivite> GetAllDADSUSalariePeriodeActivites(SbfQueryContext queryContext)
		{
			return (Valdera.Kernel.Collections.UbiList<IDADSUSalariePeriodeActivite>)GetAllInstances(queryContext, Model.ColDADSUSalariePeriodeActiviteProperty);
		}

		public  Valdera.Kernel.Collections.UbiList<IDADSUSalariePeriodeActivite> GetDADSUSalariePeriodeActivites(string suchThat, string distinctOn, string sortedBy)
		{
			return (Valdera.Kernel.Collections.UbiList<IDADSUSalariePeriodeActivite>)GetAllInstances(Model.ColDADSUSalariePeriodeActiviteProperty, suchThat, distinctOn, sortedBy);
		}

		public  Valdera.Kernel.Collections.UbiList<IDADSUSalariePeriodeActivite> GetDADSUSalariePeriodeActivites(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (Valdera.Kernel.Collections.UbiList<IDADSUSalariePeriodeActivite>)GetAllInstances(queryContext, Model.ColDADSUSalariePeriodeActiviteProperty, suchThat, distinctOn, sortedBy);
		}
		/// <summary>
		/// Establishment entries have only key lookups here, mirroring the employee entries.
		/// </summary>
		public  IDADSUEtablissement GetDADSUEtablissementByPK(System.Guid instanceId)
		{
			return (IDADSUEtablissement)GetInstanceFromPK(Model.DADSUEtablissementModel, instanceId);
		}

		/// <summary>
		/// The key is the declaration id followed by the establishment id, the same shape as
		/// GetDADSUSalarieBySK.
		/// </summary>
		public  IDADSUEtablissement GetDADSUEtablissementBySK(System.Guid idDADSU, System.Guid idEtablissementDADSU)
		{
			return (IDADSUEtablissement)GetInstanceFromIndex(Model.DADSUEtablissementModel.SecondaryKey, idDADSU, idEtablissementDADSU);
		}
		public  ISalarieAbsenceDADSU GetSalarieAbsenceDADSUByPK(System.Guid instanceId)
		{
			return (ISalarieAbsenceDADSU)GetInstanceFromPK(Model.SalarieAbsenceDADSUModel, instanceId);
		}

		/// <summary>
		/// An absence is keyed by employee id plus start and end dates. Two absences for one
		/// employee can differ only by their dates.
		/// </summary>
		public  ISalarieAbsenceDADSU GetSalarieAbsenceDADSUBySK(System.Guid idSalarieDADSU, Valdera.Kernel.DateTime.UbiDate dateDebut, Valdera.Kernel.DateTime.UbiDate dateFin)
		{
			return (ISalarieAbsenceDADSU)GetInstanceFromIndex(Model.SalarieAbsenceDADSUModel.SecondaryKey, idSalarieDADSU, dateDebut, dateFin);
		}

		/// <summary>
		/// Full-list read of absences, cast to the typed list like the other collection reads.
		/// </summary>
		public  Valdera.Kernel.Collections.UbiList<ISalarieAbsenceDADSU> GetAllSalarieAbsenceDADSUs()
		{
			return (Valdera.Kernel.Collections.UbiList<ISalarieAbsenceDADSU>)GetAllInstances(Model.ColSalarieAbsenceDADSUProperty);
		}

		public  Valdera.Kernel.Collections.UbiList<ISalarieAbsenceDADSU> GetAllSalarieAbsenceDADSUs(SbfQueryContext queryContext)
		{
			return (Valdera.Kernel.Collections.UbiList<ISalarieAbsenceDADSU>)GetAllInstances(queryContext, Model.ColSalarieAbsenceDADSUProperty);
		}

		public  Valdera.Kernel.Collections.UbiList<ISalarieAbsenceDADSU> GetSalarieAbsenceDADSUs(string suchThat, string distinctOn, string sortedBy)
		{
			return (Valdera.Kernel.Collections.UbiList<ISalarieAbsenceDADSU>)GetAllInstances(Model.ColSalarieAbsenceDADSUProperty, suchThat, distinctOn, sortedBy);
		}

		public  Valdera.Kernel.Collections.UbiList<ISalarieAbsenceDADSU> GetSalarieAbsenceDADSUs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (Valdera.Kernel.Collections.UbiList<ISalarieAbsenceDADSU>)GetAllInstances(queryContext, Model.ColSalarieAbsenceDADSUProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// This uses this.Model, which is the same member as the bare Model used elsewhere, since
		/// no local or parameter here shadows it.
		/// </summary>
		public  Valdera.Kernel.Collections.UbiList<IObjetPaieDADSURubrique> GetAllObjetPaieDADSURubriques()
		{
			return (Valdera.Kernel.Collections.UbiList<IObjetPaieDADSURubrique>)GetAllInstances(this.Model.ColObjetPaieDADSURubriqueProperty);
		}

		public  Valdera.Kernel.Collections.UbiList<IObjetPaieDADSURubrique> GetAllObjetPaieDADSURubriques(SbfQueryContext queryContext)
		{
			return (Valdera.Kernel.Collections.UbiList<IObjetPaieDADSURubrique>)GetAllInstances(queryContext, this.Model.ColObjetPaieDADSURubriqueProperty);
		}

		/// <summary>
		/// This primary-key lookup has no ByPK suffix, unlike the other entities, so a search for
		/// GetObjetPaieDADSURubriqueByPK will not find it.
		/// </summary>
		public  IObjetPaieDADSURubrique GetObjetPaieDADSURubrique(System.Guid instanceId)
		{
			return (IObjetPaieDADSURubrique)GetInstanceFromPK(this.Model.ObjetPaieDADSURubriqueModel, instanceId);
		}

		/// <summary>
		/// Filtered read of rubric links, with the strings forwarded unchanged in suchThat,
		/// distinctOn, sortedBy order.
		/// </summary>
		public  Valdera.Kernel.Collections.UbiList<IObjetPaieDADSURubrique> GetObjetPaieDADSURubriques(string suchThat, string distinctOn, string sortedBy)
		{
			return (Valdera.Kernel.Collections.UbiList<IObjetPaieDADSURubrique>)GetAllInstances(this.Model.ColObjetPaieDADSURubriqueProperty, suchThat, distinctOn, sortedBy);
		}

		public  Valdera.Kernel.Collections.UbiList<IObjetPaieDADSURubrique> GetObjetPaieDADSURubriques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (Valdera.Kernel.Collections.UbiList<IObjetPaieDADSURubrique>)GetAllInstances(queryContext, this.Model.ColObjetPaieDADSURubriqueProperty, suchThat, distinctOn, sortedBy);
		}
		/// <summary>
		/// Contract-organism entries follow the full pattern of key lookups plus collection reads.
		/// </summary>
		public  IDADSUSalarieContratOrganisme GetDADSUSalarieContratOrganismeByPK(System.Guid instanceId)
		{
			return (IDADSUSalarieContratOrganisme)GetInstanceFromPK(Model.DADSUSalarieContratOrganismeModel, instanceId);
		}

		/// <summary>
		/// Four-part key: the employee-declaration id, the external contract id, then the start and
		/// end dates. The two Guids come first and the two dates last.
		/// </summary>
		public  IDADSUSalarieContratOrganisme GetDADSUSalarieContratOrganismeBySK(System.Guid idDADSUSalarie, System.Guid idSalarieContratExterne, Valdera.Kernel.DateTime.UbiDate dateDebut, Valdera.Kernel.DateTime.UbiDate dateFin)
		{
			return (IDADSUSalarieContratOrganisme)GetInstanceFromIndex(Model.DADSUSalarieContratOrganismeModel.SecondaryKey, idDADSUSalarie, idSalarieContratExterne, dateDebut, dateFin);
		}

		public  Valdera.Kernel.Collections.UbiList<IDADSUSalarieContratOrganisme> GetAllDADSUSalarieContratOrganismes()
		{
			return (Valdera.Kernel.Collections.UbiList<IDADSUSalarieContratOrganisme>)GetAllInstances(Model.ColDADSUSalarieContratOrganismeProperty);
		}

		public  Valdera.Kernel.Collections.UbiList<IDADSUSalarieContratOrganisme> GetAllDADSUSalarieContratOrganismes(SbfQueryContext queryContext)
		{
			return (Valdera.Kernel.Collections.UbiList<IDADSUSalarieContratOrganisme>)GetAllInstances(queryContext, Model.ColDADSUSalarieContratOrganismeProperty);
		}

		public  Valdera.Kernel.Collections.UbiList<IDADSUSalarieContratOrganisme> GetDADSUSalarieContratOrganismes(string suchThat, string distinctOn, string sortedBy)
		{
			return (Valdera.Kernel.Collections.UbiList<IDADSUSalarieContratOrganisme>)GetAllInstances(Model.ColDADSUSalarieContratOrganismeProperty, suchThat, distinctOn, sortedBy);
		}

		public  Valdera.Kernel.Collections.UbiList<IDADSUSalarieContratOrganisme> GetDADSUSalarieContratOrganismes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (Valdera.Kernel.Collections.UbiList<IDADSUSalarieContratOrganisme>)GetAllInstances(queryContext, Model.ColDADSUSalarieContratOrganismeProperty, suchThat, distinctOn, sortedBy);
		}
		/// <summary>
		/// Contract-organism periods offer primary-key and collection reads but no secondary-key
		/// lookup in this part.
		/// </summary>
		public  Valdera.Kernel.Collections.UbiList<IDADSUSalarieContratOrganismePeriode> GetAllDADSUSalarieContratOrganismePeriodes()
		{
			return (Valdera.Kernel.Collections.UbiList<IDADSUSalarieContratOrganismePeriode>)GetAllInstances(Model.ColDADSUSalarieContratOrganismePeriodeProperty);
		}

		public  Valdera.Kernel.Collections.UbiList<IDADSUSalarieContratOrganismePeriode> GetAllDADSUSalarieContratOrganismePeriodes(SbfQueryContext queryContext)
		{
			return (Valdera.Kernel.Collections.UbiList<IDADSUSalarieContratOrganismePeriode>)GetAllInstances(queryContext, Model.ColDADSUSalarieContratOrganismePeriodeProperty);
		}

		/// <summary>
		/// This lookup uses the period's own model, not the parent contract-organism model, so a
		/// contract-organism Guid passed here searches the wrong entity.
		/// </summary>
		public  IDADSUSalarieContratOrganismePeriode GetDADSUSalarieContratOrganismePeriodeByPK(System.Guid instanceId)
		{
			return (IDADSUSalarieContratOrganismePeriode)GetInstanceFromPK(Model.DADSUSalarieContratOrganismePeriodeModel, instanceId);
		}

		public  Valdera.Kernel.Collections.UbiList<IDADSUSalarieContratOrganismePeriode> GetDADSUSalarieContratOrganismePeriodes(string suchThat, string distinctOn, string sortedBy)
		{
			return (Valdera.Kernel.Collections.UbiList<IDADSUSalarieContratOrganismePeriode>)GetAllInstances(Model.ColDADSUSalarieContratOrganismePeriodeProperty, suchThat, distinctOn, sortedBy);
		}

		public  Valdera.Kernel.Collections.UbiList<IDADSUSalarieContratOrganismePeriode> GetDADSUSalarieContratOrganismePeriodes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (Valdera.Kernel.Collections.UbiList<IDADSUSalarieContratOrganismePeriode>)GetAllInstances(queryContext, Model.ColDADSUSalarieContratOrganismePeriodeProperty, suchThat, distinctOn, sortedBy);
		}
		/// <summary>
		/// Returns one shared record through GetSingleton. The backing field is passed by ref, so
		/// the helper can both read and assign that field on this manager instance. The type
		/// argument names the concrete object class, while callers see only the interface.
		/// </summary>
		public  IParametrageDADSUEmetteur ParametrageDADSUEmetteur
		{
			get
			{
				return GetSingleton<ParametrageDADSUEmetteurObject>(ref this._parametrageDADSUEmetteur, Model.ColParametrageDADSUEmetteurProperty);
			}
		}

		/// <summary>
		/// Same singleton pattern, with its own backing field and collection property, so each
		/// parameter record is resolved independently of the others.
		/// </summary>
		public  IParametrageDADSUDeclarant ParametrageDADSUDeclarant
		{
			get
			{
				return GetSingleton<ParametrageDADSUDeclarantObject>(ref this._parametrageDADSUDeclarant, Model.ColParametrageDADSUDeclarantProperty);
			}
		}

		/// <summary>
		/// Third singleton, following the same pattern as the two above.
		/// </summary>
		public  IParametrageDADSUResultat ParametrageDADSUResultat
		{
			get
			{
				return GetSingleton<ParametrageDADSUResultatObject>(ref this._parametrageDADSUResultat, Model.ColParametrageDADSUResultatProperty);
			}
		}
		/// <summary>
		/// Motif records can be fetched by Guid or by code.
		/// </summary>
		public  IMotifChangementSituationDADSU GetMotifChangementSituationDADSUByPK(System.Guid instanceId)
		{
			return (IMotifChangementSituationDADSU)GetInstanceFromPK(Model.MotifChangementSituationDADSUModel, instanceId);
		}

		/// <summary>
		/// The secondary key is the single code string, passed as given with no trimming or case
		/// change here.
		/// </summary>
		public  IMotifChangementSituationDADSU GetMotifChangementSituationDADSUBySK(string code)
		{
			return (IMotifChangementSituationDADSU)GetInstanceFromIndex(Model.MotifChangementSituationDADSUModel.SecondaryKey, code);
		}

		/// <summary>
		/// Full read of change-situation motifs, returning the whole collection cast to its typed
		/// list.
		/// </summary>
		public  Valdera.Kernel.Collections.UbiList<IMotifChangementSituationDADSU> GetAllMotifChangementSituationDADSUs()
		{
			return (Valdera.Kernel.Collections.UbiList<IMotifChangementSituationDADSU>)GetAllInstances(Model.ColMotifChangementSituationDADSUProperty);
		}

		public  Valdera.Kernel.Collections.UbiList<IMotifChangementSituationDADSU> GetAllMotifChangementSituationDADSUs(SbfQueryContext queryContext)
		{
			return (Valdera.Kernel.Collections.UbiList<IMotifChangementSituationDADSU>)GetAllInstances(queryContext, Model.ColMotifChangementSituationDADSUProperty);
		}

		public  Valdera.Kernel.Collections.UbiList<IMotifChangementSituationDADSU> GetMotifChangementSituationDADSUs(string suchThat, string distinctOn, string sortedBy)
		{
			return (Valdera.Kernel.Collections.UbiList<IMotifChangementSituationDADSU>)GetAllInstances(Model.ColMotifChangementSituationDADSUProperty, suchThat, distinctOn, sortedBy);
		}

		public  Valdera.Kernel.Collections.UbiList<IMotifChangementSituationDADSU> GetMotifChangementSituationDADSUs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (Valdera.Kernel.Collections.UbiList<IMotifChangementSituationDADSU>)GetAllInstances(queryContext, Model.ColMotifChangementSituationDADSUProperty, suchThat, distinctOn, sortedBy);
		}
		/// <summary>
		/// Absence motifs mirror the change-situation motifs: a Guid lookup, a code lookup and the
		/// four collection reads.
		/// </summary>
		public  IMotifAbsenceDADSU GetMotifAbsenceDADSUByPK(System.Guid instanceId)
		{
			return (IMotifAbsenceDADSU)GetInstanceFromPK(Model.MotifAbsenceDADSUModel, instanceId);
		}

		/// <summary>
		/// Code lookup for absence motifs. Like the change-situation motifs, the string goes to the
		/// index unchanged.
		/// </summary>
		public  IMotifAbsenceDADSU GetMotifAbsenceDADSUBySK(string code)
		{
			return (IMotifAbsenceDADSU)GetInstanceFromIndex(Model.MotifAbsenceDADSUModel.SecondaryKey, code);
		}

		public  Valdera.Kernel.Collections.UbiList<IMotifAbsenceDADSU> GetAllMotifAbsenceDADSUs()
		{
			return (Valdera.Kernel.Collections.UbiList<IMotifAbsenceDADSU>)GetAllInstances(Model.ColMotifAbsenceDADSUProperty);
		}

		public  Valdera.Kernel.Collections.UbiList<IMotifAbsenceDADSU> GetAllMotifAbsenceDADSUs(SbfQueryContext queryContext)
		{
			return (Valdera.Kernel.Collections.UbiList<IMotifAbsenceDADSU>)GetAllInstances(queryContext, Model.ColMotifAbsenceDADSUProperty);
		}

		public  Valdera.Kernel.Collections.UbiList<IMotifAbsenceDADSU> GetMotifAbsenceDADSUs(string suchThat, string distinctOn, string sortedBy)
		{
			return (Valdera.Kernel.Collections.UbiList<IMotifAbsenceDADSU>)GetAllInstances(Model.ColMotifAbsenceDADSUProperty, suchThat, distinctOn, sortedBy);
		}

		public  Valdera.Kernel.Collections.UbiList<IMotifAbsenceDADSU> GetMotifAbsenceDADSUs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (Valdera.Kernel.Collections.UbiList<IMotifAbsenceDADSU>)GetAllInstances(queryContext, Model.ColMotifAbsenceDADSUProperty, suchThat, distinctOn, sortedBy);
		}
		/// <summary>
		/// Fee records have only a primary-key lookup and an unfiltered full read in this part,
		/// with no context or filtered overloads.
		/// </summary>
		public  IHonoraireDADSU GetHonoraireDADSUByPK(System.Guid instanceId)
		{
			return (IHonoraireDADSU)GetInstanceFromPK(Model.HonoraireDADSUModel, instanceId);
		}

		/// <summary>
		/// Full read of fee records, cast to the typed list. A result that is not exactly this list
		/// type throws InvalidCastException rather than returning null.
		/// </summary>
		public  Valdera.Kernel.Collections.UbiList<IHonoraireDADSU> GetAllHonoraireDADSUs()
		{
			return (Valdera.Kernel.Collections.UbiList<IHonoraireDADSU>)GetAllInstances(Model.ColHonoraireDADSUProperty);
		}
		#endregion
	}

}
