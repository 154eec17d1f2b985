/*
 * Builds the manager's factory, which creates one sub-factory per DADSU object type and
 * instantiates the manager, alongside private manager routines. GetPeriodesActivitesSalariePoste
 * reads situation changes in list order and turns them into activity periods for one employee
 * post. It also appends isolated motif periods and can clip the result to a date window and a set
 * of establishments. The other routines regenerate a declaration from a text file and version
 * rubrique values for employees and establishments. Versioning closes a record's validity date and
 * creates a new record, or swaps values into a record already closed at that date.
 */
using System;

namespace AlteTra.Velnefen.DeclarationDADSU
{
   public sealed partial class DeclarationDADSUManagerObject : AlteTra.Velnefen.Main.PaieManagerObject, AlteTra.Model.DeclarationDADSU.IDeclarationDADSUManager
   {
      #region Constructeur
      [Serializable]
      public sealed new partial class Factory : AlteTra.Model.DeclarationDADSU.DeclarationDADSUManagerModel
      {
         /// <summary>
         /// Passes the model, the concrete manager type and two identical names to the base, then
         /// runs ConstructorUserCode, whose body is empty, so construction is only the base setup.
         /// </summary>
         public Factory(AlteTra.Model.Main.PaieModel model)
            : base(model, typeof(DeclarationDADSUManagerObject), "DeclarationDADSUManager", "DeclarationDADSUManager")
         {
            ConstructorUserCode();
         }

         /// <summary>
         /// Accède au factory du modèle pour créer des objets du type [DADSU]
         /// </summary>
         public new AlteTra.Velnefen.DeclarationDADSU.DADSUObject.Factory DADSUModel
         {
            // Every typed property below follows this pattern: the getter casts the base value to
            // the concrete factory, so it throws InvalidCastException if the base holds any other
            // type; InitSubFactories assigns the matching concrete factory to keep this cast
            // valid.
            get { return (AlteTra.Velnefen.DeclarationDADSU.DADSUObject.Factory)base.DADSUModel; }
            // The private setter writes into the base property, so code that reads the base-typed
            // property sees the same factory instance.
            private set { base.DADSUModel = value; }
         }

         public new AlteTra.Velnefen.DeclarationDADSU.DADSURubriqueObject.Factory DADSURubriqueModel
         {
            get { return (AlteTra.Velnefen.DeclarationDADSU.DADSURubriqueObject.Factory)base.DADSURubriqueModel; }
            private set { base.DADSURubriqueModel = value; }
         }

         public new AlteTra.Velnefen.DeclarationDADSU.SalarieDADSURubriqueObject.Factory SalarieDADSURubriqueModel
         {
            get { return (AlteTra.Velnefen.DeclarationDADSU.SalarieDADSURubriqueObject.Factory)base.SalarieDADSURubriqueModel; }
            private set { base.SalarieDADSURubriqueModel = value; }
         }

         public new AlteTra.Velnefen.DeclarationDADSU.EtablissementDADSURubriqueObject.Factory EtablissementDADSURubriqueModel
         {
            get { return (AlteTra.Velnefen.DeclarationDADSU.EtablissementDADSURubriqueObject.Factory)base.EtablissementDADSURubriqueModel; }
            private set { base.EtablissementDADSURubriqueModel = value; }
         }

         public new AlteTra.Velnefen.DeclarationDADSU.CalculDADSUObject.Factory CalculDADSUModel
         {
            get { return (AlteTra.Velnefen.DeclarationDADSU.CalculDADSUObject.Factory)base.CalculDADSUModel; }
            private set { base.CalculDADSUModel = value; }
         }

         public new AlteTra.Velnefen.DeclarationDADSU.SalarieDADSUObject.Factory SalarieDADSUModel
         {
            get { return (AlteTra.Velnefen.DeclarationDADSU.SalarieDADSUObject.Factory)base.SalarieDADSUModel; }
            private set { base.SalarieDADSUModel = value; }
         }

         public new AlteTra.Velnefen.DeclarationDADSU.EtablissementDADSUObject.Factory EtablissementDADSUModel
         {
            get { return (AlteTra.Velnefen.DeclarationDADSU.EtablissementDADSUObject.Factory)base.EtablissementDADSUModel; }
            private set { base.EtablissementDADSUModel = value; }
         }

         public new AlteTra.Velnefen.DeclarationDADSU.DADSUSalariePeriodeInactiviteObject.Factory DADSUSalariePeriodeInactiviteModel
         {
            get { return (AlteTra.Velnefen.DeclarationDADSU.DADSUSalariePeriodeInactiviteObject.Factory)base.DADSUSalariePeriodeInactiviteModel; }
            private set { base.DADSUSalariePeriodeInactiviteModel = value; }
         }

         public new AlteTra.Velnefen.DeclarationDADSU.SalarieChangementSituationDADSUObject.Factory SalarieChangementSituationDADSUModel
         {
            get { return (AlteTra.Velnefen.DeclarationDADSU.SalarieChangementSituationDADSUObject.Factory)base.SalarieChangementSituationDADSUModel; }
            private set { base.SalarieChangementSituationDADSUModel = value; }
         }

         public new AlteTra.Velnefen.DeclarationDADSU.BeneficiaireDADSUObject.Factory BeneficiaireDADSUModel
         {
            get { return (AlteTra.Velnefen.DeclarationDADSU.BeneficiaireDADSUObject.Factory)base.BeneficiaireDADSUModel; }
            private set { base.BeneficiaireDADSUModel = value; }
         }

         public new AlteTra.Velnefen.DeclarationDADSU.DADSUSalarieObject.Factory DADSUSalarieModel
         {
            get { return (AlteTra.Velnefen.DeclarationDADSU.DADSUSalarieObject.Factory)base.DADSUSalarieModel; }
            private set { base.DADSUSalarieModel = value; }
         }

         public new AlteTra.Velnefen.DeclarationDADSU.DADSUSalariePeriodeActiviteObject.Factory DADSUSalariePeriodeActiviteModel
         {
            get { return (AlteTra.Velnefen.DeclarationDADSU.DADSUSalariePeriodeActiviteObject.Factory)base.DADSUSalariePeriodeActiviteModel; }
            private set { base.DADSUSalariePeriodeActiviteModel = value; }
         }

         public new AlteTra.Velnefen.DeclarationDADSU.DADSUEtablissementObject.Factory DADSUEtablissementModel
         {
            get { return (AlteTra.Velnefen.DeclarationDADSU.DADSUEtablissementObject.Factory)base.DADSUEtablissementModel; }
            private set { base.DADSUEtablissementModel = value; }
         }

         public new AlteTra.Velnefen.DeclarationDADSU.SalarieAbsenceDADSUObject.Factory SalarieAbsenceDADSUModel
         {
            get { return (AlteTra.Velnefen.DeclarationDADSU.SalarieAbsenceDADSUObject.Factory)base.SalarieAbsenceDADSUModel; }
            private set { base.SalarieAbsenceDADSUModel = value; }
         }

         public new AlteTra.Velnefen.DeclarationDADSU.ObjetPaieDADSURubriqueObject.Factory ObjetPaieDADSURubriqueModel
         {
            get { return (AlteTra.Velnefen.DeclarationDADSU.ObjetPaieDADSURubriqueObject.Factory)base.ObjetPaieDADSURubriqueModel; }
            private set { base.ObjetPaieDADSURubriqueModel = value; }
         }

         public new AlteTra.Velnefen.DeclarationDADSU.DADSUSalarieContratOrganismeObject.Factory DADSUSalarieContratOrganismeModel
         {
            get { return (AlteTra.Velnefen.DeclarationDADSU.DADSUSalarieContratOrganismeObject.Factory)base.DADSUSalarieContratOrganismeModel; }
            private set { base.DADSUSalarieContratOrganismeModel = value; }
         }

         public new AlteTra.Velnefen.DeclarationDADSU.DADSUSalarieContratOrganismePeriodeObject.Factory DADSUSalarieContratOrganismePeriodeModel
         {
            get { return (AlteTra.Velnefen.DeclarationDADSU.DADSUSalarieContratOrganismePeriodeObject.Factory)base.DADSUSalarieContratOrganismePeriodeModel; }
            private set { base.DADSUSalarieContratOrganismePeriodeModel = value; }
         }

         public new AlteTra.Velnefen.DeclarationDADSU.ParametrageDADSUEmetteurObject.Factory ParametrageDADSUEmetteurModel
         {
            get { return (AlteTra.Velnefen.DeclarationDADSU.ParametrageDADSUEmetteurObject.Factory)base.ParametrageDADSUEmetteurModel; }
            private set { base.ParametrageDADSUEmetteurModel = value; }
         }

         public new AlteTra.Velnefen.DeclarationDADSU.ParametrageDADSUDeclarantObject.Factory ParametrageDADSUDeclarantModel
         {
            get { return (AlteTra.Velnefen.DeclarationDADSU.ParametrageDADSUDeclarantObject.Factory)base.ParametrageDADSUDeclarantModel; }
            private set { base.ParametrageDADSUDeclarantModel = value; }
         }
         /// <summary>
         /// Builds every sub-factory from the shared WorldObject; the typed getters above depend on
         /// these assignments, so a factory added here needs a matching property and cast.
         /// </summary>
         protected override void InitSubFactories()
         {
            DADSUModel = new AlteTra.Velnefen.DeclarationDADSU.DADSUObject.Factory(WorldObject);
            DADSURubriqueModel = new AlteTra.Velnefen.DeclarationDADSU.DADSURubriqueObject.Factory(WorldObject);
            SalarieDADSURubriqueModel = new AlteTra.Velnefen.DeclarationDADSU.SalarieDADSURubriqueObject.Factory(WorldObject);
            EtablissementDADSURubriqueModel = new AlteTra.Velnefen.DeclarationDADSU.EtablissementDADSURubriqueObject.Factory(WorldObject);
            CalculDADSUModel = new AlteTra.Velnefen.DeclarationDADSU.CalculDADSUObject.Factory(WorldObject);
            SalarieDADSUModel = new AlteTra.Velnefen.DeclarationDADSU.SalarieDADSUObject.Factory(WorldObject);
            EtablissementDADSUModel = new AlteTra.Velnefen.DeclarationDADSU.EtablissementDADSUObject.Factory(WorldObject);
            DADSUSalariePeriodeInactiviteModel = new AlteTra.Velnefen.DeclarationDADSU.DADSUSalariePeriodeInactiviteObject.Factory(WorldObject);
            SalarieChangementSituationDADSUModel = new AlteTra.Velnefen.DeclarationDADSU.SalarieChangementSituationDADSUObject.Factory(WorldObject);
            BeneficiaireDADSUModel = new AlteTra.Velnefen.DeclarationDADSU.BeneficiaireDADSUObject.Factory(WorldObject);
            DADSUSalarieModel = new AlteTra.Velnefen.DeclarationDADSU.DADSUSalarieObject.Factory(WorldObject);
            DADSUSalariePeriodeActiviteModel = new AlteTra.Velnefen.DeclarationDADSU.DADSUSalariePeriodeActiviteObject.Factory(WorldObject);
            DADSUEtablissementModel = new AlteTra.Velnefen.DeclarationDADSU.DADSUEtablissementObject.Factory(WorldObject);
            SalarieAbsenceDADSUModel = new AlteTra.Velnefen.DeclarationDADSU.SalarieAbsenceDADSUObject.Factory(WorldObject);
            ObjetPaieDADSURubriqueModel = new AlteTra.Velnefen.DeclarationDADSU.ObjetPaieDADSURubriqueObject.Factory(WorldObject);
            DADSUSalarieContratOrganismeModel = new AlteTra.Velnefen.DeclarationDADSU.DADSUSalarieContratOrganismeObject.Factory(WorldObject);
            DADSUSalarieContratOrganismePeriodeModel = new AlteTra.Velnefen.DeclarationDADSU.DADSUSalarieContratOrganismePeriodeObject.Factory(WorldObject);
            ParametrageDADSUEmetteurModel = new AlteTra.Velnefen.DeclarationDADSU.ParametrageDADSUEmetteurObject.Factory(WorldObject);
            ParametrageDADSUDeclarantModel = new AlteTra.Velnefen.DeclarationDADSU.ParametrageDADSUDeclarantObject.Factory(WorldObject);
            // These assignments target properties not redeclared in this class, so they go
            // straight to the inherited setters without a typed wrapper.
            ParametrageDADSUResultatModel = new AlteTra.Velnefen.DeclarationDADSU.ParametrageDADSUResultatObject.Factory(WorldObject);
            HonoraireValeurDADSUModel = new AlteTra.Velnefen.DeclarationDADSU.HonoraireValeurDADSUObject.Factory(WorldObject);
            DADSUHonoraireDeclareModel = new AlteTra.Velnefen.DeclarationDADSU.DADSUHonoraireDeclareObject.Factory(WorldObject);
            IdentifiantEnvoiDADSUModel = new AlteTra.Velnefen.DeclarationDADSU.IdentifiantEnvoiDADSUObject.Factory(WorldObject);
            MotifChangementSituationDADSUModel = new AlteTra.Velnefen.DeclarationDADSU.MotifChangementSituationDADSUObject.Factory(WorldObject);
            MotifAbsenceDADSUModel = new AlteTra.Velnefen.DeclarationDADSU.MotifAbsenceDADSUObject.Factory(WorldObject);
            HonoraireDADSUModel = new AlteTra.Velnefen.DeclarationDADSU.HonoraireDADSUObject.Factory(WorldObject);
            DADSUHonoraireModel = new AlteTra.Velnefen.DeclarationDADSU.DADSUHonoraireObject.Factory(WorldObject);
            DADSUGroupeModel = new AlteTra.Velnefen.DeclarationDADSU.DADSUGroupeObject.Factory(WorldObject);
            // The last five reuse the static FACTORY member of each type rather than constructing
            // a new factory per manager, so every manager shares those instances.
            SalariePeriodeActiviteModel = AlteTra.Velnefen.DeclarationDADSU.SalariePeriodeActivite.FACTORY;
            DADSURubriqueSaisieModel = AlteTra.Velnefen.DeclarationDADSU.DADSURubriqueSaisie.FACTORY;
            DADSUGroupeSaisieModel = AlteTra.Velnefen.DeclarationDADSU.DADSUGroupeSaisie.FACTORY;
            DADSUTypeGroupeSaisieModel = AlteTra.Velnefen.DeclarationDADSU.DADSUTypeGroupeSaisie.FACTORY;
            SalariePeriodeInactiviteModel = AlteTra.Velnefen.DeclarationDADSU.SalariePeriodeInactivite.FACTORY;
         }

         /// <summary>
         /// Creates the manager object tied to this factory and the given main manager.
         /// </summary>
         public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
         {
            return new DeclarationDADSUManagerObject(this, mainManager);
         }

         private void ConstructorUserCode()
         {
         }
      }

