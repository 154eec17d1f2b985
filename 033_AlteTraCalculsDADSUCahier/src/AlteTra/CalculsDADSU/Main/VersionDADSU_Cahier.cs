namespace AlteTra.CalculsDADSU.Main
{
    /// <summary>
    /// Version de la norme DADSU sur une année
    /// </summary>
    public enum VersionDADSU_Cahier : short
    {
        /// <summary>
        /// Normes VxxRyy antérieures à V08R10, citées par les règles
        /// </summary>
        V01R01 = -8,
        V01R03 = -7,
        V01R04 = -6,
        V02R01 = -5,
        V03R00 = -4,
        V05R00 = -3,
        V06R00 = -2,
        V08R09 = -1,
        /// <summary>
        /// v08r10 Année 2007
        /// </summary>
        V08R10 = 0,
        /// <summary>
        /// v01x06 Année 2008
        /// </summary>
        V01X06 = 1,
        /// <summary>
        /// v01x07 Année 2009
        /// </summary>
        V01X07 = 2,
        /// <summary>
        /// v01x08 Année 2010
        /// </summary>
        V01X08 = 3,
        /// <summary>
        /// v01x09 Année 2011
        /// </summary>
        V01X09 = 4,
        /// <summary>
        /// v01x10 Année 2012
        /// </summary>
        V01X10 = 5,
        /// <summary>
        /// v01x11 Année 2013
        /// </summary>
        V01X11 = 6,
        /// <summary>
        /// v01x12 Année 2014
        /// </summary>
        V01X12 = 7,
        /// <summary>
        /// v01x13 Année 2015
        /// </summary>
        V01X13 = 8,
        /// <summary>
        /// v01x14 Année 2016
        /// </summary>
        V01X14 = 9,
        /// <summary>
        /// v01x15 Année 2017
        /// </summary>
        V01X15 = 10,
        /// <summary>
        /// v01x16 Année 2018
        /// </summary>
        V01X16 = 11,
        /// <summary>
        /// v01x17 Année 2019
        /// </summary>
        V01X17 = 12,
        V01R2 = 13,
        Undefined = -9,
        VersionDADSU_2006 = -10,
    }
}
