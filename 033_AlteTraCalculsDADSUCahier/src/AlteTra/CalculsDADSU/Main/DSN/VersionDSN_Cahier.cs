namespace AlteTra.CalculsDADSU.Main.DSN
{
    /// <summary>
    /// Version de la norme DSN sur une année
    /// </summary>
    public enum VersionDSN_Cahier : short
    {
        /// <summary>
        /// PHASE1V1 (Année 2011 - Mars)
        /// </summary>
        PHASE1V1 = 0,

        /// <summary>
        /// P02V01 (Année 2013 - Juin)
        /// </summary>
        P02V01 = 1,

        /// <summary>
        /// P03V01 (Année 2014 - Octobre)
        /// </summary>
        P03V01 = 2,

        /// <summary>
        /// P18V01 (Année 2014 - DSN Phase 3)
        /// </summary>
        P18V01 = 3,

        /// <summary>
        /// P19V01 (Année 2014 - DSN Phase 3)
        /// </summary>
        P19V01 = 4,

        /// <summary>
        /// P20V01 (Année 2014 - DSN Phase 3)
        /// </summary>
        P20V01 = 5,

        /// <summary>
        /// P20V02 (Année 2014 - DSN Phase 3)
        /// </summary>
        P20V02 = 6,

        /// <summary>
        /// P21V01 (Année 2015 - DSN Phase 3)
        /// </summary>
        P21V01 = 7,

        /// <summary>
        /// P22V01 (Année 2016 - DSN Phase 3) Validation fin juin
        /// </summary>
        P22V01 = 8,

        /// <summary>
        /// P23V01 (Année 2017 - DSN Phase 3) Validation fin juin
        /// </summary>
        P23V01 = 9,

        /// <summary>
        /// P24V01 (Année 2018 - DSN Phase 3) Validation fin juin
        /// </summary>
        P24V01 = 10,

        /// <summary>
        /// P25V01 (Année 2019 - DSN Phase 3) Validation fin juin
        /// </summary>
        P25V01 = 11,

        /// <summary>
        /// P26V01 (Année 2020 - DSN Phase 3) Validation fin juin
        /// </summary>
        P26V01 = 12,
        Chorus_1 = 13,
    }
}
