/*
 * Models a script variable whose allowed values form an enumeration: either a literal list of
 * strings kept in champs, or a string naming a site-wide list that is rebuilt from the site on
 * every read. The GetChamps family resolves the list. When the literal list is empty and no
 * entries per line are set, it falls back to an external file attached to the class; that file
 * holds CSV lines filtered by start and end dates, or XML with item entries or links to other
 * files. The model variant first tries a compiled function named after the variable plus _LISTE.
 * Values map to 1-based list positions, by exact match or by first word, and the state round-trips
 * through binary serialization, the editor dictionary and XML.
 */
using System;
using System.Collections;

using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.DatabaseSos;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Core.Xml;
using CalneLia.Kernel.Gui.Editors;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Compta;
using CalneLia.Kernel.Model.Site;
using static CalneLia.Kernel.Resources;

#pragma warning disable CA1510
#pragma warning disable CA1512
#pragma warning disable RCS1077

namespace CalneLia.Kernel.CoalaScript.Type
{ 
/// <summary>
/// Positions handed out and accepted by this class start at 1, and 0 stands for no entry, as
/// IndexPourValeur_, ValeurPourIndex_ and VerifierEtCorrigerValeurs_ assume.
/// </summary>
public class VariableEnumeree : Variable
{
#region Literals
  /// <summary>
  /// Static two-slot holder shared by every instance; slot 1 lazily receives one ValueStack that
  /// BuildItemFromLine_in_at_ clears and reuses, so every call works on the same stack.
  /// </summary>
  private static readonly CoalaCollection Litteral_BuildItemFromLine_in_at__1 = new CoalaCollection ((new object [] {null,null ,}));
  /// <summary>
  /// Empty results for unknown list names or files that yield nothing; the same static instance
  /// comes back each time, so adding to a returned list changes what later calls return.
  /// </summary>
  private static readonly CoalaCollection Litteral_GetChamps_1 = new CoalaCollection (0);
  private static readonly CoalaCollection Litteral_GetChampsForClass_at__1 = new CoalaCollection (0);
  private static readonly CoalaCollection Litteral_GetChampsForModel_objet__1 = new CoalaCollection (0);
  private static readonly CoalaCollection Litteral_GetChampsForModel_objet__2 = new CoalaCollection (0);
  private static readonly CoalaCollection Litteral_GetChampsFromFile_at__1 = new CoalaCollection (0);
  private static CoalaCollection Litteral_GetChampsFromFile_at__2 = new CoalaCollection (0);
  /// <summary>
  /// Slot 1 only marks that initialisation happened; slot 2 holds the dictionary FromXml_ reuses
  /// across calls.
  /// </summary>
  private static readonly CoalaCollection Litteral_FromXml__1 = new CoalaCollection ((new object [] {null,null ,}));
  private static readonly CoalaCollection Litteral_GetEnumerationFor_at__1 = new CoalaCollection (0);
#endregion

  /// <summary>
  /// Single metaclass instance shared by all variables of this kind and returned by ThisClass.
  /// </summary>
  public static VariableEnumereeClass variableEnumereeClass = new VariableEnumereeClass ();

  /// <summary>
  /// Holds either a CoalaCollection of literal entries or a string naming a site list; readers test
  /// "is string" to pick the branch, and GetChamps and Copie pass a null through unchanged.
  /// </summary>
  protected object champs;
  /// <summary>
  /// Zero together with an empty list enables the external-file lookup; Ecrire_ adds 1000 to carry
  /// matchSurDebut, so values must stay below 1000 to read back correctly.
  /// </summary>
  protected int nbChampLigne;
  /// <summary>
  /// When true, values are matched by their first word rather than exactly; see IndexPourValeur_.
  /// </summary>
  protected bool matchSurDebut;

  public VariableEnumeree()
  {
  }
  
  public object Champs { get { return champs; } set { champs = value; } }
  public override int NbChampLigne { get { return nbChampLigne;} set {nbChampLigne = value;} }
  
  public override bool MatchSurDebut { get { return matchSurDebut; } set { matchSurDebut = value; } }
  

  /// <summary>
  /// Rounds the entry count up to whole lines and never reports fewer than one line once
  /// nbChampLigne is set: 7 entries at 3 per line give 2 + 1 = 3, 6 give 2, and 0 entries give 1.
  /// </summary>
  public override int NbLignes { get { 
    if (nbChampLigne == 0) {
      return 0;
    }
    var n = GetChamps().Count;
    if (MathHelper.Modulo(n,nbChampLigne) == 0) {
      if (MathHelper.Quotient(n,nbChampLigne) <= 1) {
        return 1;
      }
      else  return MathHelper.Quotient(n,nbChampLigne);
      }
    else return MathHelper.Quotient(n,nbChampLigne) + 1;
  }}

  /// <summary>
  /// Counts the resolved list, so a site-list name makes this enumerate the site on each call.
  /// </summary>
  public override int NbValeurs { get { return GetChamps().Count; } }