      #endregion

      /// <summary>
      /// Méthode centralisée pour la génération des activités
      /// Factorise l'état actuel, en attendant des corrections sur les erreurs
      /// </summary>
      /// <param name="dadsuBase">Cahier des charges de motifs pour le calcul activité</param>
      /// <param name="salariePoste"></param>
      /// <param name="dateDebut">Date minimale du trimestre rectifié, peut être null en fin de période non rectifiée</param>
      /// <param name="dateFin">Date maximale du trimestre rectifié, peut être null en fin de période non rectifiée</param>
      /// <param name="listeChangements"></param>
      /// <param name="guidEtablissementsInclus"></param>
      /// <returns>
      /// La liste des périodes d'activité retenues
      /// </returns>
      private Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDADSU.ISalariePeriodeActivite> GetPeriodesActivitesSalariePoste(AlteTra.CalculsDADSU.Main.DADSUBase dadsuBase, AlteTra.Model.Salaries.ISalariePoste salariePoste, Valdera.Kernel.DateTime.UbiDate dateDebut, Valdera.Kernel.DateTime.UbiDate dateFin, Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDADSU.ISalarieChangementSituationDADSU> listeChangements, System.Collections.Generic.List<System.Guid> guidEtablissementsInclus)
      {
         // Regular periods, in the order they are closed; isolated periods are kept apart and
         // merged only after the loop.
         Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDADSU.ISalariePeriodeActivite> resultat = new Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDADSU.ISalariePeriodeActivite>();

         // Allocated only when the first isolated motif is met, so null after the loop means none
         // was seen.
         Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDADSU.ISalariePeriodeActivite> listePeriodesActivitesIsolees = null;

         // The period opened but not yet closed; at most one exists at any time.
         AlteTra.Model.DeclarationDADSU.ISalariePeriodeActivite periodeActiviteEnCours = null;
         // Motif of the last change that reached the end of the loop body; changes skipped by
         // continue do not update it.
         string previousMotif = null;

         foreach (AlteTra.Model.DeclarationDADSU.ISalarieChangementSituationDADSU changementSituation in listeChangements)
         {
            // Changes the helper classes as non-DADSU are skipped and do not update previousMotif.
            if (AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.DADSUPaieHelper.EstChangementsNonDADSU(changementSituation))
               continue;

            if (periodeActiviteEnCours == null)
            {
               // With no period open, the first change dated after dateFin stops the whole loop,
               // so no change after it in the list is read either; while a period is open the loop
               // goes on so that it can be closed.
               if (dateFin != null && changementSituation.DateChangement > dateFin)
                  break;
            }

            // Excluded changes are skipped after the dateFin check, so an excluded change past
            // dateFin still ends the loop.
            if (changementSituation.Exclu)
               continue;

            // motifChangement is null when the code is unknown to the specification; most branches
            // below treat null as a plain start motif.
            AlteTra.CalculsDADSU.Cahier.SxxMotif motifChangement = dadsuBase.FindMotifByCode(changementSituation.Motif);

            // An explicit value on the change wins; otherwise the motif's default is used; with
            // neither, the change counts as without interruption.
            bool avecInterruption = false;
            if (changementSituation.AvecInterruption.HasValue)
               avecInterruption = changementSituation.AvecInterruption.Value;
            else if (motifChangement != null)
            {
               if (motifChangement.AvecInterruptionDefaut.HasValue)
                  avecInterruption = motifChangement.AvecInterruptionDefaut.Value;
            }

            if ((motifChangement != null) && motifChangement.PeriodeIsolee)
            {

               // Isolated periods never open or close periodeActiviteEnCours; they only go into
               // this list.
               if (listePeriodesActivitesIsolees == null)
                  listePeriodesActivitesIsolees = new Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDADSU.ISalariePeriodeActivite>();

               //Lorsqu'un, motif isolé (reprise de salaire, maternité, indemnités...) est entre un début et une fin d'activité
               //il crée une période fictive (enclavée dans la période d'activité) de la durée du motif
               //et remonte le début ou la fin à la date du changement
               //Il évite des recoupements de période d'activité, 
               //permet de gérer tous les motifs d'activité globalement
               //et de faciliter la lecture du paramètrage (prise en compte du Pôle Etude)

               //*** S'affranchit des recoupements
               if (changementSituation.Motif == motifChangement.CodeDebut || previousMotif != motifChangement.CodeDebut)
               {
                  //On gère le récapitulatif uniquement si le motif est différent de celui d'avant
                  AlteTra.Model.DeclarationDADSU.ISalariePeriodeActivite periodeActiviteIsolee = AlteTra.Model.Main.PaieModel.Instance.DeclarationDADSUModel.SalariePeriodeActiviteModel.CreateObject(this) as AlteTra.Model.DeclarationDADSU.ISalariePeriodeActivite;
                  // An isolated period is made when the change carries the motif's start code, or
                  // when the previous change did not carry that start code; so a start change
                  // followed directly by its end change yields one isolated period, not two.
                  periodeActiviteIsolee.MotifDebut = motifChangement.CodeDebut;
                  periodeActiviteIsolee.MotifFin = motifChangement.CodeFin;

                  // The change date counts as the first day, so one day is removed:
                  // NombreJoursPeriode 3 becomes 2, and a start on the 10th gives the 10th to the
                  // 12th; a value of 0 stays 0 and gives a one-day period.
                  int? nombreJours = motifChangement.NombreJoursPeriode;
                  //on retire la première date du calcul
                  if (nombreJours.HasValue && (nombreJours ?? 0) != 0)
                     nombreJours -= 1;

                  // A start code anchors the period at its first day; an end code anchors it at
                  // its last day, so an end on the 10th with 3 days gives the 8th to the 10th.
                  if (changementSituation.Motif == motifChangement.CodeDebut)
                  {
                     //Le récapitulatif est mis au début de la période pour un motif début
                     periodeActiviteIsolee.DateDebut = changementSituation.DateChangement;
                     // With no day count only the anchored end is set, and the other date stays as
                     // CreateObject left it.
                     if (nombreJours.HasValue)
                        periodeActiviteIsolee.DateFin = changementSituation.DateChangement.AddDays(nombreJours.Value);
                  }
                  else
                  {
                     //Le récapitulatif est mis à la fin de la période pour un motif fin
                     if (nombreJours.HasValue)
                        periodeActiviteIsolee.DateDebut = changementSituation.DateChangement.AddDays(-nombreJours.Value);
                     periodeActiviteIsolee.DateFin = changementSituation.DateChangement;
                  }

                  // The isolated period is stored even when only one of its dates is known.
                  listePeriodesActivitesIsolees.Add(periodeActiviteIsolee);
               }

            }
            else
            {
               // A change whose code is unknown is treated as a start; a known motif counts as a
               // start only when the change carries its CodeDebut.
               bool isMotifDebut = ((motifChangement == null) || (motifChangement.CodeDebut == changementSituation.Motif));

               if (isMotifDebut)
               {
                  if (periodeActiviteEnCours == null)
                  {
                     // Only for the very first regular period: if the employee entered before this
                     // first start change, the time between entry and the change becomes a period
                     // of its own, so the months before the first recorded motif are still
                     // covered.
                     if (periodeActiviteEnCours == null
                        && resultat.LastElement == null
                        && salariePoste != null
                        && salariePoste.DateEntree != null
                        && changementSituation.DateChangement > salariePoste.DateEntree)
                     {
                        //Propriété de débordement - le premier changement correspond à une fin de motif sans début 
                        periodeActiviteEnCours = AlteTra.Model.Main.PaieModel.Instance.DeclarationDADSUModel.SalariePeriodeActiviteModel.CreateObject(this) as AlteTra.Model.DeclarationDADSU.ISalariePeriodeActivite;
                        // This overflow period has no start motif, so the motif checks below leave
                        // its MotifFin empty unless the new motif is of type FinAvecEnTraitement.
                        periodeActiviteEnCours.DateDebut = salariePoste.DateEntree;
                     }
                  }

                  if (periodeActiviteEnCours != null)
                  {
                     // A start motif arriving while the period opened by another start motif is
                     // still open closes that period with the end code paired to its own start
                     // motif.
                     if(!string.IsNullOrEmpty(periodeActiviteEnCours.MotifDebut))
                     { 
                        AlteTra.CalculsDADSU.Cahier.SxxMotif motifDebut = dadsuBase.FindMotifByCode(periodeActiviteEnCours.MotifDebut);
                        //Le motif début du changement de situation remplace un motif début qui n'a pas été clôturé
                        if ((motifDebut != null) && (motifDebut.Type == AlteTra.CalculsDADSU.Cahier.SxxMotif.TypeMotif.Debut))
                        {
                           periodeActiviteEnCours.MotifFin = motifDebut.CodeFin;
                        }
                     }
                     // If no end code was set yet and the new motif carries on processing, its end
                     // code closes the previous period.
                     if (string.IsNullOrEmpty(periodeActiviteEnCours.MotifFin) && motifChangement != null && motifChangement.Type == AlteTra.CalculsDADSU.Cahier.SxxMotif.TypeMotif.FinAvecEnTraitement)
                     {
                        periodeActiviteEnCours.MotifFin = motifChangement.CodeFin;
                     }
                     // The previous period ends the day before the new start, so periods do not
                     // overlap: a start on 15 March closes the open one on 14 March.
                     periodeActiviteEnCours.DateFin = changementSituation.DateChangement.AddDays(-1);
                     resultat.Add(periodeActiviteEnCours);
                     periodeActiviteEnCours = null;
                  }
                  
                  
                  if (periodeActiviteEnCours == null)
                  {
                     // Every start change opens a new period at its own date and motif.
                     periodeActiviteEnCours = AlteTra.Model.Main.PaieModel.Instance.DeclarationDADSUModel.SalariePeriodeActiviteModel.CreateObject(this) as AlteTra.Model.DeclarationDADSU.ISalariePeriodeActivite;
                     periodeActiviteEnCours.DateDebut = changementSituation.DateChangement;
                     periodeActiviteEnCours.MotifDebut = changementSituation.Motif;
                  }
               }
               else
               {
                  if (periodeActiviteEnCours == null)
                  {
                     // An end change with nothing open still produces a period ending at this
                     // change; its start is taken from the previous period, from the entry date,
                     // or else left unset.
                     periodeActiviteEnCours = AlteTra.Model.Main.PaieModel.Instance.DeclarationDADSUModel.SalariePeriodeActiviteModel.CreateObject(this) as AlteTra.Model.DeclarationDADSU.ISalariePeriodeActivite;
                     AlteTra.Model.DeclarationDADSU.ISalariePeriodeActivite lastSalariePeriodeActivite = resultat.LastElement;
                     if (lastSalariePeriodeActivite != null)
                     {
                        // Starts the day after the last closed period, so a period ending 31 May
                        // gives 1 June.
                        periodeActiviteEnCours.DateDebut = lastSalariePeriodeActivite.DateFin.AddDays(1);
                        if ((motifChangement != null) && (motifChangement.Type == AlteTra.CalculsDADSU.Cahier.SxxMotif.TypeMotif.Debut))
                        {
                           // For a Debut-type motif reached through its end code, the new period
                           // takes that motif's start code.
                           periodeActiviteEnCours.MotifDebut = motifChangement.CodeDebut;
                        }
                        else
                        {
                           // Otherwise the start motif carries over from the previous period's end
                           // motif, but only when that motif is FinAvecEnTraitement.
                           AlteTra.CalculsDADSU.Cahier.SxxMotif motifFin = dadsuBase.FindMotifByCode(lastSalariePeriodeActivite.MotifFin);
                           if ((motifFin != null) && (motifFin.Type == AlteTra.CalculsDADSU.Cahier.SxxMotif.TypeMotif.FinAvecEnTraitement))
                           {
                              periodeActiviteEnCours.MotifDebut = motifFin.CodeFin;
                           }
                        }
                     }
                     else if (salariePoste != null)
                     {
                        //Période de salaires reçus avant le début de l’exercice de calcul de la déclaration, le champ est mis à vide.
                        //Si la date d’entrée du salarié est postérieure au premier jour du trimestre rectifié,
                        //la date d’entrée dans l’établissement est mentionnée.
                        if (changementSituation.DateChangement >= salariePoste.DateEntree)
                        {
                           //Debordement sur trimestre precedent
                           periodeActiviteEnCours.DateDebut = salariePoste.DateEntree;
                        }
                     }
                  }

                  if (periodeActiviteEnCours != null)
                  {
                     // The end change closes the period on its own date, inclusive, unlike a start
                     // change which closes on the day before.
                     periodeActiviteEnCours.MotifFin = changementSituation.Motif;
                     periodeActiviteEnCours.DateFin = changementSituation.DateChangement;
                     resultat.Add(periodeActiviteEnCours);

                     periodeActiviteEnCours = null;
                  }


                  // Unless the change interrupts activity, or its motif is unknown or of type
                  // FinSansTraitement, a new period opens the next day so activity stays
                  // continuous.
                  if ((avecInterruption == false) && ((motifChangement != null) && (motifChangement.Type != AlteTra.CalculsDADSU.Cahier.SxxMotif.TypeMotif.FinSansTraitement)))
                  {
                     //Pas de reprise sur interruption
                     periodeActiviteEnCours = AlteTra.Model.Main.PaieModel.Instance.DeclarationDADSUModel.SalariePeriodeActiviteModel.CreateObject(this) as AlteTra.Model.DeclarationDADSU.ISalariePeriodeActivite;
                     periodeActiviteEnCours.DateDebut = changementSituation.DateChangement.AddDays(1);
                     // For a FinAvecEnTraitement motif the follow-on period starts with that
                     // motif's start code; for other types it starts with no motif.
                     if ((motifChangement != null) && (motifChangement.Type == AlteTra.CalculsDADSU.Cahier.SxxMotif.TypeMotif.FinAvecEnTraitement))
                     {
                        //La continuité des motifs est gérée dans le motif de la fin de période
                        periodeActiviteEnCours.MotifDebut = motifChangement.CodeDebut;
                     }
                  }
               }
            }

            // Remembered for the isolated-period test above.
            previousMotif = changementSituation.Motif;
         }

         // A period still open after the last change is kept even when no end date can be given to
         // it.
         if (periodeActiviteEnCours != null)
         {

            // salariePoste may be null here. A period still open at the
            // end is closed at the exit date only when that date is after its start; otherwise its
            // end stays as it was.
            if (salariePoste != null && salariePoste.DateSortie != null && periodeActiviteEnCours.DateDebut < salariePoste.DateSortie)
            {
               //Débordement - date de sortie
               periodeActiviteEnCours.DateFin = salariePoste.DateSortie;
            }

            resultat.Add(periodeActiviteEnCours);
         }

         // With no usable change at all, the employee gets one period from entry to exit; both
         // dates are null when salariePoste is null.
         if (resultat.Count == 0)
         {
            periodeActiviteEnCours = AlteTra.Model.Main.PaieModel.Instance.DeclarationDADSUModel.SalariePeriodeActiviteModel.CreateObject(this) as AlteTra.Model.DeclarationDADSU.ISalariePeriodeActivite;
            periodeActiviteEnCours.DateDebut = salariePoste?.DateEntree;
            periodeActiviteEnCours.DateFin = salariePoste?.DateSortie;
            resultat.Add(periodeActiviteEnCours);
         }

         // Isolated periods are merged only after every regular period is built, so they never
         // take part in opening or closing a period.
         if (listePeriodesActivitesIsolees != null)
            resultat.AddIfNewFromCollection(listePeriodesActivitesIsolees);

         // Filtering runs when any of the three limits is given; with all three null the list is
         // returned as built.
         if (dateDebut != null || dateFin != null || guidEtablissementsInclus != null)
         {
            Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDADSU.ISalariePeriodeActivite> resultatFiltre = new Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDADSU.ISalariePeriodeActivite>();

            foreach (AlteTra.Model.DeclarationDADSU.ISalariePeriodeActivite periodeActivite in resultat)
            {
               // Keeps periods overlapping the window, reading a missing date on either side as
               // unbounded: for a window of 1 April to 30 June, a period of 10 February to 20 May
               // passes both tests.
               if (dateDebut == null || periodeActivite.DateFin == null || periodeActivite.DateFin >= dateDebut)
               {
                  if (dateFin == null || periodeActivite.DateDebut == null || periodeActivite.DateDebut <= dateFin)
                  {
                     // Clipping changes the period objects themselves: the start is set to
                     // dateDebut and the start motif becomes the default; in the example the
                     // period becomes 1 April to 20 May.
                     if (dateDebut != null)
                     {
                        if (periodeActivite.DateDebut == null || periodeActivite.DateDebut < dateDebut)
                        {
                           periodeActivite.MotifDebut = dadsuBase.GetMotifDebutDefaut();
                           periodeActivite.DateDebut = dateDebut;
                        }
                     }

                     // An end after dateFin, or a missing end, is cut to dateFin with the default
                     // end motif.
                     if (dateFin != null)
                     {
                        if (periodeActivite.DateFin == null || periodeActivite.DateFin > dateFin)
                        {
                           periodeActivite.MotifFin = dadsuBase.GetMotifFinDefaut();
                           periodeActivite.DateFin = dateFin;
                        }
                     }

                     // The establishment is read at the period's end date after clipping, falling
                     // back to the post's current establishment; a period whose establishment is
                     // not listed is dropped, an empty list drops all, and a null salariePoste
                     // skips this test.
                     if (guidEtablissementsInclus != null && salariePoste != null)
                     { 
                        // recupération de l'établissement à la date concernée
                        Guid salEtablissementId = (Guid)AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees.RubriqueDonneePaie.GetFromPaieAtDate(salariePoste, AlteTra.Model.Salaries.CstSalariePoste.IdEtablissement, periodeActivite.DateFin, salariePoste.IdEtablissement);

                        // saut de la période si l'établissement est exclu 
                        if (guidEtablissementsInclus.IndexOf(salEtablissementId) < 0)
                           continue;
                     }
                     // The filtered list replaces the result, so periods outside the window or
                     // establishments are not returned.
                     resultatFiltre.Add(periodeActivite);
                  }
               }
            }

            resultat = resultatFiltre;
         }

         return resultat;
      }

