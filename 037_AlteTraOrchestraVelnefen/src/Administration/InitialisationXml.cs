#region Using directives
using System.IO;
using System.Reflection;
using System.Xml;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Orchestra.Model.Administration;

#endregion

namespace AlteTra.Orchestra.Velnefen.Administration
{
    internal static class InitialisationXml
    {
        #region Chargement du parametrage Orchestra
        /// <summary>
        /// Imports every file in the resource folder in one transaction. Each file's errors are
        /// added to the caller's container.
        /// </summary>
        internal static void ChargeDonneesXml(TypeApplication application, IPaieMainManager paieMainManager, UbiErrorContainer errorContainer)
        {
            // Création d'un contexte transactionnel
            using (UbiTransactionScope transaction = new UbiTransactionScope(paieMainManager))
            {
                // Récupération du chemin de l'assembly pour situer le dossier contenant
                // les fichiers XML à charger
                string strAssemblyLocation = 
                    Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\Administration\Resources\";

                // The path is taken from the assembly folder, not the process's current directory.
                foreach (string filename in Directory.GetFiles(strAssemblyLocation))
                {
                    XmlDocument xmlDocument = new XmlDocument();
                    xmlDocument.Load(filename);
                    errorContainer.CopyFrom(paieMainManager.ExportManager.ImportXmlDocument(xmlDocument, null, true, true, true));
                }
                transaction.Commit();
            }
        }
        #endregion
    }
}
