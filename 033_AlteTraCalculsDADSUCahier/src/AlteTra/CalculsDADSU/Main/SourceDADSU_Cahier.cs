namespace AlteTra.CalculsDADSU.Main
{
    /// <summary>
    /// Which level of the declaration a rubrique's data comes from. The values are explicit, so new
    /// entries go at the end.
    /// </summary>
    public enum SourceDADSU_Cahier : short
    {
        Aucune = 0,
        Emetteur = 1,
        Declaration = 2,
        Salarie = 3,
        SalariePeriodeActivite = 4,
        SalariePeriodeInactivite = 5,
        Etablissement = 6,
        Honoraires = 7,
        HonoraireBeneficiaire = 8,
        SalarieContrat = 9,
        SalarieContratEvenement = 10,
        SalarieContratPeriode = 11,
        TotalEnvoi = 12,
        Envoi = 13,
        Entreprise = 14,
        LieuTravail = 15,
        SalarieContratTravail = 16,
        ActionsGratuites = 17,
        OptionsSurTitres = 18,
        BonsSouscriptionCreateurEntreprise = 19,
        IndividuAgircArrco = 20,
        DroitsSupplementairesAcquis = 21,
        ComplementsOETH = 22
    }
}