      /// <summary>
      /// Récupère le nom du fichier local à partir du nom de fichier
      /// </summary>
      /// <param name="fileName">Nom de fichier</param>
      /// <returns>Le nom de fichier local</returns>
      private string GetLocalFileName(string fileName)
      {
         // Tries the path produced by the import helper first, then the name as given, returning
         // null when neither file exists.
         string localFilename = AlteTra.Velnefen.ImportPaie.ImportHelpers.ImportHelper.GetLocalPath(fileName);
         if (!System.IO.File.Exists(localFilename))
         {
            //Cas du c/s
            if (System.IO.File.Exists(fileName))
               localFilename = fileName;
            else
               return null;
         }

         return localFilename;
      }

      /// <summary>
      /// When idDadsu is empty a new declaration is created from the file and its id is written
      /// back through ref, so the caller learns which declaration was regenerated.
      /// </summary>
      private void RegenererDADSUVersionPrecedenteImplementation(ref System.Guid idDadsu, string fileName, ref Valdera.Kernel.Core.UbiErrorContainer errorContainer,AlteTra.Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie)
      {
         // A null name here means the file was found neither locally nor at the given path, which
         // is reported as an error and stops the method.
         string localFilename = GetLocalFileName(fileName);
         if (localFilename == null)
         {
            errorContainer.AddError($"{fileName} : Le fichier à importer doit être sur le poste serveur.");
            return;
         }

         // Stays null if loading fails without throwing, in which case nothing below runs and no
         // further error is added here.
         AlteTra.CalculsDADSU.SourceTxt.DADSUTxt dadsuTxt = null;
         try
         {
            // The reader is disposed as soon as the text is loaded, before any declaration is
            // created or regenerated.
            using (AlteTra.CalculsDADSU.Tools.DADSUStreamReader dadsuReader = new AlteTra.CalculsDADSU.Tools.DADSUStreamReader(localFilename))
            {
               dadsuTxt = AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.DADSUPaieV01X_Helper.ChargerDADSUTxt(dadsuReader, ref errorContainer);
            }
         }
         catch (Exception ex)
         {
            // Any read or parse exception becomes one error prefixed with the file name, and the
            // method returns without touching the declaration.
            errorContainer.AddError(fileName + " : " + ex.Message);
            return;
         }
         if (dadsuTxt != null)
         {
            if (idDadsu == Guid.Empty)
            {
               // If creation returns null, idDadsu stays empty and the next test skips
               // regeneration without adding an error.
               Guid? id = AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.DADSUPaieV01X_Helper.CreerDadsu(MainManager, dadsuTxt);
               if (id != null)
               {
                  idDadsu = id.Value;
               }
            }
            if (idDadsu != Guid.Empty)
            {
               // The manager loads the declaration by id; if it finds none, Dadsu is null and
               // nothing is regenerated.
               AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.DADSUPaieManager dadsuManager = new AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.DADSUPaieManager(MainManager, idDadsu,infosLogicielPaie);

               if (dadsuManager.Dadsu != null)
               {
                  // Regeneration receives the parsed file and the payroll software brand, and adds
                  // its own errors to the shared container.
                  dadsuManager.Dadsu.Regenerer_V01X(dadsuTxt, infosLogicielPaie.MarqueLogicielPaie, ref errorContainer);
               }
            }
         }
      }

