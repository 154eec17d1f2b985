/*
 * Holds one dated hourly SMIC value for a CICE report, either typed in by a user (Saisissable
 * true) or produced for standard output (false). It is built from typed values or parsed from
 * strings through the DADSU helpers, formatted back to strings the same way, and sorted by
 * application date and then by amount.
 */
using System;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationCICE.Rapport
{
    public class InfoSMICHoraire : RapportCICEBase
    {
        /// <summary>
        /// Parameterless instances are marked as entered by hand; both values stay null until set.
        /// </summary>
        public InfoSMICHoraire()
        {
            this.Saisissable = true;
        }

        /// <summary>
        /// Constructeur utilisé pour la Sortie Standard
        /// </summary>
        public InfoSMICHoraire(DateTime? dateApplication, decimal? smicHoraire)
        {
            this.Saisissable = false;
            DateApplication = dateApplication;
            SMICHoraire = smicHoraire;
        }

        /// <summary>
        /// Parses both strings through the DADSU helpers, so a string they cannot read yields a
        /// null date or amount, not a fixed default.
        /// </summary>
        public InfoSMICHoraire(string dateApplication, string smicHoraire)
        {
            Saisissable = true;

            DateApplication = DADSUDateHelper.StringToNullableDateTime(dateApplication);
            SMICHoraire = DADSUDecimalHelper.StringToNullableDecimal(smicHoraire);
        }

        public bool Saisissable { get; }
        public DateTime? DateApplication { get; set; }
        public Decimal? SMICHoraire { get; set; }

        public string ConvertDateApplication()
        {
            return DADSUDateHelper.NullableDateTimeToString(DateApplication);
        }

        public string ConvertSMICHoraire()
        {
            // Formats through the decimal helper with 2 as its second argument.
            return DADSUDecimalHelper.NullableDecimalToString(SMICHoraire, 2);
        }

        /// <summary>
        /// Anything that is not an InfoSMICHoraire, null included, returns -1 and so sorts after
        /// this entry. Otherwise the dates decide; for two entries on the same date, for example
        /// 10.15 against 10.25, the amount comparison gives the result. Saisissable plays no part
        /// in the ordering.
        /// </summary>
        public override int CompareTo(Object obj)
        {
            InfoSMICHoraire info = obj as InfoSMICHoraire;
            if (info == null)
            {
                return -1;
            }

            int dateApplicationCompare = PaieOutils.CompareNullableProperty(this.DateApplication, info.DateApplication);
            if (dateApplicationCompare != 0)
            {
                return dateApplicationCompare;
            }

            int smicHoraireCompare = PaieOutils.CompareNullableProperty(this.SMICHoraire, info.SMICHoraire);
            return smicHoraireCompare;
        }
    }
}
