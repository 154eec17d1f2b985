/*
 * Base for declaration lines that carry an employee's identity: identifier, surname, first name
 * and birth date. Each is a width-limited field holding a current and an initial value.
 * InitFromObject fills these, plus the inherited activity-code and establishment fields, from a
 * persisted ILigneMSASalarie. CopyToObject writes them back, copying initial values only on
 * request.
 */
using System;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationMSA
{
    [Serializable()]
    public class DeclarationDtsMsaLigneSalarie : DeclarationDtsMsaBase
    {
        // Les propriétés de la classe DeclarationDtsMsaLigneSalarie
        //=========================================================================================================
        public string IdentifiantSalarie { get { return ChampsIdentifiantSalarie.Valeur; } set { ChampsIdentifiantSalarie.Valeur = value; } }
        //=========================================================================================================
        public string IdentifiantSalarieInitial { get { return ChampsIdentifiantSalarie.ValeurInitiale; } set { ChampsIdentifiantSalarie.ValeurInitiale = value; } }
        //=========================================================================================================
        public string NomSalarie { get { return ChampsNomSalarie.Valeur; } set { ChampsNomSalarie.Valeur = value; } }
        //=========================================================================================================
        public string NomSalarieInitial { get { return ChampsNomSalarie.ValeurInitiale; } set { ChampsNomSalarie.ValeurInitiale = value; } }
        //=========================================================================================================
        public string PrenomSalarie { get { return ChampsPrenomSalarie.Valeur; } set { ChampsPrenomSalarie.Valeur = value; } }
        //=========================================================================================================
        public string PrenomSalarieInitial { get { return ChampsPrenomSalarie.ValeurInitiale; } set { ChampsPrenomSalarie.ValeurInitiale = value; } }
        //=========================================================================================================
        public DateTime? DateNaissance { get { return ChampsDateNaissance.Valeur; } set { ChampsDateNaissance.Valeur = value; } }
        //=========================================================================================================
        public DateTime? DateNaissanceInitiale { get { return ChampsDateNaissance.ValeurInitiale; } set { ChampsDateNaissance.ValeurInitiale = value; } }
        //=========================================================================================================
        public override string Libelle => (NomSalarie + " " + PrenomSalarie);

        // Les champs de DeclarationDtsMsaLigneSalarie
        //=========================================================================================================
        public ChampsMSAString ChampsIdentifiantSalarie = new ChampsMSAString(13);
        //=========================================================================================================
        public ChampsMSAString ChampsNomSalarie = new ChampsMSAString(25);
        //=========================================================================================================
        public ChampsMSAString ChampsPrenomSalarie = new ChampsMSAString(20);
        //=========================================================================================================
        public ChampsMSADate ChampsDateNaissance = new ChampsMSADate(8);

        /// <summary>
        /// Holds the employee object passed at construction; it is set once, in the constructor.
        /// </summary>
        private DeclarationDtsMsaSalarie _msaSalarie = null;

        // Constructeur
        //=========================================================================================================
        protected DeclarationDtsMsaLigneSalarie(DeclarationDtsMsa declaration, ILigneMSAAncetre ligneDeclaration, DeclarationDtsMsaSalarie msaSalarie)
            : base(declaration, ligneDeclaration)
        {
                this._msaSalarie = msaSalarie;
        }

        //=========================================================================================================
        public override void AjouteChampsListe()
        {
            // Base fields come first, then identifier, surname, first name and birth date in that
            // order, which fixes their position in ListeChampsDTSMSA.
            base.AjouteChampsListe();

            // Les spécifiques de cette classe
            ListeChampsDTSMSA.Add(ChampsIdentifiantSalarie);
            ListeChampsDTSMSA.Add(ChampsNomSalarie);
            ListeChampsDTSMSA.Add(ChampsPrenomSalarie);
            ListeChampsDTSMSA.Add(ChampsDateNaissance);
        }
        //=========================================================================================================
        public override void InitFromObject(ILigneMSAAncetre ligneDeclaration)
        {
            // The base loads its own fields first; the employee line's values are applied after
            // it.
            base.InitFromObject(ligneDeclaration);

            // Precondition: the persisted line must implement ILigneMSASalarie, since the as-cast
            // yields null otherwise and every following line dereferences it.
            ILigneMSASalarie ligneDtsMSASalarie = ligneDeclaration as ILigneMSASalarie;
            // Activity code and establishment id sit in inherited fields but are loaded here from
            // the employee line, each with its persisted initial value.
            ChampsCodeActiviteProfessionnelle.InitValeurs(ligneDtsMSASalarie.CodeActiviteProfessionnelle, ligneDtsMSASalarie.CodeActiviteProfessionnelleInitial);
            ChampsDateNaissance.InitValeurs(ligneDtsMSASalarie.DateNaissance, ligneDtsMSASalarie.DateNaissanceInitiale);
            ChampsIdMSAEtablissement.InitValeurs(ligneDtsMSASalarie.IdentifiantEtablissement, ligneDtsMSASalarie.IdentifiantEtablissementInitial);
            // Identifier, surname and first name load both of their values from the line, and
            // Libelle then joins the current surname and first name with one space.
            ChampsIdentifiantSalarie.InitValeurs(ligneDtsMSASalarie.IdentifiantSalarie, ligneDtsMSASalarie.IdentifiantSalarieInitial);
            ChampsNomSalarie.InitValeurs(ligneDtsMSASalarie.NomSalarie, ligneDtsMSASalarie.NomSalarieInitial);
            ChampsPrenomSalarie.InitValeurs(ligneDtsMSASalarie.PrenomSalarie, ligneDtsMSASalarie.PrenomSalarieInitial);
            
        }
        //=========================================================================================================
        public override void CopyToObject(ILigneMSAAncetre ligneDeclaration, int indiceLignes, bool avecValeursInitiales)
        {
            // The base writes its own fields before the employee fields below.
            base.CopyToObject(ligneDeclaration, indiceLignes, avecValeursInitiales);

            ILigneMSASalarie ligneDtsMSAsalarie = ligneDeclaration as ILigneMSASalarie;
            // Values are written even when null, so clearing a field here clears it on the target,
            // unlike the null-skipping copy in the PE21 subclass.
            ligneDtsMSAsalarie.CodeActiviteProfessionnelle = this.CodeActiviteProfessionnelle;
            // Each initial value is copied only when avecValeursInitiales is true, so a plain save
            // leaves the target's initial values as they were.
            if (avecValeursInitiales)
                ligneDtsMSAsalarie.CodeActiviteProfessionnelleInitial = this.CodeActiviteProfessionnelleInitial;

            // Birth dates pass through UbiDate.FromNullableDateTime to reach the persisted line's
            // date type.
            ligneDtsMSAsalarie.DateNaissance = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(this.DateNaissance);
            if (avecValeursInitiales)
                ligneDtsMSAsalarie.DateNaissanceInitiale = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(this.DateNaissanceInitiale);

            // The inherited IdMSAEtablissement value is stored as the line's
            // IdentifiantEtablissement.
            ligneDtsMSAsalarie.IdentifiantEtablissement = this.IdMSAEtablissement;
            if (avecValeursInitiales)
                ligneDtsMSAsalarie.IdentifiantEtablissementInitial = this.IdMSAEtablissementInitial;

            ligneDtsMSAsalarie.IdentifiantSalarie = this.IdentifiantSalarie;
            if (avecValeursInitiales)
                ligneDtsMSAsalarie.IdentifiantSalarieInitial = this.IdentifiantSalarieInitial;

            ligneDtsMSAsalarie.NomSalarie = this.NomSalarie;
            if (avecValeursInitiales)
                ligneDtsMSAsalarie.NomSalarieInitial = this.NomSalarieInitial;

            ligneDtsMSAsalarie.PrenomSalarie = this.PrenomSalarie;
            if (avecValeursInitiales)
                ligneDtsMSAsalarie.PrenomSalarieInitial = this.PrenomSalarieInitial;
            
        }
    }
}
