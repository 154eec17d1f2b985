using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;

namespace AlteTra.Orchestra.Velnefen.Administration
{
  internal static partial class TransfertDonnees
  {
    /// <summary>
    /// Common base for copying one kind of object to another base. Subclasses provide how objects
    /// are looked up, created and copied, and how clashing codes are handled.
    /// </summary>
    private abstract class TransfertObjet<TObject> where TObject : IPaieTransactable
    {
      #region Classe d'emboitage
      /// <summary>
      /// Sorts properties by name using the default string comparison.
      /// </summary>
      private class PropertyComparer : IComparer<UbiProperty>
      {
        #region IComparer<UbiProperty> Membres
        public int Compare(UbiProperty x, UbiProperty y)
        {
          return x.Name.CompareTo(y.Name);
        }
        #endregion
      }
      #endregion

      #region Declarations

      private IPaieMainManager _destinationMainManager;
      private IPaieMainManager _sourceMainManager;
      private UbiErrorContainer _errorContainer;

      protected bool IsSourceBaseReference = false;
      /// <summary>
      /// Ids already handled by this instance.
      /// </summary>
      List<Guid> IdTransferes = new List<Guid>();
      /// <summary>
      /// Ids of predefined objects whose codes clashed in the destination.
      /// </summary>
      List<Guid> IdDoublonsSage = new List<Guid>();

      #endregion

      #region Methodes abstraites

      protected abstract string LibelleObjet(TObject objet);
      protected abstract string LibelleClasse { get; }
      protected abstract PaieTransactableModel Model { get; }
      protected abstract void Copie(TObject source, TObject destination);
      protected abstract void CopieSK(TObject source, TObject destination);
      protected abstract TObject RechercheById(TObject source);
      protected abstract TObject RechercheBySK(TObject source);
      protected abstract TObject Cree(TObject source);
      protected abstract void RenameSK(TObject doublon, bool sage);
      protected abstract TypeActionTransfert ActionTransfert { get; }
      protected abstract TypeActionDoublon ActionDoublon { get; }

      protected abstract IEnumerable<TObject> GetListeObjets(IPaieMainManager mainManager);
      #endregion

      #region Accesseurs

      protected IPaieMainManager DestinationMainManager
      {
        get { return _destinationMainManager; }
        set { _destinationMainManager = value; }
      }
      protected IPaieMainManager SourceMainManager
      {
        get { return _sourceMainManager; }
        set { _sourceMainManager = value; }
      }
      protected UbiErrorContainer ErrorContainer
      {
        get { return _errorContainer; }
        set { _errorContainer = value; }
      }
      #endregion

      #region Methodes de classe (protegées et privées)

      private bool _isFlagSage(TObject objet)
      {
        // True only for objects whose FlagSage is Defaut.
        return objet.FlagSage == AlteTra.Model.Outils.FlagSageEnum.Defaut;
      }

      /// <summary>
      /// Permet de récupérer le libellé en string du champ dont le guid est en paramètre
      /// </summary>
      /// <param name="source"> objet source pour accéder au manager et avoir le 
      /// libellé en string </param>
      /// <param name="propertyName">le champ dont on souhaite avoir le libellé en 
      /// string</param>
      /// <returns>string avec le libellé du champ</returns>
      protected virtual string ConvertFK(TObject source, string propertyName)
      {
        // Default used when a subclass does not override: it returns an error text with the
        // property name instead of a readable label.
        return "Erreur GUID " + propertyName;
      }

      /// <summary>
      /// Crée une instance de type tiers
      /// </summary>
      /// <param name="source">L'objet source</param>
      /// <returns>Un nouveau objet de type tiers</returns>
      protected IPaieTransactable NewPaieObject(PaieObject source)
      {
        // The new object is created in the destination manager's cache but keeps the source's
        // InstanceId, so RechercheById finds it again on later passes. This requires the
        // destination manager to be a PaieMainManagerObject, otherwise the cast throws.
        return source.NewObjectWithSameInstanceId(((PaieMainManagerObject)DestinationMainManager).Cache);
      }

      protected TObject New(PaieObject source)
      {
        return (TObject)NewPaieObject(source);
      }

      /// <summary>
      /// Méthode à surcharger pour exécuté un traitement avant le transfert de l'objet
      /// </summary>
      protected virtual void _avantTransfert()
      {
      }

      /// <summary>
      /// Méthode à surcharger pour exécuté un traitement après le transfert de l'objet
      /// </summary>
      protected virtual void _apresTransfert()
      {
      }

      #endregion

      #region Transfert Xml
      /// <summary>
      /// Méthode pour charger les données depuis un fichier Xml
      /// </summary>
      private void _loadFromXml()
      {
        // The file is looked up as Administration\Resources\Mutualisation\<model
        // ExternalName>.xml, next to the running assembly. CodeBase is a URI, so the resulting
        // path may begin with a file: prefix.
        string inPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase) + "\\Administration\\Resources\\Mutualisation\\";

        XmlDocument xdoc = new XmlDocument();
        // With no resolver, external entities and DTDs are not fetched.
        xdoc.XmlResolver = null;

        try
        {
          xdoc.Load(inPath + this.Model.ExternalName + ".xml");
          // The XML is imported into the destination base, and its errors are copied into the
          // shared container.
          UbiErrorContainer err = DestinationMainManager.ExportManager.ImportXmlDocument(xdoc, null, true, true, true);
          ErrorContainer.CopyFrom(err);
        }
        catch
        {
          // Any failure, including a missing file, is ignored and nothing is reported.
          return;
        }
      }
      #endregion
    }
  }
}
