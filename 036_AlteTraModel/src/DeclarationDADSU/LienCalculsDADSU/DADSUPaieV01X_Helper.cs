/*
 * Provides two static entry points for importing DADSU text. ChargerDADSUTxt builds a DADSUTxt
 * from a stream reader and loads it only when its version is recognised; otherwise it records an
 * error and returns null. CreerDadsu finds the stored IDADSU matching the text's message, period,
 * declaration type, order number and fraction numbers. If none exists, it creates one from those
 * values, then marks it for V08R10 import and returns its id.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.SourceTxt;
using AlteTra.CalculsDADSU.Tools;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU
{
    [Serializable]
    public class DADSUPaieV01X_Helper
    {
        /// <summary>
        /// A null reader returns null without adding any error. errorContainer is only written to
        /// when the version is undefined.
        /// </summary>
        public static DADSUTxt ChargerDADSUTxt(DADSUStreamReader dadsuStreamReader, ref UbiErrorContainer errorContainer)
        {
            DADSUTxt dadsuTxt = null;
            if (dadsuStreamReader != null)
            {
                dadsuTxt = new DADSUTxt(dadsuStreamReader);
                if (dadsuTxt != null)
                {
                    // Charger runs only for a recognised version. With Undefined, the caller gets
                    // null and an error message instead of a partly loaded text.
                    if (dadsuTxt.Version != VersionDADSU_Cahier.Undefined)
                    {
                        dadsuTxt.Charger(null, dadsuTxt.MessageInitial);
                    }
                    else
                    {
                        errorContainer.AddError("Le fichier sélectionné n'est pas une déclaration DADSU.");
                        dadsuTxt = null;
                    }
                }
            }
            return dadsuTxt;
        }

        /// <summary>
        /// Méthode liant la DADSU résultat d'import DADSU v01 x avec une DADSU de COPLAT v08 R10.
        /// La méthode crée une DADSU sur une année donnée.
        /// </summary>
        public static Guid? CreerDadsu(IPaieMainManager mainManager, DADSUTxt dadsuTxt)
        {
            // Calcul du message
            MessageDADSU message = DADSUPaieManager.MessageDADSU_CahierToMessageDADSU(dadsuTxt.MessageInitial);

            // Recherche de la déclaration en cours
            IDADSU dadsu = mainManager.DeclarationDADSUManager.GetDADSUBySK(message, new UbiDate(dadsuTxt.FinPeriode), new UbiDate(dadsuTxt.DebutPeriode),
                                                                            DADSUPaieManager.TypeDeclarationDADSU_CahierToTypeDeclarationDADSU(dadsuTxt.TypeDeclaration),
                                                                            dadsuTxt.NumeroOrdre, dadsuTxt.NumeroFraction, dadsuTxt.NombreFraction);

            // The lookup happens before the transaction. Creation, when needed, and the import
            // flag are then committed together.
            using (UbiTransactionScope trans = new UbiTransactionScope(mainManager))
            {
                // Création de la déclaration en cours
                if (dadsu == null)
                {
                    dadsu = mainManager.DeclarationDADSUManager.CreateDADSU();
                    dadsu.DateDebut = new UbiDate(dadsuTxt.DebutPeriode);
                    dadsu.DateFin = new UbiDate(dadsuTxt.FinPeriode);
                    dadsu.Message = message;
                    dadsu.TypeDeclaration = DADSUPaieManager.TypeDeclarationDADSU_CahierToTypeDeclarationDADSU(dadsuTxt.TypeDeclaration);
                    dadsu.NumeroOrdre = dadsuTxt.NumeroOrdre;
                    dadsu.NumeroFraction = dadsuTxt.NumeroFraction;
                    dadsu.NombreFractions = dadsuTxt.NombreFraction;
                }

                // Import v01 x
                dadsu.ImportV08R10 = true;

                // The ImportV08R10 flag set just above applies to a found declaration as well as a
                // new one.
                trans.Commit();
            }

            // Returns the id of the declaration that was found or created.
            return dadsu.InstanceId;
        }
    }
}
