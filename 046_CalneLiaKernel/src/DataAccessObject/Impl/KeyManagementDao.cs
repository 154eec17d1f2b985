/*
 * Reads the encoded Code value of section Coala from local/bin/cle.ini under the site directory
 * and splits it into two 32-character halves. Each half is decoded and checked, then the two are
 * merged with _Com into the fields of a Key.
 */
using System;
using System.IO;
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.DataAccessObject.Poco;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Site;
using CalneLia.Exceptions;

namespace CalneLia.Kernel.DataAccessObject.Impl
{
    public class KeyManagementDao : IKeyManagementDao
    {
        public Key Read()
        {
            var keyPath = Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), "local", "bin", "cle.ini");
            var coalaFilename = new CoalaFilename(keyPath);
            var key = coalaFilename.ReadKey_section_("Code", "Coala");

            var protectionLogique = new ProtectionLogique();

            var firstPart = Decode(protectionLogique, key.Substring(0, 32));
            // The key must hold at least 32 characters, and its second half must be exactly 32. A
            // half that fails Decode yields null, and calling _Com on a null first part throws.
            var secondPart = Decode(protectionLogique, key.Substring(32));

            var result = firstPart._Com(secondPart);

            // Element 0 of the merged result counts seconds from the Unix epoch; elements 2 and 3
            // give the licence count and the customer code.
            var date = new DateTime(1970, 1, 1).AddSeconds((int) result[0]);
            return new Key(Convert.ToString(result[3]), (int) result[2], date);
        }

        private CoalaCollection Decode(ProtectionLogique protectionLogique, string uneChaine)
        {
            if (uneChaine.Length != 32)
            {
                return null;
            }

            int value, seed, count;
            var coalaLectureStream = CoalaString.ReadStreamOn(uneChaine);

            value = protectionLogique.ReadCodageFrom_(coalaLectureStream);
            seed = protectionLogique.ReadCodageFrom_(coalaLectureStream);
            count = protectionLogique.ReadCodageFrom_(coalaLectureStream);

            var sum = protectionLogique.ReadCodageFrom_(coalaLectureStream);

            value ^= unchecked((int) 0xCE338CE3);
            seed ^= unchecked((int) 0xCE338CE3);
            count ^= unchecked((int) 0xCE338CE3);

            var check = sum;
            check ^= unchecked((int) 0xCE338CE3);

            var bits = CommonHelper.BitShift(check, -16);
            // The low 16 bits of check must equal bits, count, seed and value added in that order,
            // taking modulo 0xFFF1 after each addition. For bits 1, count 2, seed 3 and value 4,
            // that sum is 10.
            if ((check & 0xFFFF) != MathHelper.Modulo(MathHelper.Modulo(MathHelper.Modulo(MathHelper.Modulo(bits, 0xFFF1) + count, 0xFFF1) + seed, 0xFFF1) + value, 0xFFF1))
            {
                return null;
            }

            // Slots 1 to 4 receive seed minus bits, count, bits and value, so the example above
            // gives 2, 2, 1 and 4.
            var delta = seed - bits;
            var currentValue = value;
            var currentCount = count;

            var result = new CoalaCollection(4, true);
            result.At_put_(1, delta);
            result.At_put_(2, currentCount);
            result.At_put_(3, bits);
            result.At_put_(4, currentValue);

            return result;
        }
    }
}
