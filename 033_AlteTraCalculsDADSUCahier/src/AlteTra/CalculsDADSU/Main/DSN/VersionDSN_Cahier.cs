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
        DSN = P02V01,
        P01 = PHASE1V1,
        V01 = PHASE1V1,
        DSNP2 = P02V01,
        DSNP3 = P03V01,
        DSNP4 = P03V01,
        DSNP7 = P03V01,
        DSNP8 = P03V01,
        DSNP9 = P03V01,
        DSN_CT2017_V01 = P03V01,
        DSN3_CT2018_V13_AO_2018_12_28 = P18V01,
        P20 = P20V01,
        V2020 = P20V01,
        DSN5_CT2020_1_P3V15 = P20V01,
        DSN10_CT2024 = P24V01,
        DSN10_CT2024_4_P11V22 = P24V01,
        _10_0_ = P24V01,
        Revision11 = P18V01,
        V20201201 = P20V01,
        V20240101 = P24V01,
        V20150201 = P21V01,
        VERSION_2 = P02V01,
        VERSION_4 = P03V01,
        DSN2013 = P02V01,
        Y2020V2 = P20V02,
        P3V1 = P03V01,
        P3V2 = P03V01,
        P3V8 = P03V01,
        VERSIONDSN_V1_2 = P02V01,
        Chorus_1 = 13,
    }
}
