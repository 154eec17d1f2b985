/*
 * Implements the licence checks. A volume serial number is mixed with noise bits, licence data is
 * packed into 32-character codes of four 8-character fields, and short question strings are
 * answered with a key. PrintCodage_sur_ and ReadCodageFrom_ are the shared encoder and decoder.
 * Whatever ConstruireReponse_droits_lic_coolId_ or HeureRepertoireCrypte writes is read back field
 * by field, in the same order, by DecoderReponse_ or HeureRepertoireDecrypte_. Stored codes go in
 * cle.ini under the site directory's local\bin folder. The creation date of the site's local
 * directory anchors the date checks.
 */
using System.Text;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.InteropServices;

namespace CalneLia.Kernel.Model.Common
{
    //COALACLASS ProtectionLogique
    public sealed class ProtectionLogique : Coala
    {
        /// <summary>
        /// Target bit positions for the noise bits in ComposeSerialNumber_bruit_. The loop there
        /// reads entries 1 to 10.
        /// </summary>
        private static readonly CoalaCollection Litteral_ComposeSerialNumber_bruit__1;
        /// <summary>
        /// Four-zero results returned when a code has the wrong length or a bad checksum. These are
        /// shared static instances, not fresh collections.
        /// </summary>
        private static readonly CoalaCollection Litteral_DecoderReponse__1;
        private static readonly CoalaCollection Litteral_DecoderReponse__2;
        /// <summary>
        /// Four-zero results returned when cle.ini is missing or holds no code.
        /// </summary>
        private static readonly CoalaCollection Litteral_GetInformationsMemorisees_1;
        private static readonly CoalaCollection Litteral_GetInformationsMemorisees_2;
        /// <summary>
        /// Sixteen character codes; entry n+1 stands for nibble value n. Litteral_ReadCodageFrom__1
        /// must hold the same entries in the same order, or decoding will not invert encoding.
        /// </summary>
        private static readonly CoalaCollection Litteral_PrintCodage_sur__1;
        private static readonly CoalaCollection Litteral_ReadCodageFrom__1;
        public static ProtectionLogiqueClass protectionLogiqueClass;
        static ProtectionLogique()
        {
            protectionLogiqueClass = new ProtectionLogiqueClass();
            Litteral_ComposeSerialNumber_bruit__1 = new CoalaCollection();
            Litteral_ComposeSerialNumber_bruit__1.Add(30);
            Litteral_ComposeSerialNumber_bruit__1.Add(29);
            Litteral_ComposeSerialNumber_bruit__1.Add(28);
            Litteral_ComposeSerialNumber_bruit__1.Add(27);
            Litteral_ComposeSerialNumber_bruit__1.Add(23);
            Litteral_ComposeSerialNumber_bruit__1.Add(20);
            Litteral_ComposeSerialNumber_bruit__1.Add(15);
            Litteral_ComposeSerialNumber_bruit__1.Add(13);
            Litteral_ComposeSerialNumber_bruit__1.Add(6);
            Litteral_ComposeSerialNumber_bruit__1.Add(3);
            Litteral_ComposeSerialNumber_bruit__1.Add(1);
            Litteral_DecoderReponse__1 = new CoalaCollection();
            Litteral_DecoderReponse__1.Add(0);
            Litteral_DecoderReponse__1.Add(0);
            Litteral_DecoderReponse__1.Add(0);
            Litteral_DecoderReponse__1.Add(0);
            Litteral_DecoderReponse__2 = new CoalaCollection();
            Litteral_DecoderReponse__2.Add(0);
            Litteral_DecoderReponse__2.Add(0);
            Litteral_DecoderReponse__2.Add(0);
            Litteral_DecoderReponse__2.Add(0);
            Litteral_GetInformationsMemorisees_1 = new CoalaCollection();
            Litteral_GetInformationsMemorisees_1.Add(0);
            Litteral_GetInformationsMemorisees_1.Add(0);
            Litteral_GetInformationsMemorisees_1.Add(0);
            Litteral_GetInformationsMemorisees_1.Add(0);
            Litteral_GetInformationsMemorisees_2 = new CoalaCollection();
            Litteral_GetInformationsMemorisees_2.Add(0);
            Litteral_GetInformationsMemorisees_2.Add(0);
            Litteral_GetInformationsMemorisees_2.Add(0);
            Litteral_GetInformationsMemorisees_2.Add(0);
            Litteral_PrintCodage_sur__1 = new CoalaCollection();
            Litteral_PrintCodage_sur__1.Add(90);
            Litteral_PrintCodage_sur__1.Add(84);
            Litteral_PrintCodage_sur__1.Add(85);
            Litteral_PrintCodage_sur__1.Add(78);
            Litteral_PrintCodage_sur__1.Add(88);
            Litteral_PrintCodage_sur__1.Add(66);
            Litteral_PrintCodage_sur__1.Add(82);
            Litteral_PrintCodage_sur__1.Add(65);
            Litteral_PrintCodage_sur__1.Add(76);
            Litteral_PrintCodage_sur__1.Add(73);
            Litteral_PrintCodage_sur__1.Add(81);
            Litteral_PrintCodage_sur__1.Add(67);
            Litteral_PrintCodage_sur__1.Add(68);
            Litteral_PrintCodage_sur__1.Add(69);
            Litteral_PrintCodage_sur__1.Add(70);
            Litteral_PrintCodage_sur__1.Add(87);
            Litteral_ReadCodageFrom__1 = new CoalaCollection();
            Litteral_ReadCodageFrom__1.Add(90);
            Litteral_ReadCodageFrom__1.Add(84);
            Litteral_ReadCodageFrom__1.Add(85);
            Litteral_ReadCodageFrom__1.Add(78);
            Litteral_ReadCodageFrom__1.Add(88);
            Litteral_ReadCodageFrom__1.Add(66);
            Litteral_ReadCodageFrom__1.Add(82);
            Litteral_ReadCodageFrom__1.Add(65);
            Litteral_ReadCodageFrom__1.Add(76);
            Litteral_ReadCodageFrom__1.Add(73);
            Litteral_ReadCodageFrom__1.Add(81);
            Litteral_ReadCodageFrom__1.Add(67);
            Litteral_ReadCodageFrom__1.Add(68);
            Litteral_ReadCodageFrom__1.Add(69);
            Litteral_ReadCodageFrom__1.Add(70);
            Litteral_ReadCodageFrom__1.Add(87);
        }
        //ACCESSING
        public override CoalaClass ThisClass
        {
            get
            {
                return protectionLogiqueClass;
            }
        }
        //MISC
        public string ReponsePourDemande_etCode_et_(string uneDemande, int unCode1, int unCode2)
        {
            string tmp1;
            string tmp2;
            int tmp3;
            string tmp4;
            // A stream on the question reads the integer at its start.
            int tmp5 = CoalaString.ReadStreamOn(uneDemande).ReadInteger();
            tmp1 = this.ComposeSerialNumber_bruit_(tmp5, unCode1).ToString();
            bool repeatCondition_13 = true;
            // The first pass skips padding, and later passes prepend zeros until tmp1 has at least
            // ten characters. A longer value is left as is.
            do{
                if (repeatCondition_13)
                {
                    repeatCondition_13 = false;
                }
                else
                {
                    tmp1 = "0" + tmp1;
                }
            }
            while ((tmp1.Length < 10));

            // A fresh stream starts again at the beginning of uneDemande, so tmp6 is the same
            // integer as tmp5; only the noise code differs.
            int tmp6 = CoalaString.ReadStreamOn(uneDemande).ReadInteger();
            // Unlike tmp1, this part is not padded, so the answer's length varies with it.
            tmp2 = this.ComposeSerialNumber_bruit_(tmp6, unCode2).ToString();
            tmp3 = 0;

            // The checksum adds up the character codes of both parts.
            for (int index = 1, limit = tmp1.Length; index <= limit; index++)
            {
                int tmp7 = tmp1[index - 1];
                tmp3 = tmp3 + tmp7;
            }

            for (int index = 1, limit = tmp2.Length; index <= limit; index++)
            {
                int tmp8 = tmp2[index - 1];
                tmp3 = tmp3 + tmp8;
            }

            // For example, tmp1 "0000000007" sums to 9*48+55 = 487 and tmp2 "5" adds 53, for 540.
            // 540 mod 99 is 45, so tmp4 is "45".
            tmp3 = MathHelper.Modulo(tmp3, 99);

            // Pads the checksum to two digits so the parts can be split by position.
            if (tmp3 < 10)
            {
                tmp4 = "0" + tmp3.ToString();
            }
            else
            {
                tmp4 = tmp3.ToString();
            }

            // The layout is two checksum digits, then the unCode2 part, then the padded unCode1
            // part. With the example above this gives "4550000000007".
            return tmp4 + tmp2 + tmp1;
        }
        public int ComposeSerialNumber_bruit_(int unSerialNumber, int duBruit)
        {
            // Keeps only the serial bits selected by Masque. The noise bits are then ORed in at
            // other positions.
            int tmp1 = unSerialNumber & Masque();

            for (int index = 1, limit = 10; index <= limit; index++)
            {
                int tmp2 = (int)Litteral_ComposeSerialNumber_bruit__1.At_(index);
                // Bit index-1 of duBruit is moved to bit table[index]-1. For example, with index 1
                // and entry 30, bit 0 is shifted by 29 to bit 29.
                tmp1 = tmp1 | CommonHelper.BitShift(duBruit & CoalaInteger.RaisedTo(2, index - 1), tmp2 - index);
            }
            return tmp1;
        }
        public int GetSerialNumber_(string aRootName)
        {
            StringBuilder aNameBuffer = new StringBuilder(256);
            StringBuilder fileSystemNameBuffer = new StringBuilder(256);
            int serialNumber;
            int maxComponentLen;
            int fileSystemFlags;
            // Asks the volume named by aRootName for its serial number. The volume name and file
            // system name buffers receive data but are not used.
            Kernel32.GetVolumeInformation(aRootName, aNameBuffer, aNameBuffer.Capacity, out serialNumber, out maxComponentLen, out fileSystemFlags, fileSystemNameBuffer, fileSystemNameBuffer.Capacity);
            return serialNumber;
        }
        public int Masque()
        {
            return 62369754;
        }
        /// <summary>
        /// Builds a 32-character code from four XOR-masked fields in this order: the cool id, date
        /// plus licence count, the licence, and a check word. The check word carries the licence
        /// count in its high 16 bits and a running checksum in its low 16 bits. DecoderReponse_
        /// reverses this.
        /// </summary>
        public string ConstruireReponse_droits_lic_coolId_(int uneDateRep, int licence, int unNbLic, int unCoolId)
        {
            int tmp5 = unCoolId ^ -835482397;
            // Because + binds tighter than ^, this masks the sum uneDateRep+unNbLic.
            int tmp6 = uneDateRep + unNbLic ^ -835482397;
            int tmp7 = licence ^ -835482397;
            // The checksum folds in nbLic, licence, date plus nbLic, and coolId, taking modulo
            // 65521 after each addition. DecoderReponse_ recomputes the same chain from the
            // decoded fields.
            int tmp1 = MathHelper.Modulo(MathHelper.Modulo(MathHelper.Modulo(MathHelper.Modulo(unNbLic, 65521) + licence, 65521) + uneDateRep + unNbLic, 65521) + unCoolId, 65521);
            // Shifting unNbLic by 65536 puts it in the high half, next to the checksum in the low
            // half.
            int tmp4 = tmp1 + unNbLic * 65536 ^ -835482397;
            CoalaWriteStream tmp8 = CoalaString.WriteStreamOn(string.Empty);
            this.PrintCodage_sur_(tmp5, tmp8);
            this.PrintCodage_sur_(tmp6, tmp8);
            this.PrintCodage_sur_(tmp7, tmp8);
            this.PrintCodage_sur_(tmp4, tmp8);
            return tmp8.Contents();
        }
        public bool ControleDateCreation_(int uneDate)
        {
            int aDate = this.GetCreationDate();
            // The absolute difference between the given date and the local directory's creation
            // date must be at most 200000.
            bool tmp6 = ((uneDate - aDate < 0 ? -(uneDate - aDate) : uneDate - aDate) <= 200000);

            // A mismatch shows both values only while Shift is held down; otherwise it just
            // returns false.
            if (!tmp6 && WManager.Default.ShiftDown())
            {
                CoalaCommonDialog.MessageInfo_("Mauvaise donnée : " + uneDate.ToString() + " et : " + aDate.ToString(), null, null);
            }
            return tmp6;
        }
        public CoalaCollection DecoderReponse_(string uneChaine)
        {
            int licence;
            int nbLic;
            int coolId;
            int tmp4;
            // A code must be exactly four 8-character fields.
            if (uneChaine.Length != 32)
            {
                CoalaCommonDialog.MessageInfo_("Code de mauvaise taille dans cle.ini", null, null);
                return Litteral_DecoderReponse__1;
            }
            CoalaReadStream tmp1 = CoalaString.ReadStreamOn(uneChaine);
            // The fields are read in the order ConstruireReponse_droits_lic_coolId_ wrote them.
            // The second field lands in licence, the third in nbLic, and the fourth in tmp3.
            coolId = this.ReadCodageFrom_(tmp1);
            licence = this.ReadCodageFrom_(tmp1);
            nbLic = this.ReadCodageFrom_(tmp1);
            int tmp3 = this.ReadCodageFrom_(tmp1);
            tmp4 = tmp3 ^ -835482397;
            int tmp5 = licence ^ -835482397;
            int tmp6 = nbLic ^ -835482397;
            int tmp7 = coolId ^ -835482397;

            // The high 16 bits of the check word give back the licence count.
            int tmp2 = CommonHelper.BitShift(tmp4, -16);

            // Recomputes the checksum with the same operands and order as the encoder and compares
            // it with the low 16 bits of the check word.
            if ((tmp4 & 65535) != (MathHelper.Modulo(MathHelper.Modulo(MathHelper.Modulo(MathHelper.Modulo(tmp2, 65521) + tmp6, 65521) + tmp5, 65521) + tmp7, 65521)))
            {
                CoalaCommonDialog.MessageInfo_("Mauvais CRC : ", null, null);
                return Litteral_DecoderReponse__2;
            }

            // Subtracting the licence count from the second field gives back the date.
            int tmp8 = tmp5 - tmp2;
            int tmp9 = tmp7;
            int tmp10 = tmp6;
            // The result is date, licence, licence count, cool id: the same order as the encoder's
            // parameters.
            CoalaCollection tmp11 = new CoalaCollection(4, true);
            tmp11.At_put_(1, tmp8);
            tmp11.At_put_(2, tmp10);
            tmp11.At_put_(3, tmp2);
            tmp11.At_put_(4, tmp9);
            return tmp11;
        }
        public int GetCreationDate()
        {
            return new CoalaFilename(ConfigurerCoala.configurerCoalaClass._RepertoireSite()).Construct_("local").CreationDate();
        }
        public CoalaCollection GetInformationsMemorisees()
        {
            CoalaFilename fname = new CoalaFilename(ConfigurerCoala.configurerCoalaClass._RepertoireSite()).Construct_("local\\bin\\cle.ini");
            // A missing cle.ini returns zeros without a message.
            if (!(fname.Exists()))
            {
                return Litteral_GetInformationsMemorisees_1;
            }
            string codeMemorise = fname.ReadKey_section_default_("Code", "Coala", string.Empty);
            if (codeMemorise == string.Empty)
            {
                CoalaCommonDialog.MessageInfo_("Code non présent dans cle.ini", null, null);
                return Litteral_GetInformationsMemorisees_2;
            }
            // A 64-character code holds two 32-character codes. Each is decoded on its own, and
            // the two results are combined with _Com.
            if (codeMemorise.Length == 64)
            {
                string code1 = CoalaString.CopyFromTo(codeMemorise, 1, 32);
                string code2 = CoalaString.CopyFromTo(codeMemorise, 33, 64);
                CoalaCollection result = this.DecoderReponse_(code1);
                CoalaCollection result2 = this.DecoderReponse_(code2);
                return result._Com(result2);
            }
            else
            {
                // Any other length goes to DecoderReponse_, which rejects everything but 32
                // characters.
                return this.DecoderReponse_(codeMemorise);
            }
        }
        public string HeureRepertoireCrypte()
        {
            // heure is the current time in seconds, reduced modulo 84600.
            int heure = MathHelper.Modulo(CoalaDateTime.Now().AsSeconds(), 84600);
            int creationDate;
            int tmp3 = MathHelper.Modulo(heure, 997);
            // For example, with heure 1000, tmp3 is 1000 mod 997 = 3, so 9 is added to the
            // creation date.
            creationDate = this.GetCreationDate() + tmp3 * tmp3;
            CoalaWriteStream tmp7 = CoalaString.WriteStreamOn(string.Empty);
            // Multiplying by 4093 stays within int range, since heure is below 84600. Dividing by
            // 4093 in HeureRepertoireDecrypte_ gives heure back.
            this.PrintCodage_sur_(heure * 4093, tmp7);
            this.PrintCodage_sur_(477218589 ^ creationDate, tmp7);
            return tmp7.Contents();
        }
        /// <summary>
        /// Reverses HeureRepertoireCrypte. It gets heure back from the first field, re-derives the
        /// same square, and removes it from the unmasked second field, which yields the creation
        /// date. With the example above, 4093000/4093 = 1000, then mod 997 = 3, then 9 is
        /// subtracted.
        /// </summary>
        public int HeureRepertoireDecrypte_(string str)
        {
            int heure;
            CoalaReadStream tmp1 = CoalaString.ReadStreamOn(str);
            int tmp4 = this.ReadCodageFrom_(tmp1);
            int tmp3 = this.ReadCodageFrom_(tmp1);
            heure = tmp4 / 4093;
            heure = MathHelper.Modulo(heure, 997);
            tmp3 = tmp3 ^ 477218589;
            tmp3 = tmp3 - heure * heure;
            return tmp3;
        }
        /// <summary>
        /// Always writes eight characters, lowest nibble first. Each nibble value n is written as
        /// table entry n+1. The negative shift count brings the next nibble down.
        /// </summary>
        public void PrintCodage_sur_(int unEntier, CoalaWriteStream ws)
        {
            int tmp1 = unEntier;
            for (int index = 1, limit = 8; index <= limit; index++)
            {
                int chiffre = tmp1 & 15;
                int tmp2 = (int)Litteral_PrintCodage_sur__1.At_(chiffre + 1);
                ws.NextPut_(tmp2);
                tmp1 = CommonHelper.BitShift(tmp1, -4);
            }
        }
        public int ReadCodageFrom_(CoalaReadStream ws)
        {
            int result = 0;
            for (int index = 1, limit = 8; index <= limit; index++)
            {
                int ch = ws.Next();
                int tmp1 = Litteral_ReadCodageFrom__1.IndexOf_(ch);
                // A character at table position p gives nibble p-1, placed (index-1)*4 bits up,
                // mirroring the encoder. Results below one count as nibble 0.
                result = result + CommonHelper.BitShift(tmp1 - 1 > 0 ? tmp1 - 1 : 0, (index - 1) * 4);
            }
            return result;
        }
        public void SetInformationsMemorisees_(string unCode)
        {
            CoalaFilename cle = new CoalaFilename(ConfigurerCoala.configurerCoalaClass._RepertoireSite()).Construct_("local\\bin\\cle.ini");
            // Stores the code under key Code, the same key that GetInformationsMemorisees reads.
            cle.WriteKey_section_value_("Code", "Coala", unCode);
        }
        public string QuestionCryptee()
        {
            // Tries up to 1000 values of (seconds+index)*97 mod 1000. It keeps the first whose
            // crypted form is exactly three characters long, and falls back to "XXX" otherwise.
            for (int index = 1, limit = 1000; index <= limit; index++)
            {
                string question = CoalaString.Crypt((MathHelper.Modulo((DateHelper.TotalSeconds() + index) * 97, 1000)).ToString());
                if (question.Length == 3)
                {
                    return question;
                }
            }
            return "XXX";
        }
        public string ReponseCryptee_cle_(string uneQuestion, string uneCle)
        {
            string uneReponse;
            int tmp12;
            int tmp11;
            int tmp10;
            // A key of at most three characters selects the three-letter scheme. That branch reads
            // three characters of both the question and the key, so each needs at least three.
            if (uneCle.Length <= 3)
            {
                uneReponse = "   ";
                // Each letter is taken relative to 'A' (65). The sum is multiplied by 97, reduced
                // modulo 26, and moved back above 65. For example, with question "ABC" and key
                // "AAA", this gives 'A'.
                tmp12 = MathHelper.Modulo((CoalaCharacter.AsciiValue(uneQuestion[0]) - 65 + (CoalaCharacter.AsciiValue(uneCle[0]) - 65)) * 97, 26) + 65;
                // Each output letter also mixes in the previous question letter. In the example,
                // (1+0+0)*97 mod 26 = 19, which gives 'T'. The next letter is (2+1+0)*97 = 291 mod
                // 26 = 5, which gives 'F'.
                tmp11 = MathHelper.Modulo((CoalaCharacter.AsciiValue(uneQuestion[1]) - 65 + (CoalaCharacter.AsciiValue(uneQuestion[0]) - 65) + (CoalaCharacter.AsciiValue(uneCle[1]) - 65)) * 97, 26) + 65;
                tmp10 = MathHelper.Modulo((CoalaCharacter.AsciiValue(uneQuestion[2]) - 65 + (CoalaCharacter.AsciiValue(uneQuestion[1]) - 65) + (CoalaCharacter.AsciiValue(uneCle[2]) - 65)) * 97, 26) + 65;
                // The letters come out in reverse order, so the example answer is "FTA".
                uneReponse = new string(new char[] { (char)tmp10, (char)tmp11, (char)tmp12 });
            }
            else
            {
                string revQuestion;
                int tmp15;
                int tmp14;
                int tmp13;
                StringBuilder tmp1;
                tmp1 = new StringBuilder();
                // The long scheme works on the question reversed, which ZerosADroiteTaille_ brings
                // to six characters. The key needs at least six characters.
                for (int index = 1, limit = uneQuestion.Length; index <= limit; index++)
                {
                    tmp1.Append(uneQuestion[uneQuestion.Length - index]);
                }
                revQuestion = tmp1.ToString();
                revQuestion = CoalaString.ZerosADroiteTaille_(revQuestion, 6);
                uneReponse = "      ";
                tmp12 = (CoalaCharacter.AsciiValue(revQuestion[0]) - 65) + (CoalaCharacter.AsciiValue(uneCle[0]) - 65);
                tmp12 = tmp12 * 97;
                tmp12 = MathHelper.Modulo(tmp12, 26);
                // Brings a negative remainder into 0..25, in case Modulo returns one, so the
                // result stays an uppercase letter.
                if (tmp12 < 0)
                {
                    tmp12 = 26 + tmp12;

                }
                tmp12 = tmp12 + 65;
                tmp11 = (CoalaCharacter.AsciiValue(revQuestion[1]) - 65) + (CoalaCharacter.AsciiValue(revQuestion[0]) - 65) + (CoalaCharacter.AsciiValue(uneCle[1]) - 65);
                tmp11 = tmp11 * 97;
                tmp11 = MathHelper.Modulo(tmp11, 26);
                if (tmp11 < 0)
                {
                    tmp11 = 26 + tmp11;

                }
                tmp11 = tmp11 + 65;
                tmp10 = (CoalaCharacter.AsciiValue(revQuestion[2]) - 65) + (CoalaCharacter.AsciiValue(revQuestion[1]) - 65) + (CoalaCharacter.AsciiValue(uneCle[2]) - 65);
                tmp10 = tmp10 * 97;
                tmp10 = MathHelper.Modulo(tmp10, 26);
                if (tmp10 < 0)
                {
                    tmp10 = 26 + tmp10;

                }
                tmp10 = tmp10 + 65;
                tmp15 = (CoalaCharacter.AsciiValue(revQuestion[3]) - 65) + (CoalaCharacter.AsciiValue(uneCle[3]) - 65);
                tmp15 = tmp15 * 97;
                tmp15 = MathHelper.Modulo(tmp15, 26);
                if (tmp15 < 0)
                {
                    tmp15 = 26 + tmp15;

                }
                tmp15 = tmp15 + 65;
                tmp14 = (CoalaCharacter.AsciiValue(revQuestion[4]) - 65) + (CoalaCharacter.AsciiValue(revQuestion[0]) - 65) + (CoalaCharacter.AsciiValue(uneCle[4]) - 65);
                tmp14 = tmp14 * 97;
                tmp14 = MathHelper.Modulo(tmp14, 26);
                if (tmp14 < 0)
                {
                    tmp14 = 26 + tmp14;

                }
                tmp14 = tmp14 + 65;
                tmp13 = (CoalaCharacter.AsciiValue(revQuestion[5]) - 65) + (CoalaCharacter.AsciiValue(revQuestion[1]) - 65) + (CoalaCharacter.AsciiValue(uneCle[5]) - 65);
                tmp13 = tmp13 * 97;
                tmp13 = MathHelper.Modulo(tmp13, 26);
                if (tmp13 < 0)
                {
                    tmp13 = 26 + tmp13;

                }
                tmp13 = tmp13 + 65;
                // The six letters are placed in a fixed shuffled order, which a checker must
                // reproduce exactly.
                uneReponse = new string(new char[] { (char)tmp14, (char)tmp10, (char)tmp11, (char)tmp12, (char)tmp15, (char)tmp13 });
            }
            return uneReponse;
        }
    }
}