      /// <summary>
      /// Returns the employee rubrique to use for a value: unchanged if the value is the same,
      /// otherwise either a record found at the closing date that swaps values, or a new record
      /// after the old one is closed; salarie, its SalariePoste and its SalarieDADSU must not be
      /// null.
      /// </summary>
      private AlteTra.Model.DeclarationDADSU.ISalarieDADSURubrique CreationOuArchivageSalarieDADSURubriqueImplementation(AlteTra.Model.Salaries.ISalarie salarie, AlteTra.Model.DeclarationDADSU.ISalarieDADSURubrique sdr, string val, Valdera.Kernel.DateTime.UbiDate date, string numero, bool useDateFin)
      {
         // An identical value leaves everything as it is and returns the same record.
         if (sdr == null || sdr.Valeur != val)
         {
            if (sdr != null)
            {
               // Stays null for the first computed payslip, or when there is no current payslip,
               // so the old record is not given an end date then.
               Valdera.Kernel.DateTime.UbiDate dateFinValidite = null;

               //Calcule de la date de fin de validité uniquement si le bulletin n'est pas le premier bulletin calculé
               AlteTra.Model.Bulletins.IBulletin bulletin = salarie.SalariePoste.BulletinEnCours;
               if (bulletin != null && bulletin.BulletinPrecedent != null)
               {
                  // With a payslip from 1 to 31 March, useDateFin gives 31 March, otherwise the
                  // day before its start, 28 February.
                  dateFinValidite = useDateFin ? bulletin.DateFin : bulletin.DateDebut.AddDays(-1);
               }

               //On regarde s'il y aun bulletin deja crée avec la même valeur
               AlteTra.Model.DeclarationDADSU.ISalarieDADSURubrique nouveauSdr = MainManager.DeclarationDADSUManager.GetSalarieDADSURubriqueBySK(salarie.SalarieDADSU.InstanceId, numero, dateFinValidite);
               // A record already closed at that date receives the old value, and the current
               // record takes the new value instead of a new record being created.
               if (nouveauSdr != null)
               {
                  nouveauSdr.Valeur = sdr.Valeur;
                  sdr.Valeur = val;
                  return sdr;
               }

               // The old record is closed at the computed date, possibly null, before the new
               // record is created.
               sdr.DateFinValidite = dateFinValidite;
            }

            // The new record's validity end is the date argument, not dateFinValidite.
            sdr = MainManager.DeclarationDADSUManager.CreateSalarieDADSURubrique();
            sdr.DateFinValidite = date;
            sdr.IdSalarieDADSU = salarie.SalarieDADSU.InstanceId;
            sdr.Numero = numero;
            sdr.Valeur = val;
         }
         // Returns the new record, or the unchanged one when the value did not change.
         return sdr;
      }