  /// <summary>
  /// The cast throws InvalidCastException while champs holds a list name, so callers must check the
  /// form first.
  /// </summary>
  public CoalaCollection ChampsColl () { return (CoalaCollection)(champs); }
  
  public string ChampsString () { return (champs as string); }
  
  /// <summary>
  /// After the base reset, starts as one entry per line, exact matching and an empty literal list.
  /// </summary>
  public override void Initialize ()
  {
    base.Initialize ();
    nbChampLigne = 1;
    matchSurDebut = false;
    champs = new CoalaCollection ();
  }
  
  public override string SqlClass ()
  {
    return "String";
  }
  
  /// <summary>
  /// Splits one text line into up to four CSV fields and hands them to the shared filter and
  /// formatter, so file lines and XML items follow the same rules.
  /// </summary>
  public void BuildItemFromLine_in_at_ (string aString, CoalaCollection lst, int date)
  {
    string val, txt, start, end;
    ValueStack stack;
    if (Litteral_BuildItemFromLine_in_at__1.At_ (1) == null) {
      Litteral_BuildItemFromLine_in_at__1.At_put_ (1, new ValueStack ());
    }
    stack = (ValueStack)Litteral_BuildItemFromLine_in_at__1.At_ (1);
    stack.Clear ();
    var item = (ObjetGOO)ObjetGOO.objetGOOClass.NewInstance ();
    val = null;
    txt = null;
    start = null;
    end = null;
    var str = CoalaString.ReadStreamOn (aString);
    // Fields are read in order as value, text, start date and end date; once the stream ends the
    // remaining fields stay null, so a two-field line carries no date bounds.
    for (int testVar1 = 1, testVar2 = 4; testVar1 <= testVar2; testVar1++) {
      var ind = testVar1;
      if (!str.AtEnd ()) {
        stack.Clear ();
        stack.PushObject (str);
        // Today's date is passed to the reader, while the date bound check below uses the date
        // parameter.
        ObjetGOO.Prim_LireCsv (stack, 1, CoalaDateTime.Aujourdhui ());
        var field = stack.PopString ();
        if (ind == 1) {
          val = field;
        }
        if (ind == 2) {
          txt = field;
        }
        if (ind == 3) {
          start = field;
        }
        if (ind == 4) {
          end = field;
        }
      }
    }
    BuildItemIn_at_val_txt_start_end_ (lst, date, val, txt, start, end);
  }
  
  /// <summary>
  /// Only elements named item contribute; any other child of an items root is skipped silently.
  /// </summary>
  public void BuildItemFromNode_in_at_ (XMLElementNode aNode, CoalaCollection lst, int date)
  {
    string val,txt,start,end;
    if (aNode.Name () == "item") {
      val = aNode.GetValueFor_ ("value");
      txt = aNode.GetValueFor_ ("text");
      start = aNode.GetValueFor_ ("start");
      end = aNode.GetValueFor_ ("end");
      BuildItemIn_at_val_txt_start_end_ (lst, date, val, txt, start, end);
    }
  }
  
  /// <summary>
  /// Adds one entry to lst when date lies within the optional bounds, joining value and text with a
  /// space.
  /// </summary>
  public void BuildItemIn_at_val_txt_start_end_ (CoalaCollection lst, int date, string val, string txt, string start, string end)
  {
    var p = true;
    // Bounds are inclusive: a date equal to start or end keeps the item, and a bound that parses
    // to int.MinValue imposes no limit.
    if (!string.IsNullOrEmpty (start)) {
      int theDate = CoalaString.AsDateGOO (start);
      if (theDate != int.MinValue) {
        if (date < theDate) {
          p = false;
        }
      }
    }
    if (!string.IsNullOrEmpty (end)) {
      int theDate = CoalaString.AsDateGOO (end);
      if (theDate != int.MinValue) {
        if (date > theDate) {
          p = false;
        }
      }
    }
    // val "A" with txt "Alpha" gives "A Alpha", val alone gives "A", and txt alone gives " Alpha"
    // with a leading space.
    if (p) { 
      var str = CoalaString.WriteStreamOn (string.Empty);
      if (val != null) {
        str.NextPutAll_ (val);
        if (txt != null) {
          str.NextPutAll_ (" " + txt);
        }
      }
      else if (txt != null) {
        str.NextPutAll_ (" " + txt);
      }
      var entry = str.Contents ();
      // Empty entries and entries made only of separators are dropped, so a blank line adds
      // nothing.
      if (entry.Length != 0) {
        if (!CoalaString.NeContientQueDesSeparateurs (entry)) {
          lst.Add (entry);
        }
      }
    }
  }
  
