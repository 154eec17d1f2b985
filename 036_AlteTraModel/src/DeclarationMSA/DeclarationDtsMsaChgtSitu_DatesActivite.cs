/*
 * Models one PE21 situation-change line: a new activity start date, a new end date and a
 * contract-rupture reason. Each is held as a current value and an initial value inside a ChampsMSA
 * field. InitFromObject loads these from a persisted line and CopyToObject writes them back.
 * CreateObject builds a new persisted line through the manager factory and stamps it with this
 * entity's id. GetListeChampsFluxDTSMSA lays the fields out in the fixed order of one flat-file
 * record.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationMSA
{
    [Serializable()]
    public class DeclarationDtsMsaChgtSitu_DatesActivite : DeclarationDtsMsaChangementSituation
    {
        // Les champs de DeclarationDtsMsaChgtSitu_DatesActivite
        //=========================================================================================================
        public ChampsMSADate ChampsDateDebutActivite = new ChampsMSADate(8);
        public ChampsMSADate ChampsDateFinActivite = new ChampsMSADate(8);
        public ChampsMSAString ChampsMotifRuptureContratTravail = new ChampsMSAString(3);


        /// <summary>
        /// The same literal is written into the flat record below, and
        /// DeclarationDtsMsaSalarie.GetDateSignificative tests it to pick NouvelleDateDebut as this
        /// line's sorting date.
        /// </summary>
        public override string CodeArticle => "PE21";
        
        // Les propriétés de DeclarationDtsMsaChgtSitu_DatesActivite
        //=========================================================================================================
        public override string Libelle =>
            "Changement de date d'activité : Du " + PaieOutils.DateCourte(NouvelleDateDebut) + " au " + PaieOutils.DateCourte(NouvelleDateFin);
        //=========================================================================================================
        public DateTime? NouvelleDateDebut { get { return ChampsDateDebutActivite.Valeur; } set { ChampsDateDebutActivite.Valeur = value; } }
        //=========================================================================================================
        public DateTime? NouvelleDateDebutInitiale { get { return ChampsDateDebutActivite.ValeurInitiale; } set { ChampsDateDebutActivite.ValeurInitiale = value; } }
        //=========================================================================================================
        public DateTime? NouvelleDateFin { get { return ChampsDateFinActivite.Valeur; } set { ChampsDateFinActivite.Valeur = value; } }
        //=========================================================================================================
        public DateTime? NouvelleDateFinInitiale { get { return ChampsDateFinActivite.ValeurInitiale; } set { ChampsDateFinActivite.ValeurInitiale = value; } }
        //=========================================================================================================
        public string MotifRuptureContratTravail { get { return ChampsMotifRuptureContratTravail.Valeur; } set { ChampsMotifRuptureContratTravail.Valeur = value; } }
        //=========================================================================================================
        public string MotifRuptureContratTravailInitiale { get { return ChampsMotifRuptureContratTravail.ValeurInitiale; } set { ChampsMotifRuptureContratTravail.ValeurInitiale = value; } }
        //=========================================================================================================

        // Constructeur
        //=========================================================================================================
        public DeclarationDtsMsaChgtSitu_DatesActivite(DeclarationDtsMsa declaration, ILigneMSAAncetre ligneDeclaration, DeclarationDtsMsaSalarie msaSalarie)
            : base(declaration, ligneDeclaration, msaSalarie)
        {
            // Binds the rupture-reason field to its PE21 table, looked up by name in the
            // declaration's protocol tables.
            ChampsMotifRuptureContratTravail.Table = Declaration.TablesProtocoleMSA.GetTable("PE21_MotifRuptureContratTravail");
        }
        //=========================================================================================================
        public override void AjouteChampsListe()
        {
            // The parent's fields are appended first, so this line's three fields follow the
            // common employee fields in ListeChampsDTSMSA.
            base.AjouteChampsListe();

            //On ajoute les champs propre à ce type de ligne MSA
            ListeChampsDTSMSA.Add(ChampsDateDebutActivite);
            ListeChampsDTSMSA.Add(ChampsDateFinActivite);
            ListeChampsDTSMSA.Add(ChampsMotifRuptureContratTravail);
        }

        //=========================================================================================================
        protected override ILigneMSAAncetre GetNewObject(IPaieMainManager mainManager)
        {
            // Supplies the persisted line type for this article through the declaration manager's
            // factory.
            return mainManager.DeclarationMSAManager.CreateLigneMSASituationDatesActivite();
        }

        //=========================================================================================================
        public override ILigneMSAAncetre CreateObject(IPaieMainManager mainManager)
        {
            // The line built by the base is cast to ILigneMSASituationDatesActivite so this
            // entity's IdMSAEntite can be copied onto it before it is returned.
            ILigneMSAAncetre ligneMSA = base.CreateObject(mainManager);
            // On remplit les valeurs du DTS avec son identifiant
            (ligneMSA as ILigneMSASituationDatesActivite).IdMSAEntite = IdMSAEntite;
            return ligneMSA;
        }
        //=========================================================================================================
        public override List<ChampsMSABase> GetListeChampsFluxDTSMSA(List<ChampsMSABase> listeChamps, ref int nbLignes)
        {
            // When the caller passes a list, the fields are appended to it so several records can
            // be chained into one output; with null, a new list is started.
            List<ChampsMSABase> ListeRetour = null;
            if (listeChamps == null)
                ListeRetour = new List<ChampsMSABase>();
            else
                ListeRetour = listeChamps;

            ListeRetour.Add(ChampsIdMSAEntreprise);
            ListeRetour.Add(ChampsIdMSAEtablissement);
            ListeRetour.Add(ChampsCodeActiviteProfessionnelle);
            // A width-only field with no value set here, placed between the activity code and the
            // article code.
            ListeRetour.Add(new ChampsMSAString(2));
            // The literal article code takes its width from its own length, so it occupies exactly
            // four characters.
            ListeRetour.Add(new ChampsMSAString("PE21", "PE21".Length));
            ListeRetour.Add(ChampsIdentifiantSalarie);
            ListeRetour.Add(ChampsNomSalarie);
            ListeRetour.Add(ChampsPrenomSalarie);
            ListeRetour.Add(ChampsDateNaissance);
            ListeRetour.Add(ChampsDateDebutActivite);
            ListeRetour.Add(ChampsDateFinActivite);
            ListeRetour.Add(ChampsMotifRuptureContratTravail);
            // A width-78 field with no value set here; the CRLF field after it ends the record.
            ListeRetour.Add(new ChampsMSAString(78));
            ListeRetour.Add(new ChampsMSAString("\r\n", "\r\n".Length));

            // Each call emits one record line, so the caller's counter grows by one; for example,
            // nbLignes 5 becomes 6.
            nbLignes = nbLignes + 1;
            return ListeRetour;
        }

        //=========================================================================================================
        public override void InitFromObject(ILigneMSAAncetre ligneDeclaration)
        {
            // The base loads the common fields first; the cast then expects the persisted line to
            // be an ILigneMSASituationDatesActivite.
            base.InitFromObject(ligneDeclaration);
            ILigneMSASituationDatesActivite ligneDecSituDatesActivite = ligneDeclaration as ILigneMSASituationDatesActivite;

            // Each field receives the persisted current value and the persisted initial value as a
            // pair.
            ChampsDateDebutActivite.InitValeurs(ligneDecSituDatesActivite.DateDebutActivite, ligneDecSituDatesActivite.DateDebutActiviteInitiale);
            ChampsDateFinActivite.InitValeurs(ligneDecSituDatesActivite.DateFinActivite, ligneDecSituDatesActivite.DateFinActiviteInitiale);
            ChampsMotifRuptureContratTravail.InitValeurs(ligneDecSituDatesActivite.MotifRuptureContratTravail, ligneDecSituDatesActivite.MotifRuptureContratTravailInitial);
        }

        //=========================================================================================================
        public override void CopyToObject(ILigneMSAAncetre ligneDeclaration, int indiceLignes, bool avecValeursInitiales)
        {
            // The base writes the common fields before the three PE21 fields are handled.
            base.CopyToObject(ligneDeclaration, indiceLignes, avecValeursInitiales);

            ILigneMSASituationDatesActivite ligneDecSituDatesActivite = ligneDeclaration as ILigneMSASituationDatesActivite;
            // Only non-null values are written, so a cleared date leaves the target's existing
            // date in place rather than clearing it.
            if (this.NouvelleDateDebut != null)
                ligneDecSituDatesActivite.DateDebutActivite = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(this.NouvelleDateDebut);
            // Initial values are copied only when the caller asks for them; with
            // avecValeursInitiales false, only the current dates and reason reach the target.
            if (avecValeursInitiales)
            { 
                if (this.NouvelleDateDebutInitiale != null)
                    ligneDecSituDatesActivite.DateDebutActiviteInitiale = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(this.NouvelleDateDebutInitiale);
            }
            if (this.NouvelleDateFin != null)
                ligneDecSituDatesActivite.DateFinActivite = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(this.NouvelleDateFin);
            if (avecValeursInitiales)
            {
                if (this.NouvelleDateFinInitiale != null)
                    ligneDecSituDatesActivite.DateFinActiviteInitiale = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(this.NouvelleDateFinInitiale);
            }
            // The reason follows the same rule: null leaves the target's reason unchanged.
            if (this.MotifRuptureContratTravail != null)
                ligneDecSituDatesActivite.MotifRuptureContratTravail = this.MotifRuptureContratTravail;
            if (avecValeursInitiales)
            { 
                // The test is on the initial reason, which is the value copied here.
                if (this.MotifRuptureContratTravailInitiale != null)
                    ligneDecSituDatesActivite.MotifRuptureContratTravailInitial = this.MotifRuptureContratTravailInitiale;
            }
        }
    }
}