      /// <summary>
      /// Establishment counterpart of the employee versioning above; the closing date comes from
      /// the payroll month rather than a payslip, and etablissement and its EtablissementDADSU must
      /// not be null.
      /// </summary>
      private AlteTra.Model.DeclarationDADSU.IEtablissementDADSURubrique CreationOuArchivageEtablissementDasuRubriqueImplementation(AlteTra.Model.Dossier.IEtablissement etablissement, AlteTra.Model.DeclarationDADSU.IEtablissementDADSURubrique etablissementDadsuRubrique, string valeur, Valdera.Kernel.DateTime.UbiDate date, string numero)
      {
         if (etablissementDadsuRubrique == null || etablissementDadsuRubrique.Valeur != valeur)
         {
            if (etablissementDadsuRubrique != null)
            {
               Valdera.Kernel.DateTime.UbiDate dateFinValidite = null;
               // The closing date is the last day of the month before the current payroll month: a
               // month starting 1 May gives 30 April.
               Valdera.Kernel.DateTime.UbiDate datePremierePaie = MainManager.DossierManager.Societe.DatePremierePaieReelle;
               // datePaieCourante is read without a null check, so DebutMoisPaie must return a
               // date here.
               Valdera.Kernel.DateTime.UbiDate datePaieCourante = AlteTra.Model.Main.PaieOutils.DebutMoisPaie(MainManager);

               //Ne rien renseigner s'il s'agit de la première paie
               if (datePremierePaie != null && datePremierePaie.EndOfMonth != datePaieCourante.EndOfMonth)
                  dateFinValidite = datePaieCourante.AddMonths(-1).EndOfMonth;

               // Looks for a record already closed at that date, or for the current open record
               // when dateFinValidite stayed null.
               AlteTra.Model.DeclarationDADSU.IEtablissementDADSURubrique nouvelleEtablissementRubrique = MainManager.DeclarationDADSUManager.GetEtablissementDADSURubriqueBySK(etablissement.EtablissementDADSU.InstanceId, numero, dateFinValidite);
               if (nouvelleEtablissementRubrique != null)
               {
                  // A record found there takes the old value and the current record takes the new
                  // one, so no new record is created.
                  nouvelleEtablissementRubrique.Valeur = etablissementDadsuRubrique.Valeur;
                  etablissementDadsuRubrique.Valeur = valeur;
                  return etablissementDadsuRubrique;
               }

               // Otherwise the old record is closed at the computed date and a new record is
               // created with the date argument as its end.
               etablissementDadsuRubrique.DateFinValidite = dateFinValidite;
            }
            etablissementDadsuRubrique = MainManager.DeclarationDADSUManager.CreateEtablissementDADSURubrique();
            etablissementDadsuRubrique.DateFinValidite = date;
            etablissementDadsuRubrique.IdEtablissementDADSU = etablissement.EtablissementDADSU.InstanceId;
            etablissementDadsuRubrique.Numero = numero;
            etablissementDadsuRubrique.Valeur = valeur;
         }
         return etablissementDadsuRubrique;
      }