  /// <summary>
  /// Resolves the list without a class or model: a non-string champs is returned as is, and a name
  /// is rebuilt from the site each call so site changes show at once.
  /// </summary>
  public override CoalaCollection GetChamps ()
  {
    if (!(champs is string)) {
      return (CoalaCollection)champs;
    }
    string name;
    name = (string)champs;
    if (name == "Collaborateurs") {
      CoalaCollection tmp1;
      IEnumerator t2;
      Collaborateur col;
      tmp1 = new CoalaCollection ();
      t2 = SiteCoala.siteCoalaClass._LeSite ().ListeCollaborateurs ().GetEnumerator ();
      while (t2.MoveNext()) {
        col = (Collaborateur)t2.Current;
        tmp1.Add (col.Nom);
      }
      return tmp1;
    }
    if (name == "Entités") {
      CoalaCollection tmp2;
      IEnumerator t4;
      EntiteDeFacturation cabinet;
      tmp2 = new CoalaCollection ();
      t4 = SiteCoala.siteCoalaClass._LeSite ().Cabinets.GetEnumerator ();
      while (t4.MoveNext()) {
        cabinet = (EntiteDeFacturation)t4.Current;
        tmp2.Add (cabinet.NomDossier ());
      }
      return tmp2;
    }
    if (name == "Profils") {
      CoalaCollection tmp3;
      IEnumerator t6;
      ProfilUtilisateur profil;
      tmp3 = new CoalaCollection ();
      t6 = SiteCoala.siteCoalaClass._LeSite ().Profils().GetEnumerator ();
      while (t6.MoveNext()) {
        profil = (ProfilUtilisateur)t6.Current;
        tmp3.Add (profil.Nom);
      }
      return tmp3;
    }
    // Any other name, including "Variables", which only the model path handles, yields the shared
    // empty list.
    return Litteral_GetChamps_1;
  }
  
  /// <summary>
  /// Like GetChamps, but first tries the class's external file for this variable, filtered by
  /// aDate.
  /// </summary>
  public CoalaCollection GetChampsForClass_at_ (GroupeDeClasses aClass, int aDate)
  {
    if (aClass != null) {
      // The file is consulted only when no entries per line are set and the resolved list is
      // empty; a filled list or a site-list name with members skips it.
      if (NbChampLigne == 0 && NbValeurs == 0) {
        var aFile = aClass.FichierExternePourVariableDeNom_ (nom);
        if (aFile != null) {
          if (aFile.Exists ()) {
            return GetChampsFromFile_at_ (aFile, aDate);
          }
        }
      }
    }
    if (!(champs is string)) {
      return ChampsColl ();
    }
    if (ChampsString () == "Collaborateurs") {
      CoalaCollection tmp1;
      IEnumerator t2;
      Collaborateur col;
      tmp1 = new CoalaCollection ();
      t2 = SiteCoala.siteCoalaClass._LeSite ().ListeCollaborateurs ().GetEnumerator ();
      while (t2.MoveNext()) {
        col = (Collaborateur)t2.Current;
        tmp1.Add (col.Nom);
      }
      return tmp1;
    }
    if (ChampsString () == "Entités") {
      CoalaCollection tmp2;
      IEnumerator t4;
      EntiteDeFacturation cabinet;
      tmp2 = new CoalaCollection ();
      t4 = SiteCoala.siteCoalaClass._LeSite ().Cabinets.GetEnumerator ();
      while (t4.MoveNext()) {
        cabinet = (EntiteDeFacturation)t4.Current;
        tmp2.Add (cabinet.NomDossier ());
      }
      return tmp2;
    }
    if (ChampsString () == "Profils") {
      CoalaCollection tmp3;
      IEnumerator t6;
      ProfilUtilisateur profil;
      tmp3 = new CoalaCollection ();
      t6 = SiteCoala.siteCoalaClass._LeSite ().Profils().GetEnumerator ();
      while (t6.MoveNext()) {
        profil = (ProfilUtilisateur)t6.Current;
        tmp3.Add (profil.Nom);
      }
      return tmp3;
    }
    return Litteral_GetChampsForClass_at__1;
  }
  
  /// <summary>
  /// Uses the model's current selection as the object; a null model gives a null object, which
  /// skips both the _LISTE function and the file lookup.
  /// </summary>
  public override CoalaCollection GetChampsForModel_ (EditeurGOO aModel)
  {
    ObjetGOO obj;
    if (aModel == null) {
      obj = null;
    } else { obj = (ObjetGOO)(aModel.ObjetGetSelection ()); }
    return GetChampsForModel_objet_ (aModel, obj);
  }
  
