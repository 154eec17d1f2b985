using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.IO;

namespace CalneLia.Kernel.Model.Common
{
    /// <summary>
    /// The printer of the documents of an object: its values are put in the variables of the
    /// format as text, amounts in FormatMonnaie, reals in FormatReel, dated values at Date.
    /// </summary>
    public class InternPrinter : EasyDoc
    {
        public static InternPrinterClass internPrinterClass = new InternPrinterClass();

        public override CoalaClass ThisClass
        {
            get { return internPrinterClass; }
        }

        /// <summary>
        /// The date the dated values are taken at.
        /// </summary>
        public int Date { get; set; }

        /// <summary>
        /// 1 for amounts in euros, 2 in francs.
        /// </summary>
        public int FormatMonnaie { get; set; } = 1;

        /// <summary>
        /// Number of decimals of the reals.
        /// </summary>
        public int FormatReel { get; set; } = 3;

        /// <summary>
        /// Puts the values of the dictionary in the variables, as text.
        /// </summary>
        public void AddDictionary_(CoalaDictionary unDictionnaire)
        {
            if (unDictionnaire == null)
                return;
            foreach (CoalaAssociation association in unDictionnaire.CoalaAssociations)
            {
                CoalaAssociation valeur = association;
                if (association.Value is Historique historique)
                    valeur = new CoalaAssociation(association.key, historique.ValeurDate_(Date), historique.Type());
                CoalaWriteStream ws = new CoalaWriteStream();
                valeur.PrintValueOn_format_formatReel_(ws, FormatMonnaie, FormatReel);
                variables.AtPut(association.key, ws.Contents());
            }
        }
    }
}
