using System;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    /// <summary>
    /// Objet de l'état DetailMontantsDucsReport.
    /// </summary>
    public class DetailMontantsDucsBO
    {
        /// <summary>
        /// Code établissement.
        /// </summary>
        public string CodeEtablissement { get; set; } = string.Empty;
        /// <summary>
        /// Raison sociale.
        /// </summary>
        public string RaisonSociale { get; set; } = string.Empty; 
        /// <summary>
        /// Numéro de fraction.
        /// </summary>
        public string NumeroFraction { get; set; } = string.Empty; 
        /// <summary>
        /// Siret. 
        /// </summary>
        public string SiretAffectation { get; set; } = string.Empty; 
        /// <summary>
        /// Libellé OPS. 
        /// </summary>
        public string LibelleOPS { get; set; } = string.Empty; 
        /// <summary>
        /// Libellé CTP. 
        /// </summary>
        public string LibelleCtp { get; set; } = string.Empty; 
        /// <summary>
        /// Type de montant. 
        /// </summary>
        public string TypeMontant { get; set; } = string.Empty; 
        /// <summary>
        /// Qualifiant assiette. 
        /// </summary>
        public string QualifiantAssiette { get; set; } = string.Empty; 
        /// <summary>
        /// Taux AT.
        /// </summary>
        public decimal? TauxAT { get; set; } = null; 
        /// <summary>
        /// Code Insee de la déclaration.
        /// </summary>
        public string CodeInseeDeclaration { get; set; } = string.Empty; 
        /// <summary>
        /// Mois de la déclaration.
        /// </summary>
        public string MoisDeclaration { get; set; } = string.Empty; 
        /// <summary>
        /// Date de début du bulletin.
        /// </summary>
        public string DateDebutBordereau { get; set; } = string.Empty; 
        /// <summary>
        /// Date de fin du bulletin.
        /// </summary>
        public string DateFinBordereau { get; set; } = string.Empty; 
        /// <summary>
        /// Montant pour la déclaration.
        /// </summary>
        public decimal?[] MontantsDeclarations { get; set; } = new decimal?[36];
        /// <summary>
        /// Montant pour les bulletins.
        /// </summary>
        public decimal?[] MontantsBulletins { get; } = new decimal?[36];
        /// <summary>
        /// Montant pour la déclaration / Timerstre.
        /// </summary>
        public decimal?[] MontantsDeclarationsByTimerstre { get; set; } = new decimal?[12];
        /// <summary>
        /// Est bordereau de régule.
        /// </summary>
        public bool?[] IsBordereauxReguls { get; set; } = new bool?[36];
        /// <summary>
        /// Matricule.
        /// </summary>
        public string Matricule { get; set; } = string.Empty; 
        /// <summary>
        /// Nom du salarié.
        /// </summary>
        public string NomSalarie { get; set; } = string.Empty; 
        /// <summary>
        /// Prenom du salarié.
        /// </summary>
        public string PrenomSalarie { get; set; } = string.Empty; 
        /// <summary>
        /// Nom complet du salarié.
        /// </summary>
        public string FullNameSalarie { get; set; } = string.Empty; 
        /// <summary>
        /// Numéro de rubrique.
        /// </summary>
        public string NumeroRubrique { get; set; } = string.Empty; 
        /// <summary>
        /// Assiette agrégée.
        /// </summary>
        public decimal? AssietteAgregeeDeclaration { get; set; } = null; 
        /// <summary>
        /// l'attribut de cotisation assoscié.
        /// </summary>
        public decimal? CotisationAgregeeDeclaration { get; set; } = null; 
        /// <summary>
        /// Assiette.
        /// </summary>
        public decimal? Assiette { get; set; } = null; 
        /// <summary>
        /// Cotisation.
        /// </summary>
        public decimal? Cotisation { get; set; } = null; 
        /// <summary>
        /// Montant déclaration 1.
        /// </summary>
        public decimal? MontantDeclaration0 => MontantsDeclarations[0]; 
        /// <summary>
        /// Montant déclaration 1.
        /// </summary>
        public decimal? MontantDeclaration1 => MontantsDeclarations[1]; 
        /// <summary>
        /// Montant déclaration 2.
        /// </summary>
        public decimal? MontantDeclaration2 => MontantsDeclarations[2]; 
        /// <summary>
        /// Montant déclaration 3.
        /// </summary>
        public decimal? MontantDeclaration3 => MontantsDeclarations[3]; 
        /// <summary>
        /// Montant déclaration 4.
        /// </summary>
        public decimal? MontantDeclaration4 => MontantsDeclarations[4]; 
        /// <summary>
        /// Montant déclaration 5.
        /// </summary>
        public decimal? MontantDeclaration5 => MontantsDeclarations[5]; 
        /// <summary>
        /// Montant déclaration 6.
        /// </summary>
        public decimal? MontantDeclaration6 => MontantsDeclarations[6]; 
        /// <summary>
        /// Montant déclaration 7.
        /// </summary>
        public decimal? MontantDeclaration7 => MontantsDeclarations[7]; 
        /// <summary>
        /// Montant déclaration 8.
        /// </summary>
        public decimal? MontantDeclaration8 => MontantsDeclarations[8]; 
        /// <summary>
        /// Montant déclaration 9.
        /// </summary>
        public decimal? MontantDeclaration9 => MontantsDeclarations[9]; 
        /// <summary>
        /// Montant déclaration 10.
        /// </summary>
        public decimal? MontantDeclaration10 => MontantsDeclarations[10]; 
        /// <summary>
        /// Montant déclaration 11.
        /// </summary>
        public decimal? MontantDeclaration11 => MontantsDeclarations[11]; 
        /// <summary>
        /// Montant déclaration 12.
        /// </summary>
        public decimal? MontantDeclaration12 => MontantsDeclarations[12];
        /// <summary>
        /// Montant bulletin 1.
        /// </summary>
        public decimal? MontantBulletin0 => MontantsBulletins[0]; 
        /// <summary>
        /// Montant bulletin 1.
        /// </summary>
        public decimal? MontantBulletin1 => MontantsBulletins[1]; 
        /// <summary>
        /// Montant bulletin 2.
        /// </summary>
        public decimal? MontantBulletin2 => MontantsBulletins[2]; 
        /// <summary>
        /// Montant bulletin 3.
        /// </summary>
        public decimal? MontantBulletin3 => MontantsBulletins[3]; 
        /// <summary>
        /// Montant bulletin 4.
        /// </summary>
        public decimal? MontantBulletin4 => MontantsBulletins[4]; 
        /// <summary>
        /// Montant bulletin 5.
        /// </summary>
        public decimal? MontantBulletin5 => MontantsBulletins[5]; 
        /// <summary>
        /// Montant bulletin 6.
        /// </summary>
        public decimal? MontantBulletin6 => MontantsBulletins[6]; 
        /// <summary>
        /// Montant bulletin 7.
        /// </summary>
        public decimal? MontantBulletin7 => MontantsBulletins[7]; 
        /// <summary>
        /// Montant bulletin 8.
        /// </summary>
        public decimal? MontantBulletin8 => MontantsBulletins[8]; 
        /// <summary>
        /// Montant bulletin 9.
        /// </summary>
        public decimal? MontantBulletin9 => MontantsBulletins[9]; 
        /// <summary>
        /// Montant bulletin 10.
        /// </summary>
        public decimal? MontantBulletin10 => MontantsBulletins[10]; 
        /// <summary>
        /// Montant bulletin 11.
        /// </summary>
        public decimal? MontantBulletin11 => MontantsBulletins[11]; 
        /// <summary>
        /// Montant bulletin 12.
        /// </summary>
        public decimal? MontantBulletin12 => MontantsBulletins[12];
        /// <summary>
        /// Montant déclaration tri 1.
        /// </summary>
        public decimal? MontantDeclarationByTimerstre0 => MontantsDeclarationsByTimerstre[0]; 
        /// <summary>
        /// Montant déclaration tri 2.
        /// </summary>
        public decimal? MontantDeclarationByTimerstre1 => MontantsDeclarationsByTimerstre[1]; 
        /// <summary>
        /// Montant déclaration tri 3.
        /// </summary>
        public decimal? MontantDeclarationByTimerstre2 => MontantsDeclarationsByTimerstre[2]; 
        /// <summary>
        /// Montant déclaration tri 4.
        /// </summary>
        public decimal? MontantDeclarationByTimerstre3 => MontantsDeclarationsByTimerstre[3]; 
        /// <summary>
        /// Montant déclaration tri 5.
        /// </summary>
        public decimal? MontantDeclarationByTimerstre4 => MontantsDeclarationsByTimerstre[4]; 
        /// <summary>
        /// Montant déclaration tri 6.
        /// </summary>
        public decimal? MontantDeclarationByTimerstre5 => MontantsDeclarationsByTimerstre[5]; 
        /// <summary>
        /// Montant déclaration tri 7.
        /// </summary>
        public decimal? MontantDeclarationByTimerstre6 => MontantsDeclarationsByTimerstre[6]; 
        /// <summary>
        /// Montant déclaration tri 8.
        /// </summary>
        public decimal? MontantDeclarationByTimerstre7 => MontantsDeclarationsByTimerstre[7]; 
        /// <summary>
        /// Montant déclaration tri 9.
        /// </summary>
        public decimal? MontantDeclarationByTimerstre8 => MontantsDeclarationsByTimerstre[8]; 
        /// <summary>
        /// Montant déclaration tri 10.
        /// </summary>
        public decimal? MontantDeclarationByTimerstre9 => MontantsDeclarationsByTimerstre[9]; 
        /// <summary>
        /// Montant déclaration tri 11.
        /// </summary>
        public decimal? MontantDeclarationByTimerstre10 => MontantsDeclarationsByTimerstre[10]; 
        /// <summary>
        /// Montant déclaration tri 12.
        /// </summary>
        public decimal? MontantDeclarationByTimerstre11 => MontantsDeclarationsByTimerstre[11]; 
        /// <summary>
        /// Total des montants de déclaration.
        /// </summary>
        public decimal? TotalMontantDeclaration { get; set; } = null; 
        /// <summary>
        /// Total des montants des bulletins.
        /// </summary>
        public decimal? TotalMontantBulletin { get; set; } = null;
        /// <summary>
        /// Tire du Lignes de cotisation agrégées pour comparer.
        /// </summary>
        public int RangTireColonne { get; set; } = 0;  

        /// <summary>
        /// Est bordereau de régule 1.
        /// </summary>
        public bool? IsBordereauxRegul0 => IsBordereauxReguls[0]; 
        /// <summary>
        /// Est bordereau de régule 2.
        /// </summary>
        public bool? IsBordereauxRegul1 => IsBordereauxReguls[1]; 
        /// <summary>
        /// Est bordereau de régule 3.
        /// </summary>
        public bool? IsBordereauxRegul2 => IsBordereauxReguls[2]; 
        /// <summary>
        /// Est bordereau de régule 4.
        /// </summary>
        public bool? IsBordereauxRegul3 => IsBordereauxReguls[3]; 
        /// <summary>
        /// Est bordereau de régule 5.
        /// </summary>
        public bool? IsBordereauxRegul4 => IsBordereauxReguls[4]; 
        /// <summary>
        /// Est bordereau de régule 6.
        /// </summary>
        public bool? IsBordereauxRegul5 => IsBordereauxReguls[5]; 
        /// <summary>
        /// Est bordereau de régule 7.
        /// </summary>
        public bool? IsBordereauxRegul6 => IsBordereauxReguls[6]; 
        /// <summary>
        /// Est bordereau de régule 8.
        /// </summary>
        public bool? IsBordereauxRegul7 => IsBordereauxReguls[7]; 
        /// <summary>
        /// Est bordereau de régule 9.
        /// </summary>
        public bool? IsBordereauxRegul8 => IsBordereauxReguls[8]; 
        /// <summary>
        /// Est bordereau de régule 10.
        /// </summary>
        public bool? IsBordereauxRegul9 => IsBordereauxReguls[9]; 
        /// <summary>
        /// Est bordereau de régule 11.
        /// </summary>
        public bool? IsBordereauxRegul10 => IsBordereauxReguls[10]; 
        /// <summary>
        /// Est bordereau de régule 12.
        /// </summary>
        public bool? IsBordereauxRegul11 => IsBordereauxReguls[11]; 
        /// <summary>
        /// Est bordereau de régule 13.
        /// </summary>
        public bool? IsBordereauxRegul12 => IsBordereauxReguls[12]; 
        /// <summary>
        /// Est bordereau de régule 14.
        /// </summary>
        public bool? IsBordereauxRegul13 => IsBordereauxReguls[13]; 
        /// <summary>
        /// Est bordereau de régule 15.
        /// </summary>
        public bool? IsBordereauxRegul14 => IsBordereauxReguls[14]; 
        /// <summary>
        /// Est bordereau de régule 16.
        /// </summary>
        public bool? IsBordereauxRegul15 => IsBordereauxReguls[15]; 
        /// <summary>
        /// Est bordereau de régule 17.
        /// </summary>
        public bool? IsBordereauxRegul16 => IsBordereauxReguls[16]; 
        /// <summary>
        /// Est bordereau de régule 18.
        /// </summary>
        public bool? IsBordereauxRegul17 => IsBordereauxReguls[17]; 
        /// <summary>
        /// Est bordereau de régule 19.
        /// </summary>
        public bool? IsBordereauxRegul18 => IsBordereauxReguls[18]; 
        /// <summary>
        /// Est bordereau de régule 20.
        /// </summary>
        public bool? IsBordereauxRegul19 => IsBordereauxReguls[19]; 
        /// <summary>
        /// Est bordereau de régule 21.
        /// </summary>
        public bool? IsBordereauxRegul20 => IsBordereauxReguls[20]; 
        /// <summary>
        /// Est bordereau de régule 22.
        /// </summary>
        public bool? IsBordereauxRegul21 => IsBordereauxReguls[21]; 
        /// <summary>
        /// Est bordereau de régule 23.
        /// </summary>
        public bool? IsBordereauxRegul22 => IsBordereauxReguls[22]; 
        /// <summary>
        /// Est bordereau de régule 24.
        /// </summary>
        public bool? IsBordereauxRegul23 => IsBordereauxReguls[23]; 
        /// <summary>
        /// Est bordereau de régule 25.
        /// </summary>
        public bool? IsBordereauxRegul24 => IsBordereauxReguls[24]; 
        /// <summary>
        /// Est bordereau de régule 26.
        /// </summary>
        public bool? IsBordereauxRegul25 => IsBordereauxReguls[25]; 
        /// <summary>
        /// Est bordereau de régule 27.
        /// </summary>
        public bool? IsBordereauxRegul26 => IsBordereauxReguls[26]; 
        /// <summary>
        /// Est bordereau de régule 28.
        /// </summary>
        public bool? IsBordereauxRegul27 => IsBordereauxReguls[27]; 
        /// <summary>
        /// Est bordereau de régule 29.
        /// </summary>
        public bool? IsBordereauxRegul28 => IsBordereauxReguls[28]; 
        /// <summary>
        /// Est bordereau de régule 30.
        /// </summary>
        public bool? IsBordereauxRegul29 => IsBordereauxReguls[29]; 
        /// <summary>
        /// Est bordereau de régule 31.
        /// </summary>
        public bool? IsBordereauxRegul30 => IsBordereauxReguls[30]; 
        /// <summary>
        /// Est bordereau de régule 32.
        /// </summary>
        public bool? IsBordereauxRegul31 => IsBordereauxReguls[31]; 
        /// <summary>
        /// Est bordereau de régule 33.
        /// </summary>
        public bool? IsBordereauxRegul32 => IsBordereauxReguls[32]; 
        /// <summary>
        /// Est bordereau de régule 34.
        /// </summary>
        public bool? IsBordereauxRegul33 => IsBordereauxReguls[33]; 
        /// <summary>
        /// Est bordereau de régule 35.
        /// </summary>
        public bool? IsBordereauxRegul34 => IsBordereauxReguls[34]; 
        /// <summary>
        /// Est bordereau de régule 36.
        /// </summary>
        public bool? IsBordereauxRegul35 => IsBordereauxReguls[35];
    }
}