  /// <summary>
  /// Tries in order a compiled _LISTE function on the object's class, the class's external file,
  /// then champs itself or a named site list.
  /// </summary>
  public override CoalaCollection GetChampsForModel_objet_ (EditeurGOO aModel, ObjetGOO obj)
  {
    if (obj != null) {
      if (obj != null) {
        string str;
        var rub = obj._Classe ().FonctionDeNom_ (nom + "_LISTE");
        if (rub != null) {
          if (rub.EstCompilee ()) {
            // The launching editor is swapped to aModel only for the evaluation and restored right
            // after, so the function runs as if started from this model.
            var bef = EditeurGlobalContext.EditeurDeLancement;
            EditeurGlobalContext.EditeurDeLancement = aModel;
            var res = obj.BasicCalculerRubrique_au_resultatDans_ (rub, aModel.DateCourante);
            EditeurGlobalContext.EditeurDeLancement = bef;
            // A Nil result, or one that is neither a string nor a collection, falls through to the
            // file lookup.
            if (res.Type != ValueStack.TypeVal.Nil) {
              if (res.Type == ValueStack.TypeVal.StringGOO) {
                str = (string)(res.Value);
                if (str == null) {
                  return Litteral_GetChampsForModel_objet__1;
                }
                // A string result is split into entries by AsList; a null string gives the shared
                // empty list.
                return CoalaString.AsList (str);
              }
              else {
                if (res.Type == ValueStack.TypeVal.CoalaCollection) {
                  var self = res.Value;

                  // Historique is excluded even though it is a CoalaCollection; such a result
                  // falls through to the file lookup.
                  if (self is CoalaCollection && !(self is Historique)) {
                    return (CoalaCollection)self;
                  }}}}}}
        if (NbChampLigne == 0 && NbValeurs == 0) {
          var aFile = obj._Classe ().FichierExternePourVariableDeNom_ (nom);
          if (aFile != null) {
            if (aFile.Exists ()) {
              return GetChampsFromFile_at_ (aFile, aModel.DateCourante);
            }
          }
        }
      }
    }
    if (!(champs is string)) {
      return ChampsColl ();
    }
    // With a VariableListe selected, "Variables" lists the variable names of its element class;
    // otherwise the name falls through the checks below and ends with the empty list.
    if (ChampsString () == "Variables") {
      if (aModel != null) {
        var s = aModel.ObjetGetSelection ();
        if (s is VariableListe) {
          var v = s as VariableListe;
          var lst = SiteCoala.siteCoalaClass._LeSite ().ClasseDeNom_ (v.ClasseElements).ListeVariables ();
          var lst2 = new CoalaCollection ();
          for (int testVar1 = 0, testVar2 = lst.Count; testVar1 < testVar2; testVar1++) {
            var index = testVar1;
            var tir = (Tiroir)lst[index];
            lst2.Add (tir.Nom);
          }
          return lst2;
        }
      }
    }
    if (ChampsString () == "Collaborateurs") {
      CoalaCollection tmp1;
      IEnumerator t2;
      Collaborateur col;
      tmp1 = new CoalaCollection ();
      t2 = SiteCoala.siteCoalaClass._LeSite ().ListeCollaborateurs ().GetEnumerator ();
      while (t2.MoveNext()) {
        col = (Collaborateur)t2.Current;
        tmp1.Add (col.Nom);
      }
      return tmp1;
    }
    if (ChampsString () == "Entités") {
      CoalaCollection tmp2;
      IEnumerator t4;
      EntiteDeFacturation cabinet;
      tmp2 = new CoalaCollection ();
      t4 = SiteCoala.siteCoalaClass._LeSite ().Cabinets.GetEnumerator ();
      while (t4.MoveNext()) {
        cabinet = (EntiteDeFacturation)t4.Current;
        tmp2.Add (cabinet.NomDossier ());
      }
      return tmp2;
    }
    if (ChampsString () == "Profils") {
      CoalaCollection tmp3;
      IEnumerator t6;
      ProfilUtilisateur profil;
      tmp3 = new CoalaCollection ();
      t6 = SiteCoala.siteCoalaClass._LeSite ().Profils().GetEnumerator ();
      while (t6.MoveNext()) {
        profil = (ProfilUtilisateur)t6.Current;
        tmp3.Add (profil.Nom);
      }
      return tmp3;
    }
    return Litteral_GetChampsForModel_objet__2;
  }

  /// <summary>
  /// Prefers the view's values object when it is an ObjetGOO and a model exists; otherwise uses the
  /// model's selection, or no object when the view has no model.
  /// </summary>
  public override CoalaCollection GetChampsForView_ (Object aView)
  {
    ObjetGOO obj;
    var v = (AttributesView)aView;
    if (v.ValuesDict is ObjetGOO && v.Model != null) {
      obj = (ObjetGOO)(v.ValuesDict);
    } else if (v.Model == null) { obj = null; } else { obj = (ObjetGOO)(v.Model.ObjetGetSelection ()); }
    return GetChampsForModel_objet_ (v.Model, obj);
  }
  