      /// <summary>
      /// Keeps a single open record, with no end date, per establishment declaration and variable,
      /// and archives the previous value at the end of the month before dateFin when the value
      /// changes.
      /// </summary>
      private void CreationOuArchivageEtablissementDasuRubriqueImplementation(AlteTra.Model.DeclarationDADSU.IEtablissementDADSU etablissementDadsu, string nomVariableDadsu, string valeur, Valdera.Kernel.DateTime.UbiDate dateFin)
      {
         // A null date in the lookup selects the open record.
         AlteTra.Model.DeclarationDADSU.IEtablissementDADSURubrique objetPaieDADSURubrique = MainManager.DeclarationDADSUManager.GetEtablissementDADSURubriqueBySK(etablissementDadsu.InstanceId, nomVariableDadsu, null);
         // With no open record, one is created holding the value and no archive is made.
         if (objetPaieDADSURubrique == null)
         {
            //Pas de variable DADSU pour l'établissement - on la crée
            objetPaieDADSURubrique = CreeVariableDADSU(etablissementDadsu.InstanceId, nomVariableDadsu, null);
            objetPaieDADSURubrique.Valeur = valeur;
         }
         else if (valeur != objetPaieDADSURubrique.Valeur)
         {
            //*** Gestion de la date de fin renseignée - on vérifie s'il y a déjà un enregistrement contenant la valeur
            AlteTra.Model.DeclarationDADSU.IEtablissementDADSURubrique rubriqueCopie = MainManager.DeclarationDADSUManager.GetEtablissementDADSURubriqueBySK(etablissementDadsu.InstanceId, nomVariableDadsu, dateFin.AddMonths(-1).EndOfMonth);
            // A record already closed at the end of the previous month, or the first real payroll
            // falling in dateFin's month, means the value is overwritten in place; dateFin must
            // not be null once the value differs.
            if (rubriqueCopie != null || MainManager.DossierManager.Societe.DatePremierePaieReelle == dateFin.BegOfMonth)
               objetPaieDADSURubrique.Valeur = valeur;
            else
            {
               // For dateFin 30 June the open record is closed at 31 May, keeping the old value as
               // history.
               objetPaieDADSURubrique.DateFinValidite = dateFin.AddMonths(-1).EndOfMonth;
               //Puis on cherche à savoir s'il y a une rubrique DADSU courante
               AlteTra.Model.DeclarationDADSU.IEtablissementDADSURubrique nouvelleRubrique = MainManager.DeclarationDADSUManager.GetEtablissementDADSURubriqueBySK(etablissementDadsu.InstanceId, nomVariableDadsu, null);
               // The lookup is run again for a record with no end date, and one is created only if
               // none is found.
               if (nouvelleRubrique == null)
               {
                  //Pas de variable DADSU pour l'établissement - on la crée
                  nouvelleRubrique = CreeVariableDADSU(etablissementDadsu.InstanceId, nomVariableDadsu, null);
               }
               // The new value goes to the open record, whether found or just created.
               nouvelleRubrique.Valeur = valeur;
            }
         }
      }

      /// <summary>
      /// Creates an establishment rubrique with its owner, variable name and validity end; the
      /// value is left to the caller.
      /// </summary>
      private AlteTra.Model.DeclarationDADSU.IEtablissementDADSURubrique CreeVariableDADSU(System.Guid etablissementDadsu, string nomVariableDadsu, Valdera.Kernel.DateTime.UbiDate dateFinValidite)
      {
         AlteTra.Model.DeclarationDADSU.IEtablissementDADSURubrique objetPaieDADSURubrique;
         //Pas de variable DADSU pour l'établissement - on la crée
         objetPaieDADSURubrique = MainManager.DeclarationDADSUManager.CreateEtablissementDADSURubrique();
         objetPaieDADSURubrique.DateFinValidite = dateFinValidite;
         objetPaieDADSURubrique.Numero = nomVariableDadsu;
         objetPaieDADSURubrique.IdEtablissementDADSU = etablissementDadsu;
         return objetPaieDADSURubrique;
      }
   }
}
