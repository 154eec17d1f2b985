/*
 * Copies one class of payroll objects from a source main manager into a target one. Each subclass
 * supplies the lookups, key copy, field copy and creation for its own type. Transfert takes one of
 * three paths: import a per-model XML resource into the target, write the source objects out as
 * text and XML, or run the update pass MiseAJour. The update pass records the source ids it has
 * handled, and the flagged duplicates it has met, in two dictionaries held by the instance. A
 * second call to Transfert on the same instance therefore skips them, which is how a pass repeated
 * after Refaire resumes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using Sage.Common.Tools;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Threading;
using AlteTra.Model.Outils;
using AlteTra.Orchestra.Model.Administration;
using System.Security.Cryptography;
using System.Xml;



namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
	internal abstract partial class TransfertObjet<TObject> where TObject : IPaieTransactable
	{
		/// <summary>
		/// Ids of clashing target objects carrying IsFlagSage that were already renamed or deleted.
		/// A later source clashing with the same target is skipped instead of acting on it again.
		/// </summary>
		readonly Dictionary<Guid, bool> IdDoublonsSage = new Dictionary<Guid, bool>();
		/// <summary>
		/// Ids of source objects already handled: copied, created, or passed over because
		/// duplicates are ignored. It is checked first in each loop step so a repeated pass skips
		/// them. The Delete step spares any target object whose id is found here.
		/// </summary>
		readonly Dictionary<Guid, bool> IdTransferes = new Dictionary<Guid, bool>();

		internal TransfertObjet (TransfertContext transfertContext)
		{
			TransfertContext = transfertContext;
		}

        /// <summary>
        /// LibelleClasse labels the progress text, the information messages and the extraction
        /// headers. Model gives the resource file name for LoadFromXml and the model attribute
        /// written by the extraction.
        /// </summary>
        protected abstract string LibelleClasse {get;}
        protected abstract PaieTransactableModel Model { get; }
        /// <summary>
        /// ActionTransfert is tested bit by bit: Insert allows creating missing targets, Update
        /// allows copying onto found ones, and Delete removes unhandled targets. ActionDoublon
        /// chooses Ignore or Rename, and any other value deletes the clashing target.
        /// </summary>
        protected abstract TypeActionTransfert ActionTransfert { get; }
        protected abstract TypeActionDoublon ActionDoublon { get; }

        protected abstract string LibelleObjet (TObject objet);
		protected abstract void Copie (TObject source, TObject destination);
		protected abstract void CopieSK (TObject source, TObject destination);
		/// <summary>
		/// RechercheById finds the target object with the source's instance id, and RechercheBySK
		/// finds a target holding the source's key. Either may return null, and MiseAJour compares
		/// the two results to detect a clash.
		/// </summary>
		protected abstract TObject RechercheById (TObject source);
		protected abstract TObject RechercheBySK (TObject source);
		/// <summary>
		/// Cree builds the new target object; CopieSK then sets its key before Copie fills the
		/// remaining fields.
		/// </summary>
		protected abstract TObject Cree (TObject source);
		/// <summary>
		/// RenameSK changes the key of a clashing target so the source's key becomes free; the flag
		/// argument is the target's IsFlagSage.
		/// </summary>
		protected abstract void RenameSK (TObject doublon, bool sage);
		/// <summary>
		/// Called on the source manager for copying and extraction, and on the target manager for
		/// the Delete step.
		/// </summary>
		protected abstract IEnumerable<TObject> GetListeObjets (IPaieMainManager mainManager);

		protected TransfertContext Context => TransfertContext;
		protected TransfertContext TransfertContext { get; }

		/// <summary>
		/// Default text the extraction writes for a non-null Guid foreign key; subclasses return a
		/// readable value, such as a related object's code, for the keys they know.
		/// </summary>
		protected virtual string ConvertFK(TObject source, string propertyName)
		{
			return "Erreur GUID " + propertyName;
		}

        /// <summary>
        /// Both New overloads go through here, so every object created by a subclass is made
        /// against the target manager's cache.
        /// </summary>
        protected IPaieTransactable NewPaieObject(PaieObject source)
        {
            return source.NewObjectWithSameInstanceId(Context.TargetMainManager.Cache);
        }

        /// <summary>
        /// The cast throws InvalidCastException if the created object is not a TObject.
        /// </summary>
        protected TObject New(PaieObject source)
		{
			return (TObject)NewPaieObject(source);
		}

        /// <summary>
        /// Same as New for a source typed by its interface.
        /// </summary>
        protected T New<T>(T source) where T : IPaieTransactable
        {
            // Casting through object lets a generic T be turned into PaieObject; the cast throws
            // if the source isn't one.
            return (T)NewPaieObject((PaieObject)(object)source);
        }

        protected virtual void AvantTransfert()
        {
            // Adds 0.01 to the current progress percentage and shows the class label; when no
            // progress status is registered, nothing is updated.
            UbiProgressThreadStatus progress = UbiProgressThread.GetProgressStatus();
            if (progress != null)
            {
                UbiProgressThread.UpdateProgressStatus(progress.Percentage + 0.01, LibelleClasse);
            }
        }

        /// <summary>
        /// Traitement éventuel après transfert
        /// </summary>
        protected virtual void ApresTransfert()
        {
        }

        private void LoadFromXml()
        {
            string filename = Model.ExternalName + ".xml";
            // The file sits under Administration\Resources\Mutualisation beside the application
            // binaries and is named after the model, for example ExternalName + ".xml".
            string path = Path.Combine(Path.Combine(PaieOutils.GetApplicationBinPath(), "Administration\\Resources\\Mutualisation"), filename);

            XmlDocument xmlDocument = new XmlDocument();
            try
            {
                xmlDocument.Load(path);

                // The import's errors are copied into the shared error container so the caller
                // sees them along with the other classes' messages.
                UbiErrorContainer container = Context.TargetMainManager.ExportManager.ImportXmlDocument(xmlDocument, null, true, true, true);
                Context.ErrorContainer.CopyFrom(container);
            }
            catch
            {
                //Si le fichier de mutualisation pour l'objet n'existe pas, la classe Import Manager lance une erreur, la lecture des autres fichiers reste à faire
            }
        }

        internal void Transfert(Transfert transfert)
        {
            // A payroll-side request to load the Orchestra calculation only imports the XML
            // resource and returns. In that case no source object is read and neither
            // AvantTransfert nor ApresTransfert runs.
            if (transfert.ApplicationAppelante == TypeApplication.Paie && transfert.TypeTransfertDemande == TypeTransfert.ChargementCalculOrchestra)
            {
                LoadFromXml();
                return;
            }

            // Extraction only writes the source out and leaves the target untouched; every other
            // type runs the update pass.
            if (transfert.TypeTransfertDemande == TypeTransfert.ExtractionDonneesCompilees)
            {
                // Nouvelle méthode pour l'extraction
                MiseAJourExtraction(transfert);
            }
            else
            {
                MiseAJour(transfert);
            }
        }

        /// <summary>
        /// Copies the source objects into the target: an object found by id is updated, a missing one is
        /// created (as the class's ActionTransfert allows). A target object holding the same key under
        /// another id is a clash: it is renamed, deleted or kept as ActionDoublon says; after a rename or a
        /// delete the source object waits for the next pass (Refaire), once the clash is committed away.
        /// With Delete allowed, target objects that the source no longer has are deleted. A transfer with no
        /// source (a new file's plan) has nothing to copy.
        /// </summary>
        private void MiseAJour(Transfert transfert)
        {
            // Runs once per class before the loop, so progress advances by class rather than by
            // object.
            AvantTransfert();
            // Without a source manager the loop is empty, but the Delete step still runs if
            // allowed. It then removes every target object whose id is not in IdTransferes.
            foreach (TObject source in Context.SourceMainManager == null ? Enumerable.Empty<TObject>() : GetListObjectsPayslipModelCompatibility())
            {
                if (IdTransferes.ContainsKey(source.InstanceId))
                {
                    continue;
                }
                TObject destination = RechercheById(source);
                TObject doublon = RechercheBySK(source);
                // A clash means a target holds the source's key but is not the object with the
                // source's id. Example: source id A with code 01, and target B with code 01 and no
                // A. Destination is null and doublon is B, so B must move aside first.
                if (doublon != null && (destination == null || doublon.InstanceId != destination.InstanceId))
                {
                    // The source is marked handled without creating or updating anything; a target
                    // with its id is still spared by the Delete step.
                    if (ActionDoublon == TypeActionDoublon.Ignore)
                    {
                        IdTransferes[source.InstanceId] = true;
                        continue;
                    }
                    // A flagged target is renamed or deleted at most once. A later source clashing
                    // with it is skipped here without marking that source handled or setting
                    // Refaire.
                    if (doublon.IsFlagSage)
                    {
                        if (IdDoublonsSage.ContainsKey(doublon.InstanceId))
                        {
                            continue;
                        }
                        IdDoublonsSage[doublon.InstanceId] = true;
                    }
                    if (ActionDoublon == TypeActionDoublon.Rename)
                    {
                        // The label is read before RenameSK so the message shows both the old key
                        // and the new one.
                        string libelle = LibelleObjet(doublon);
                        RenameSK(doublon, doublon.IsFlagSage);
                        Context.ErrorContainer.AddInformation(null, string.Empty, string.Format("{0} : {1} existait déjà sous un autre identifiant, il a été renommé en {2}.", LibelleClasse, libelle, LibelleObjet(doublon)));
                    }
                    else
                    {
                        // The label is built before Delete is called on the duplicate.
                        Context.ErrorContainer.AddInformation(null, string.Empty, string.Format("{0} : {1} existait déjà sous un autre identifiant, il a été supprimé.", LibelleClasse, LibelleObjet(doublon)));
                        doublon.Delete();
                    }
                    // The source is left out of IdTransferes, so the next pass processes it again
                    // once the clash is gone.
                    transfert.Refaire = true;
                    continue;
                }
                // Marked handled even when ActionTransfert allows neither creating nor updating
                // it, which also keeps a target with this id from the Delete step.
                IdTransferes[source.InstanceId] = true;
                if (destination == null)
                {
                    if ((ActionTransfert & TypeActionTransfert.Insert) != 0)
                    {
                        destination = Cree(source);
                        CopieSK(source, destination);
                        Copie(source, destination);
                    }
                }
                else if ((ActionTransfert & TypeActionTransfert.Update) != 0)
                {
                    Copie(source, destination);
                }
            }
            // ToList takes a snapshot of the target objects before any Delete call, so deleting
            // does not disturb the sequence being walked.
            if ((ActionTransfert & TypeActionTransfert.Delete) != 0)
            {
                foreach (TObject destination in GetListeObjets(Context.TargetMainManager).ToList())
                {
                    if (!IdTransferes.ContainsKey(destination.InstanceId))
                    {
                        destination.Delete();
                    }
                }
            }
            ApresTransfert();
        }

        /// <summary>
        /// When the destination is a payslip model, a reference-base source gives no objects.
        /// Otherwise objects with IsFromMapper or IsFlagSage set are dropped. Any other destination
        /// takes every source object.
        /// </summary>
        private IEnumerable<TObject> GetListObjectsPayslipModelCompatibility()
        {
            if (Context.IsDestinationPayslipModel)
            {
                if (Context.IsSourceBaseReference) return new List<TObject>();
                return GetListeObjets(Context.SourceMainManager)
                     .Where(x => x.IsFromMapper == false && x.IsFlagSage == false)
                     .ToList();
            }
            return GetListeObjets(Context.SourceMainManager);
        }



        /// <summary>
        /// Les données de chaque classe de transfert sont copiées dans un .txt (afin de permettre leur comparaison)
        /// et dans un .xml (afin de permettre leur intégration dans la base de données)
        /// </summary>
        private void MiseAJourExtraction(Transfert transfert)
        {
            // StreamWriter
            string EntreString = string.Empty;
            string msg = string.Empty;
            // The upper-cased label heads the text section and, with spaces and apostrophes turned
            // into underscores, names the XML class element. For example "Profil modèle" gives
            // PROFIL_MODÈLE.
            string libelleclasse = LibelleClasse.ToUpper();
            
            // XmlDocument
            XmlElement xmlElementClasse, xmlElementObjet;


            // -- StreamWriter : Entête de la Classe de transfert
            if(transfert.swExtract != null)
            {
                // The header is a blank line followed by the label framed by lines of '<' and '>'
                // of the same length, for example <<<<, PAYS, >>>>.
                EntreString = string.Empty.PadRight(libelleclasse.Length, '<');
                transfert.swExtract.WriteLine(string.Empty);
                transfert.swExtract.WriteLine(EntreString);
                transfert.swExtract.WriteLine(libelleclasse);
                EntreString = string.Empty.PadRight(libelleclasse.Length, '>');
                transfert.swExtract.WriteLine(EntreString);
            }

            // -- XmlDocument : Entête de la Classe de transfert
            xmlElementClasse = null;
            xmlElementObjet = null;
            if(transfert.xmlExtract != null)
            {
                // The class element goes under the document's first child, so xmlExtract must
                // already hold a root element.
                xmlElementClasse = transfert.xmlExtract.CreateElement(libelleclasse.Replace(" ", "_").Replace("'", "_"));
                xmlElementClasse.SetAttribute("model", Model.Name);
                transfert.xmlExtract.FirstChild.AppendChild(xmlElementClasse);
            }
            

            // Extraction reads every source object, without the payslip-model filter used by the
            // update pass.
            foreach(TObject objetaTransfere in GetListeObjets(Context.SourceMainManager))
            {
                IPaieTransactable objSourceTransactable = objetaTransfere;

                // An object is written when there is no extraction date, or when its creation or
                // modification date is on or after that date.
                if (transfert.DateExtraction == null ||
                    PaieOutils.CompareNullableProperty(objSourceTransactable.DateCreation, transfert.DateExtraction) >= 0 ||
                    PaieOutils.CompareNullableProperty(objSourceTransactable.DateModification, transfert.DateExtraction) >= 0)
                {
                    if(transfert.swExtract != null)
                    {
                        transfert.swExtract.WriteLine(string.Empty);
                    }
                    if(transfert.xmlExtract != null)
                    {
                        // Each written object gets its own element named Elément.
                        xmlElementObjet = transfert.xmlExtract.CreateElement("Elément");
                    }
                    List<UbiProperty> Properties = new List<UbiProperty>();
                    Properties.AddRange(objSourceTransactable.GetFactory().Properties);
                    // Sorting by name gives the same property order in every extraction, so two
                    // text files can be compared line by line.
                    Properties.Sort(new PropertyComparer());
                    foreach (UbiProperty sourceProperty in Properties)
                    {
                        // Read-only properties, the flag and the two date fields are skipped.
                        if (!sourceProperty.IsReadOnly && sourceProperty.Name != CstPaieObject.FlagSage && sourceProperty.Name != CstPaieObject.DateCreation && sourceProperty.Name != CstPaieObject.DateModification)
                        {
                            string strValue = null;
                            // For Guid foreign keys, a null value is written as NULL in the text
                            // and leaves strValue null for the XML. A non-null value is written as
                            // the text returned by ConvertFK.
                            if (typeof(Nullable<Guid>).IsAssignableFrom(sourceProperty.DataType))
                            {
                                if (objSourceTransactable.GetPropertyValue(sourceProperty) == null)
                                {
                                    // Dans ce cas de figure, et étant donné les FK, on récupère la valeur en tant que 'NULL'
                                    msg = sourceProperty.Name + " : NULL";
                                }
                                else
                                {
                                    // Dans ce cas de figure, et étant donné les FK, on récupère la valeur en tant que String
                                    strValue = this.ConvertFK((TObject)objSourceTransactable, sourceProperty.Name);
                                    msg = sourceProperty.Name + " : " + strValue;
                                }
                            }
                            else
                            {
                                // Copier la valeur en tant que String afin de permettre la comparaison
                                msg = sourceProperty.Name;
                                // Other values use ToString; a null value leaves only the name and
                                // separator, for example "Libelle : ".
                                object objPropertyValue = objSourceTransactable.GetPropertyValue(sourceProperty);
                                if (objPropertyValue != null)
                                    strValue = string.Empty + objSourceTransactable.GetPropertyValue(sourceProperty)?.ToString();
                                msg = msg + " : " + strValue;
                            }
                            // -- StreamWriter : On rentre les données
                            if (transfert.swExtract != null)
                            {
                                transfert.swExtract.WriteLine(msg);
                            }
                            // -- XmlDocument : On rentre les données
                            if (transfert.xmlExtract != null)
                            {
                                // Memo-domain values go into a child element with a Valeur
                                // attribute; every other value becomes an attribute of the object
                                // element.
                                if(sourceProperty.Domain.SqlDomain.Name == "System.String/Memo?")
                                {
                                    XmlElement xmlElemMemo = transfert.xmlExtract.CreateElement(sourceProperty.Name);
                                    xmlElemMemo.SetAttribute("Valeur", strValue);
                                    xmlElementObjet.AppendChild(xmlElemMemo);
                                }
                                else
                                {
                                    xmlElementObjet.SetAttribute(sourceProperty.Name, strValue);
                                }
                                // Repeating this for each property still leaves one child, since
                                // AppendChild moves a node already in the tree. An object whose
                                // properties are all skipped is never appended.
                                xmlElementClasse.AppendChild(xmlElementObjet);
                            }
                        }
                    }
                }
            }
        }

        private class PropertyComparer : IComparer<UbiProperty>
        {
            public int Compare(UbiProperty x, UbiProperty y)
            {
                // Ordinal order is not used: string.CompareTo compares names with the current
                // culture.
                return x.Name.CompareTo(y.Name);
            }
        }
    }
}