  /// <summary>
  /// Reads entries from a file, as XML when it starts with an XML declaration, otherwise as CSV
  /// lines, applying date to each item.
  /// </summary>
  public CoalaCollection GetChampsFromFile_at_ (CoalaFilename file, int date)
  {
    CoalaCollection lst;
    if (IsValidXml_ (file)) {
      lst = null;
      var str = file._ReadStream ();
      var scanner = new XMLScanner(str);
      var startNode = scanner.GetRootNode ();
      // An items root lists item elements directly.
      if (startNode.Name() == "items") {
        lst = new CoalaCollection ();
        foreach (XMLElementNode child in startNode.Children()) {
          BuildItemFromNode_in_at_ (child, lst, date);
        }
      }
      else
        if (startNode.Name() == "link") {
          var src = startNode.GetValueFor_ ("var");
          if (src != null) {
            // Either separator is accepted: "Client/Type" becomes class "Client" and variable
            // "Type", whose external file is read recursively with the same date.
            src = src.Replace ('/', '\\');
            var rstream = CoalaString.ReadStreamOn (src);
            string classn, tiroirn;
            GroupeDeClasses cl;
            classn = rstream.UpTo_ ('\\');
            tiroirn = rstream.UpToEnd ();
            cl = SiteCoala.siteCoalaClass._LeSite ().ClasseDeNom_ (classn);
            if (cl != null) {
              // The found class must carry exactly the requested name, so a lookup returning a
              // different class is ignored.
              if (cl.Nom == classn) {
                var filen = cl.FichierExternePourVariableDeNom_ (tiroirn);
                if (filen != null) {
                  if (filen.Exists ()) {
                    lst = GetChampsFromFile_at_ (filen, date);
                  }
                }
              }
            }
          }
          else {
            src = startNode.GetValueFor_ ("ref");
            if (src != null)
              lst = GetChampsFromFile_at_ (new CoalaFilename (ConfigurerCoala.configurerCoalaClass._RepertoireSite ()).Construct_ (src), date);
            else {
              src = startNode.GetValueFor_ ("absRef");
              if (src != null) {
                lst = GetChampsFromFile_at_ (new CoalaFilename (src), date);
              }
            }
          }
        }
      str.Close ();
      // Other root names and links that resolve to nothing give the shared empty list.
      if (lst == null) {
        return Litteral_GetChampsFromFile_at__1;
      }
      return lst;
    } else {
      // Each segment up to a carriage return becomes one candidate item.
      lst = new CoalaCollection ();
      var str = file._ReadStream ();
      while (!str.AtEnd ()) {
        var aString = str.UpTo_ (CoalaCharacter.Cr);
        BuildItemFromLine_in_at_ (aString, lst, date);
      }
      str.Close ();
      return lst;
    };
  }
  
  /// <summary>
  /// Returns the 1-based position of a value, or 0 when absent.
  /// </summary>
  public override int IndexPourValeur_ (string uneChaine)
  {
    if (matchSurDebut) {
      if (uneChaine == null) {
        return 0;
      }
      // Only the first word is kept and a wildcard appended: "A12 old text" gives "A12*", which
      // matches the entry "A12 New"; the first match wins.
      var tag = CoalaString.ReadStreamOn (uneChaine).UpTo_ (CoalaCharacter.Space) + "*";
      var ind = 1;
      foreach (string it in GetChamps ()) {
        if (CoalaString.Match (tag, it)) {
          return ind;
        }
        ind = ind + 1;
      }
      return 0;
    }
    // Exact mode leaves the lookup to IndexOf_ on the resolved list.
    return GetChamps ().IndexOf_ (uneChaine);
  }
  
  /// <summary>
  /// Treats a file as XML only if it exists, has more than five bytes and its first five characters
  /// are "&lt;?xml".
  /// </summary>
  public bool IsValidXml_ (CoalaFilename aFilename)
  {
    if (aFilename.Exists () == false) {
      return false;
    }
    if (aFilename.FileSize () <= 5) {
      return false;
    }
    var f = aFilename._ReadStream ();
    var st = f.Next_ (5);
    f.Close ();
    return st == "<?xml";
  }
  
  /// <summary>
  /// Index 0 means no entry and shows as "?"; other indexes read the resolved list, so a site-list
  /// name is rebuilt here.
  /// </summary>
  public override object ValeurPourIndex_ (int ind)
  {
    if (ind == 0) {
      return "?";
    }
    return GetChamps ().At_ (ind);
  }
  
  /// <summary>
  /// Needs champs in list form, since ChampsColl casts it.
  /// </summary>
  public virtual void AjouterChamp_ (string uneChaine)
  {
    ChampsColl ().Add (uneChaine);
  }
  
