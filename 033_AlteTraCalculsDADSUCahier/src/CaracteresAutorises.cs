/*
 * Builds seven shared character lists, each a List<Char> subclass filled once, on the first read
 * of its static Instance property, and returned as the same object on every later read. All seven
 * follow one pattern: a static field holds the single list, a private _addRange helper appends
 * every code between two inclusive bounds into that field, and the getter calls it in a fixed
 * order. The lists differ only in content, from a broad set with punctuation, symbols and accented
 * Latin-1 letters down to space, hyphen and uppercase letters. Every code in
 * CaracteresInterditsSiSeuls is also in CaracteresAutorises.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using AlteTra.CalculsDADSU.Donnees;
using System.Xml.XPath;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// Broadest list here: space, code 34, the 38–58 and 64–90 blocks, 61, 95–122, three isolated
    /// codes above 170 and the accented letter ranges.
    /// </summary>
    public sealed class CaracteresAutorises : List<Char>
    {
        /// <summary>
        /// Null until the first Instance read; from then on it is the one list every caller
        /// receives.
        /// </summary>
        private static CaracteresAutorises _instance;

        /// <summary>
        /// Appends every code from firstChar to lastChar inclusive, so (38, 58) adds 21 entries and
        /// (32, 32) adds one. It writes into the static _instance rather than into this, so
        /// _instance must already be assigned; the getter calls it on _instance itself, so both are
        /// the same object.
        /// </summary>
        private void _addRange(int firstChar, int lastChar)
        {
            for (int lCounter = firstChar; lCounter <= lastChar; lCounter++)
            {
                // The int-to-char cast keeps the number as a UTF-16 code unit, and codes 0–255 sit
                // at their Latin-1 positions in Unicode.
                _instance.Add((char)lCounter);
            }
        }

        public static CaracteresAutorises Instance
        {
            get
            {
                // Only the first read fills the list; later reads skip this block, so the ranges
                // below are added exactly once.
                if (_instance == null)
                {
                    // Assigned before filling because _addRange appends through the static field.
                    _instance = new CaracteresAutorises();
                    //caractere espace
                    _instance._addRange(32, 32);
                    //caractere "
                    _instance._addRange(34, 34);
                    //de &
                    //à :
                    _instance._addRange(38, 58);
                    //caractere =
                    _instance._addRange(61, 61);
                    //de @ à Z
                    _instance._addRange(64, 90);
                    //de _ à z
                    _instance._addRange(95, 122);
                    //caracteres «
                    _instance._addRange(171, 171);
                    //caractère °
                    _instance._addRange(176, 176);
                    //caracteres »
                    _instance._addRange(187, 187);
                    //caractères maj accentués
                    _instance._addRange(192, 197);
                    // The accented uppercase block is split into four ranges, leaving out 198,
                    // 208, 215 and 216 between them.
                    _instance._addRange(199, 207);
                    _instance._addRange(209, 214);
                    _instance._addRange(217, 221);
                    //caractères mini accentués
                    _instance._addRange(224, 229);
                    // Same split for lowercase: 230, 240, 247, 248 and 254 are left out between
                    // the ranges.
                    _instance._addRange(231, 239);
                    _instance._addRange(241, 246);
                    _instance._addRange(249, 253);
                    _instance._addRange(255, 255);
                }

                // Entries keep the order of the _addRange calls above.
                return _instance;
            }
        }
    }

    /// <summary>
    /// Every code here also appears in CaracteresAutorises: 32, 34, 38–47, 58, 61, 95–96, 171, 176
    /// and 187.
    /// </summary>
    public sealed class CaracteresInterditsSiSeuls : List<Char>
    {
        private static CaracteresInterditsSiSeuls _instance;

        private void _addRange(int firstChar, int lastChar)
        {
            for (int lCounter = firstChar; lCounter <= lastChar; lCounter++)
            {
                _instance.Add((char)lCounter);
            }
        }

        public static CaracteresInterditsSiSeuls Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new CaracteresInterditsSiSeuls();
                    //de ' ' à '/' alors <=> 32, 34, [38;47]
                    _instance._addRange(32, 32);
                    // These three calls add 1 + 1 + 10 codes.
                    _instance._addRange(34, 34);
                    _instance._addRange(38, 47);
                    //eq ':'
                    _instance._addRange(58, 58);
                    //eq '='
                    _instance._addRange(61, 61);
                    //de '_' à '`' alors <=> [95, 96]
                    _instance._addRange(95, 96);
                    //eq '«', '°', '»'
                    _instance._addRange(171, 171);
                    _instance._addRange(176, 176);
                    _instance._addRange(187, 187);
                }
                // Holds 19 entries once filled.
                return _instance;
            }
        }
    }

    /// <summary>
    /// Narrower than CaracteresAutorises: space, codes 39 and 45, both 26-letter ASCII blocks and
    /// the accented ranges, with no digits.
    /// </summary>
    public sealed class CaracteresAutorisesIdentites : List<Char>
    {
        private static CaracteresAutorisesIdentites _instance;

        private void _addRange(int firstChar, int lastChar)
        {
            for (int lCounter = firstChar; lCounter <= lastChar; lCounter++)
            {
                _instance.Add((char)lCounter);
            }
        }

        public static CaracteresAutorisesIdentites Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new CaracteresAutorisesIdentites();
                    //caractère espace
                    _instance._addRange(32, 32);
                    //caractère '
                    _instance._addRange(39, 39);
                    //caractère -
                    _instance._addRange(45, 45);
                    //de A à Z
                    _instance._addRange(65, 90);
                    //de a à z
                    _instance._addRange(97, 122);
                    //caractère À
                    _instance._addRange(192, 197);
                    //caractère Ç
                    _instance._addRange(199, 207);
                    // caractère Ñ
                    _instance._addRange(209, 215);
                    // caractère Ù
                    _instance._addRange(217, 221);
                    // caractère à
                    _instance._addRange(224, 229);
                    // caractère ç
                    _instance._addRange(231, 239);
                    // caractère ñ
                    _instance._addRange(241, 246);
                    //caractère ù
                    _instance._addRange(249, 253);
                    //caractère ÿ
                    _instance._addRange(255, 255);
                }
                return _instance;
            }
        }
    }

    /// <summary>
    /// Space, code 39, 45–46 and digits 48–57 added to both ASCII letter blocks and the same
    /// accented ranges as CaracteresAutorises.
    /// </summary>
    public sealed class CaracteresAutorisesAdresses : List<Char>
    {
        private static CaracteresAutorisesAdresses _instance;

        private void _addRange(int firstChar, int lastChar)
        {
            for (int lCounter = firstChar; lCounter <= lastChar; lCounter++)
            {
                _instance.Add((char)lCounter);
            }
        }

        public static CaracteresAutorisesAdresses Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new CaracteresAutorisesAdresses();
                    // Codes 32 and 39, one entry each.
                    _instance._addRange(32, 32);
                    _instance._addRange(39, 39);
                    //de '-' à '.' alors <=> [45, 46]
                    _instance._addRange(45, 46);
                    //de '0' à '9' alors <=> [48, 57]
                    _instance._addRange(48, 57);
                    //de 'A' à 'Z' alors <=> [65, 90]
                    _instance._addRange(65, 90);
                    //de 'a' à 'z' alors <=> [97, 122]
                    _instance._addRange(97, 122);
                    //caractère À
                    _instance._addRange(192, 197);
                    //caractère Ç
                    _instance._addRange(199, 207);
                    // caractère Ñ
                    _instance._addRange(209, 214);
                    // caractère Ù
                    _instance._addRange(217, 221);
                    // caractère à
                    _instance._addRange(224, 229);
                    // caractère ç
                    _instance._addRange(231, 239);
                    // caractère ñ
                    _instance._addRange(241, 246);
                    //caractère ù
                    _instance._addRange(249, 253);
                    //caractère ÿ
                    _instance._addRange(255, 255);
                }
                return _instance;
            }
        }
    }

    /// <summary>
    /// Space, digits and the two ASCII letter blocks: 1 + 10 + 26 + 26 = 63 codes, with no accented
    /// letters or punctuation.
    /// </summary>
    public sealed class CaracteresAutorisesAdressesLocalites : List<Char>
    {
        private static CaracteresAutorisesAdressesLocalites _instance;

        private void _addRange(int firstChar, int lastChar)
        {
            for (int lCounter = firstChar; lCounter <= lastChar; lCounter++)
            {
                _instance.Add((char)lCounter);
            }
        }

        public static CaracteresAutorisesAdressesLocalites Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new CaracteresAutorisesAdressesLocalites();
                    _instance._addRange(32, 32);
                    //de '0' à '9' alors <=> [48, 57]
                    _instance._addRange(48, 57);
                    //de 'A' à 'Z' alors <=> [65, 90]
                    _instance._addRange(65, 90);
                    //de 'a' à 'z' alors <=> [97, 122]
                    _instance._addRange(97, 122);
                }
                return _instance;
            }
        }
    }

    /// <summary>
    /// 28 codes: space, 45 and the uppercase ASCII block, so lowercase and accented letters are
    /// absent.
    /// </summary>
    public sealed class CaracteresAutorisesPays : List<Char>
    {
        private static CaracteresAutorisesPays _instance;

        /// <summary>
        /// Public limit exposed to callers; nothing in this class checks a length against it.
        /// </summary>
        public const int LongueurMax = 38;

        private void _addRange(int firstChar, int lastChar)
        {
            for (int lCounter = firstChar; lCounter <= lastChar; lCounter++)
            {
                _instance.Add((char)lCounter);
            }
        }

        public static CaracteresAutorisesPays Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new CaracteresAutorisesPays();
                    //caractère espace
                    _instance._addRange(32, 32);
                    //caractère '-' alors <=> [45]
                    _instance._addRange(45, 45);
                    //de 'A' à 'Z' alors <=> [65, 90]
                    _instance._addRange(65, 90);
                }
                return _instance;
            }
        }
    }

    /// <summary>
    /// Unlike the other lists it has no space, and its entries are not in ascending order because
    /// 46 is added before 45; List&lt;T&gt;.Contains scans every entry, so order only matters to
    /// code that relies on positions.
    /// </summary>
    public sealed class CaracteresAutorisesMail : List<Char>
    {
        private static CaracteresAutorisesMail _instance;

        private void _addRange(int firstChar, int lastChar)
        {
            for (int lCounter = firstChar; lCounter <= lastChar; lCounter++)
            {
                _instance.Add((char)lCounter);
            }
        }

        public static CaracteresAutorisesMail Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new CaracteresAutorisesMail();
                    //Le point
                    _instance._addRange(46, 46);
                    // Code 45 on its own, added after 46.
                    _instance._addRange(45, 45);
                    //de '0' à '9' alors <=> [48, 57]
                    _instance._addRange(48, 57);
                    //de '@' à 'Z' alors <=> [64, 90]
                    _instance._addRange(64, 64);
                    // 64 and 65–90 in two calls, together the 64–90 span named above.
                    _instance._addRange(65, 90);
                    //caractère "_"
                    _instance._addRange(95, 95);
                    //de 'a' à 'z' alors <=> [97, 122]
                    _instance._addRange(97, 122);
                }
                return _instance;
            }
        }
    }
}
