/*
 * Tells, for blocks 78, 79 and 81, whether a nature code string belongs to a fixed set of codes,
 * with a second set that counts only when the DSN version is P02V01 or later. Each method tests
 * its base list first, then tests the extended list only if the base test failed and the version
 * is recent enough, so the result is base OR (recent version AND extended). The class keeps no
 * state, so the methods can be called in any order and any number of times. Being virtual, each
 * check can be replaced by a derived class.
 */
using AlteTra.Model.DeclarationDSN;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    internal class EditionCotisationDsnURSSAFCode
    {
        /// <summary>
        /// Matching is plain string equality on two-digit codes, so "2" or " 02" are not matched. A
        /// null code matches nothing and returns false.
        /// </summary>
        public virtual bool Bloc78EstEnumereURSSAF(string codeNature, VersionDSN versionDSN)
        {
            bool estEnumere = codeNature == "02" ||
                                codeNature == "03" ||
                                codeNature == "04" ||
                                codeNature == "07" ||
                                codeNature == "08" ||
                                codeNature == "09" ||
                                codeNature == "11" ||
                                codeNature == "12" ||
                                codeNature == "13" ||
                                codeNature == "14" ||
                                codeNature == "37" ||
                                codeNature == "44";

            // Guarded by !estEnumere so a base-list match is never overwritten with false. The
            // version test relies on the ordering of the VersionDSN enum values. Example: "18" is
            // not in the base list, so it gives false when the version is below P02V01 and true at
            // P02V01 or later.
            if (!estEnumere && versionDSN >= VersionDSN.P02V01)
            {
                estEnumere = codeNature == "18" ||
                    codeNature == "22" ||
                    codeNature == "23" ||
                    codeNature == "24" ||
                    codeNature == "25" ||
                    codeNature == "33" ||
                    codeNature == "43" ||
                    codeNature == "45" ||
                    codeNature == "54" ||
                    codeNature == "57";
            }

            return estEnumere;
        }

        /// <summary>
        /// Same pattern as block 78, with a short base list "01" to "05" and no version condition
        /// on those codes.
        /// </summary>
        public virtual bool Bloc79EstEnumereURSSAF(string codeNature, VersionDSN versionDSN)
        {
            bool estEnumere = codeNature == "01" ||
                codeNature == "02" ||
                codeNature == "03" ||
                codeNature == "04" ||
                codeNature == "05";

            // Example: "06" gives false for versions before P02V01 and true from P02V01 on, while
            // "03" is true for every version.
            if (!estEnumere && versionDSN >= VersionDSN.P02V01)
            {
                estEnumere =
                   codeNature == "06" ||
                    codeNature == "07";
            }

            return estEnumere;
        }

        /// <summary>
        /// Codes here are three digits with leading zeros, so "1" does not match "001". As with the
        /// other blocks, null or empty input returns false.
        /// </summary>
        public virtual bool Bloc81EstEnumereURSSAF(string codeNature, VersionDSN versionDSN)
        {
            bool estEnumere = codeNature == "001" ||
                                codeNature == "002" ||
                                codeNature == "003" ||
                                codeNature == "004" ||
                                codeNature == "006" ||
                                codeNature == "008" ||
                                codeNature == "009" ||
                                codeNature == "010" ||
                                codeNature == "011" ||
                                codeNature == "012" ||
                                codeNature == "013" ||
                                codeNature == "014" ||
                                codeNature == "015" ||
                                codeNature == "016" ||
                                codeNature == "017" ||
                                codeNature == "018" ||
                                codeNature == "019" ||
                                codeNature == "020" ||
                                codeNature == "021" ||
                                codeNature == "022" ||
                                codeNature == "023" ||
                                codeNature == "025" ||
                                codeNature == "044" ||
                                codeNature == "226" ||
                                codeNature == "074" ||
                                codeNature == "102" ||
                                codeNature == "086" ||
                                codeNature == "087" ||
                                codeNature == "104";

            // Entered only when the base list did not match, so a base code stays true whatever
            // the version. Example: "030" is accepted from P02V01 on and rejected before it.
            if (!estEnumere && versionDSN >= VersionDSN.P02V01)
            {
                estEnumere = codeNature == "030" ||
                    codeNature == "031" ||
                    codeNature == "040" ||
                    codeNature == "041" ||
                    codeNature == "042" ||
                    codeNature == "043" ||
                    codeNature == "045" ||
                    codeNature == "048" ||
                    codeNature == "049" ||
                    codeNature == "063" ||
                    codeNature == "064" ||
                    codeNature == "068" ||
                    codeNature == "069" ||
                    codeNature == "070" ||
                    codeNature == "071" ||
                    codeNature == "072" ||
                    codeNature == "073" ||
                    codeNature == "074" ||
                    codeNature == "075" ||
                    codeNature == "076" ||
                    codeNature == "079" ||
                    codeNature == "081" ||
                    codeNature == "082" ||
                    codeNature == "088" ||
                    codeNature == "093" ||
                    codeNature == "099" ||
                    codeNature == "100" ||
                    codeNature == "103" ||
                    codeNature == "105" ||
                    codeNature == "106" ||
                    codeNature == "107" ||
                    codeNature == "108" ||
                    codeNature == "109" ||
                    codeNature == "110" ||
                    codeNature == "111" ||
                    codeNature == "112" ||
                    codeNature == "113" ||
                    codeNature == "114" ||
                    codeNature == "115" ||
                    codeNature == "128" ||
                    codeNature == "129" ||
                    codeNature == "130" ||
                    codeNature == "902" ||
                    codeNature == "907" ||
                    codeNature == "908" ||
                    codeNature == "909";
            }

            // A code in neither list, or an extended-list code under a version before P02V01,
            // reaches this point as false.
            return estEnumere;
        }
    }
}