  /// <summary>
  /// After the base fields, writes -1 and the list name, or the count and each entry, then
  /// nbChampLigne.
  /// </summary>
  public override void Ecrire_ (ISosSerializer sos)
  {
    base.Ecrire_ (sos);
    if (champs is string) {
      sos.EcrireEntier_ (-1);
      sos.EcrireChaine_ (ChampsString ());
    }
    else {
      sos.EcrireEntier_ (ChampsColl ().Count);
      foreach (string it in ChampsColl ()) {
        sos.EcrireChaine_ (it);
      }
    }
    if (matchSurDebut) {
      // The prefix flag rides in the same integer: 3 entries per line with prefix matching are
      // written as 1003.
      sos.EcrireEntier_ (1000 + nbChampLigne);
    }
    else {
      sos.EcrireEntier_ (nbChampLigne);
    }
  }
  
  public override void PropagerMarquage_ (ISosSerializer sos)
  {
    base.PropagerMarquage_ (sos);
  }
  
  /// <summary>
  /// Reads back exactly what Ecrire_ writes, in the same order.
  /// </summary>
  public override void Read_ (ISosSerializer sos)
  {
    base.Read_ (sos);
    var n = sos.LireEntier ();
    if (n == -1) {
      champs = sos.LireChaine ();
    }
    else {
      champs = new CoalaCollection (n);
      for (int testVar1 = 1, testVar2 = n; testVar1 <= testVar2; testVar1++) {
        var i = testVar1;
        ChampsColl ().Add (sos.LireChaine ());
      }
    }
    nbChampLigne = sos.LireEntier ();
    matchSurDebut = false;
    // 1003 is read as 3 entries per line with prefix matching; any value below 1000 clears the
    // flag.
    if (nbChampLigne >= 1000) {
      nbChampLigne = nbChampLigne - 1000;
      matchSurDebut = true;
    }
  
  }
  
  /// <summary>
  /// The copy shares a name or null directly, since strings are immutable, and gets list entries
  /// added one by one to the collection it already holds after the base copy.
  /// </summary>
  public override Coala Copie ()
  {
    var vE = (VariableEnumeree)(base.Copie ());
    if (champs is string | champs == null) {
      vE.Champs = champs;
    }
    else {
      foreach (string it in ChampsColl ()) {
        vE.AjouterChamp_ (it);
      }
    }
    vE.NbChampLigne = nbChampLigne;
    vE.MatchSurDebut = matchSurDebut;
    return vE;
  }
  
  public override bool EstEnumeree ()
  {
    return true;
  }
  
  /// <summary>
  /// Loads the editor dictionary; the intention form stores the list name and returns early,
  /// leaving matchSurDebut and any earlier list untouched.
  /// </summary>
  public override void DictionnaireVersSelf_ (CoalaDictionary unDictionnaire)
  {
    base.DictionnaireVersSelf_ (unDictionnaire);
    nbChampLigne = unDictionnaire.AtInt_ ("nbChampLigne");
    if (unDictionnaire.AtInt_ ("enIntention") == 1) {
      champs = unDictionnaire.At_ ("listeExistante");
      return ;
    }
    matchSurDebut = (unDictionnaire.AtInt_ ("matchSurDebut") == 1);
    var len = unDictionnaire.AtInt_ ("champsSize");
    // The count of entries per line is clamped to the number of entries: 5 per line with
    // champsSize 3 becomes 3.
    if (nbChampLigne > len) {
      nbChampLigne = len;
    }
    // An existing list is cleared in place rather than replaced, so other references to it see the
    // new entries.
    if (champs is string | champs == null) {
      champs = new CoalaCollection ();
    }
    else {
      ChampsColl ().Clear ();
    }
    for (int testVar1 = 1, testVar2 = len; testVar1 <= testVar2; testVar1++) {
      var i = testVar1;
      // Keys champno1 to champnoN fill the list in order, and a missing key gives an empty entry.
      ChampsColl ().Add (unDictionnaire.At_ifAbsent_ ("champno" + i.ToString (), string.Empty));
    }
  }
  
  /// <summary>
  /// Rebuilds the variable from an XML element: attributes go through the editor dictionary, then
  /// Item or ItemString children set champs.
  /// </summary>
  public override Tiroir FromXml_ (XMLElementNode anXMLElement)
  {
    CoalaCollection dictAndTab = Litteral_FromXml__1;
    // The dictionary is created once and reused; each call rewrites the key of every variable
    // listed for XML, so none keeps a value from an earlier element.
    if (dictAndTab.At_ (1) == null) {
      dictAndTab.At_put_ (1, new CoalaCollection ());
      dictAndTab.At_put_ (2, new CoalaDictionary (20));
    }
    var dictionnaire = (CoalaDictionary)(dictAndTab.At_ (2));
    foreach (Tiroir tir in ((VariableEnumereeClass)ThisClass)._VariablesPourXmlDans_ ()) {
      var attV = anXMLElement.GetValueFor_ (tir.Nom);
      // Absent numeric attributes become int.MinValue or CoalaDouble.Nil rather than null, so
      // AtInt_ reads in DictionnaireVersSelf_ get a number.
      if (SymbolsPoolUtilities.EstTypeLong (tir.Type)) {
        int valInt;
        valInt = int.MinValue;
        if (attV != null) {
          valInt = CoalaInteger.Parse (attV);
        }
        dictionnaire.AtPut (tir.Nom, valInt);
      }
      else
        if (SymbolsPoolUtilities.EstTypeDouble (tir.Type)) {
          var valDouble = CoalaDouble.Nil;
          if (attV != null) {
            valDouble = CoalaDouble.Parse (attV);
          }
          dictionnaire.AtPut (tir.Nom, valDouble);
        }
        else {
          dictionnaire.AtPut (tir.Nom, attV);
        }
    }
    // This runs before the children are read, so any champs it sets is replaced just below.
    DictionnaireVersSelf_ (dictionnaire);
    commentaire = (string)(dictionnaire.At_ ("commentaire"));
    // An empty comment or tooltip is stored as null, as is an absent one.
    if (commentaire == null || string.IsNullOrEmpty (commentaire)) {
      commentaire = null;
    }
    bulle = (string)(dictionnaire.At_ ("bulle"));
    if (bulle == null || string.IsNullOrEmpty (bulle)) {
      bulle = null;
    }
    if (contenu != null) {
      contenu.Clear ();
    }
    var newChamps = new CoalaCollection();
    string typeChamp = null;
    foreach (XMLElementNode child in anXMLElement.Children ()) {
      // An ItemString child makes champs its text, the name of a site list, and
      // drops the Item list; an Item child after it would hit a null list.
      if (child.Name () == "ItemString") {
        typeChamp = (string)(child.GetChildren().First());
        newChamps = null;
      }

      if (child.Name () == "Item") {
        newChamps.Add(child.GetChildren().First());
      }
    }

    // An ItemString child takes precedence, so champs becomes the list name.
    if (typeChamp != null) {
      this.champs = typeChamp;
    }
    else {
      this.champs = newChamps;
    }
    return this;
  }
  
  /// <summary>
  /// Any non-negative count per line is accepted; the clamping happens later in
  /// DictionnaireVersSelf_.
  /// </summary>
  public override bool NbChampLigneEstCorrect_ (CoalaDictionary unDictionnaire)
  {
    return unDictionnaire.AtInt_ ("nbChampLigne") >= 0;
  }
  
  /// <summary>
  /// Fills the editor dictionary with the keys DictionnaireVersSelf_ reads back.
  /// </summary>
  public override void SelfVersDictionnaire_ (CoalaDictionary unDictionnaire)
  {
    base.SelfVersDictionnaire_ (unDictionnaire);
    if (champs is string) {
      // The intention form writes champsSize 0 and no matchSurDebut key.
      unDictionnaire.AtPut ("enExtention", 0);
      unDictionnaire.AtPut ("enIntention", 1);
      unDictionnaire.AtPut ("champsSize", 0);
      unDictionnaire.AtPut ("listeExistante", ChampsString ());
    }
    else {
      unDictionnaire.AtPut ("enExtention", 1);
      unDictionnaire.AtPut ("enIntention", 0);
      if (matchSurDebut) {
        unDictionnaire.AtPut ("matchSurDebut", 1);
      }
      else {
        unDictionnaire.AtPut ("matchSurDebut", 0);
      }
      var champsLength = ChampsColl ().Count;
      // An empty list also resets this instance's own nbChampLigne to 0, not only the dictionary
      // value.
      if (champsLength == 0) {
        nbChampLigne = 0;
      }
      unDictionnaire.AtPut ("champsSize", champsLength);
      for (int testVar1 = 1, testVar2 = champsLength; testVar1 <= testVar2; testVar1++) {
        var i = testVar1;
        unDictionnaire.AtPut ("champno" + i.ToString (), ChampsColl ().At_ (i));
      }
    }
    unDictionnaire.AtPut ("nbChampLigne", nbChampLigne);
  }
  
  /// <summary>
  /// The element is named after the runtime type, and its children use the Item and ItemString
  /// names that FromXml_ reads back; a null champs writes no children.
  /// </summary>
  public override void XmlOn_ (XMLGenerator anXmlGenerator)
  {
    anXmlGenerator.BeginElement_linearArrayAttributes_ (GetType ().Name, AttributesXml());

    if (champs != null) {
      if (champs is string) {
        string listeExistante;
        listeExistante = (string)(champs);
        anXmlGenerator.BeginElement_ ("ItemString");
        anXmlGenerator.Encode_ (listeExistante);
        anXmlGenerator.EndElement ();
      }
      else {
        foreach (string it in (CoalaCollection)(champs)) {
          anXmlGenerator.BeginElement_ ("Item");
          anXmlGenerator.Encode_ (it);
          anXmlGenerator.EndElement ();
        }
      }
    }
    anXmlGenerator.EndElement ();
  }
  
  /// <summary>
  /// Adds half the length of each entry on the first line, with integer division: entries "Oui" and
  /// "Non" at 2 per line give 1 + 1 = 2.
  /// </summary>
  public override int TailleMinValeur ()
  {
    int n1, size;
    var lst = GetChamps ();
    if (nbChampLigne < lst.Count) {
      n1 = nbChampLigne;
    }
    else {
      n1 = lst.Count;
    }
    size = 0;
    for (int testVar1 = 1, testVar2 = n1; testVar1 <= testVar2; testVar1++) {
      var i = testVar1;
      var val = (string)(lst.At_ (i));
      size = size + MathHelper.Quotient (val.Length, 2);
    }
    return size;
  }
  
  /// <summary>
  /// Returns champs in raw form, list or name, without resolving it.
  /// </summary>
  public override object GetEnumeration ()
  {
    return champs;
  }
  
  /// <summary>
  /// Resolves exactly as GetChampsForClass_at_ does, with the same file fallback and site lists.
  /// </summary>
  public override CoalaCollection GetEnumerationFor_at_ (GroupeDeClasses aClass, int aDate)
  {
    if (aClass != null) {
      if (NbChampLigne == 0 && NbValeurs == 0) {
        var aFile = aClass.FichierExternePourVariableDeNom_ (nom);
        if (aFile != null) {
          if (aFile.Exists ()) {
            return GetChampsFromFile_at_ (aFile, aDate);
          }
        }
      }
    }
    if (!(champs is string)) {
      return ChampsColl ();
    }
    if (ChampsString () == "Collaborateurs") {
      CoalaCollection tmp1;
      IEnumerator t2;
      Collaborateur col;
      tmp1 = new CoalaCollection ();
      t2 = SiteCoala.siteCoalaClass._LeSite ().ListeCollaborateurs ().GetEnumerator ();
      while (t2.MoveNext()) {
        col = (Collaborateur)t2.Current;
        tmp1.Add (col.Nom);
      }
      return tmp1;
    }
    if (ChampsString () == "Entités") {
      CoalaCollection tmp2;
      IEnumerator t4;
      EntiteDeFacturation cabinet;
      tmp2 = new CoalaCollection ();
      t4 = SiteCoala.siteCoalaClass._LeSite ().Cabinets.GetEnumerator ();
      while (t4.MoveNext()) {
        cabinet = (EntiteDeFacturation)t4.Current;
        tmp2.Add (cabinet.NomDossier ());
      }
      return tmp2;
    }
    if (ChampsString () == "Profils") {
      CoalaCollection tmp3;
      IEnumerator t6;
      ProfilUtilisateur profil;
      tmp3 = new CoalaCollection ();
      t6 = SiteCoala.siteCoalaClass._LeSite ().Profils().GetEnumerator ();
      while (t6.MoveNext()) {
        profil = (ProfilUtilisateur)t6.Current;
        tmp3.Add (profil.Nom);
      }
      return tmp3;
    }
    return Litteral_GetEnumerationFor_at__1;
  }

  /// <summary>
  /// With prefix matching, rewrites stored values to the list entry whose first word matches, so
  /// "A12 old text" becomes "A12 New".
  /// </summary>
  public override void VerifierEtCorrigerValeurs_ (CoalaDictionary unDict)
  {
    base.VerifierEtCorrigerValeurs_(unDict);
    // Only remanent variables are corrected, and only when prefix matching is on.
    if (!Remanente()) return;
    if (matchSurDebut) {
      string tag;
      CoalaAssociation ass = unDict.AssociationAt (nom);
      if (ass == null) {
        return;
      }
      if (_Historique ()) {
        if (ass.Value is Historique) {
          Historique hist = (Historique)ass.Value;
          // With history, reads slots i*2+1 for i from 1 to NbDates, which are slots 3, 5, 7 and
          // so on, and rewrites each one in place.
          for (int testVar1 = 1, testVar2 = hist.NbDates (); testVar1 <= testVar2; testVar1++) {
            var i = testVar1;
            tag = (string)hist.At_ (i * 2 + 1);
            if (tag != null) {
              var ind = IndexPourValeur_ (tag);
              if (ind > 0) {
                // Reads the entry from the resolved list, so a literal list and a site-list name
                // both apply.
                var str = (string)(GetChamps ().At_ (ind));
                if (str != tag) {
                  hist.At_put_ (i * 2 + 1, str);
                }
              }
            }
          }
        }
      }
      else {
        // Without history, the single stored value is replaced in the association itself.
        tag = (string)(ass.Value);
        if (tag != null) {
          var ind = IndexPourValeur_ (tag);
          if (ind > 0) {
            var str = (string)(GetChamps ().At_ (ind));
            if (str != tag) {
              ass.Value = str;
            }
          }
        }
      }
    }
  }
  
  /// <summary>
  /// Every instance reports the same shared metaclass, which FromXml_ casts to list the XML
  /// variables.
  /// </summary>
  public override CoalaClass ThisClass { get { return variableEnumereeClass; } }
}
}
