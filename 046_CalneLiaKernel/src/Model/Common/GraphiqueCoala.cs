/*
 * Describes the script-level chart object. GraphiqueCoalaClass declares the chart's named script
 * variables once and creates instances, while GraphiqueCoala holds titles, labels, legends,
 * colours, dimensions, amplitudes and chart type as plain properties. Script reads and writes
 * reach those properties by variable name through GetPerformedValue and SetPerformedValue, and
 * GetSymbolFor_type_ and SetSymbolFor_type_ give the selector names for the same variables. Names
 * the chart does not know fall through to the inherited value store, chosen by type code. Reading
 * 'imprimer' and writing 'metafile' run actions instead of storing values: they pass the chart to
 * the launching editor, but only when that editor is an EditeurCoala.
 */
using System.Windows.Forms;
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.CoalaScript.Type;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.CoalaScript;
using CalneLia.Kernel.Gui.Editors;

namespace CalneLia.Kernel.Model.Common
{
   /// <summary>
   /// Class-side object for Graphique; one shared instance lives in
   /// GraphiqueCoala.graphiqueCoalaClass.
   /// </summary>
   public sealed class GraphiqueCoalaClass : ObjetLangageGOOClass
   {
      #region Variables locales
      #region Litteral _VariablesSpecifiques_definition
      /// <summary>
      /// One-slot cache for the variable Tiroir built by _VariablesSpecifiques; the static
      /// constructor puts a null in it so the first call finds the slot empty.
      /// </summary>
      private static readonly CoalaCollection Litteral__VariablesSpecifiques_1;
      #endregion
      #endregion
      #region Methodes de class
      public override string _NomClasseCoala()
      {
         return "Graphique";
      }
      #region Variables de la classe
      /// <summary>
      /// Joins the chart's own variables from _VariablesSpecifiques with those from
      /// base._Variables.
      /// </summary>
      public override Tiroir _Variables()
      {
         return _VariablesSpecifiques().ConcatenerAvec_(base._Variables());
      }
      /// <summary>
      /// Builds the Tiroir on the first call and stores it in slot 1; later calls return that same
      /// object, so a change made to it is seen by every caller.
      /// </summary>
      public override Tiroir _VariablesSpecifiques()
      {
         // Methode _VariablesSpecifiques pour l'objet : Graphique
         CoalaCollection _ThisMethodBody = Litteral__VariablesSpecifiques_1;
         Tiroir Result;
         // Slot 1 is null only until the first build, so the declarations below are not repeated
         // on later calls.
         if (_ThisMethodBody.At_(1) == null)
         {
            // Result is assigned inside the call so the Tiroir stored in the cache is the same one
            // that receives each variable declared below.
            _ThisMethodBody.At_put_(1, Result = Tiroir.tiroirClass._Nom_dans_("compte", null));
            VariableChaine.variableChaineClass._Nom_dans_("titre", Result);
            VariableChaine.variableChaineClass._Nom_dans_("titreX", Result);
            VariableChaine.variableChaineClass._Nom_dans_("titreY", Result);
            VariableListe.variableListeClass._Nom_dans_("labels", Result);
            VariableListe.variableListeClass._Nom_dans_("legendes", Result);
            VariableListe.variableListeClass._Nom_dans_("couleurs", Result);
            VariableEntiere.variableEntiereClass._Nom_dans_("dimX", Result);
            VariableEntiere.variableEntiereClass._Nom_dans_("dimY", Result);
            VariableListe.variableListeClass._Nom_dans_("amplitudes", Result);
            VariableChaine.variableChaineClass._Nom_dans_("type", Result);
            // 'imprimer' is declared like the other variables, but GetPerformedValue answers it by
            // running Imprimer.
            VariableBooleenne.variableBooleenneClass._Nom_dans_("imprimer", Result);
            VariableEntiere.variableEntiereClass._Nom_dans_("espaceX", Result);
            // 'metafile' has no stored property; writing it through SetPerformedValue runs
            // GenererMetaFile_ instead.
            VariableChaine.variableChaineClass._Nom_dans_("metafile", Result);
            Result.DevientNonHistorique();
         }
         // Needed on later calls, where Result was never assigned in this call; the cast relies on
         // slot 1 holding a Tiroir.
         Result = (Tiroir)_ThisMethodBody.At_(1);
         return Result;
      }
      /// <summary>
      /// Gives the same result as _Variables: the chart's own variables joined with
      /// base._Variables().
      /// </summary>
      public override Tiroir _ToutesVariables()
      {
         return _VariablesSpecifiques().ConcatenerAvec_(base._Variables());
      }
      #endregion
      #region Constructeur
      /// Constructeur d'instances pour l'objet : Graphique
      public override object NewInstance()
      {
         // GraphiqueCoala declares no constructor, so its default values come from Initialize.
         return new GraphiqueCoala();
      }
      #endregion
      /// <summary>
      /// Seeds the cache slot before any static member of the class is first used.
      /// </summary>
      static GraphiqueCoalaClass()
      {
         // Methode _VariablesSpecifiques pour l'objet : Graphique
         Litteral__VariablesSpecifiques_1 = new CoalaCollection();
         Litteral__VariablesSpecifiques_1.Add(null);
      }
      #endregion
   }
   /// <summary>
   /// Chart data object reached from script by variable name; its list of allowed chart type names
   /// is shared by all instances.
   /// </summary>
   public sealed class GraphiqueCoala : ObjetLangageGOO
   {
      #region Variables locales
      #region Litteral _Types_definition
      /// <summary>
      /// Allowed chart type names, in the order the static constructor adds them; CodeType turns a
      /// name into its position in this list.
      /// </summary>
      private static readonly CoalaCollection Litteral_Types_1;
      #endregion
      /// <summary>
      /// Backing field for Type; the setter accepts only names found in Types, while Initialize
      /// writes the field directly.
      /// </summary>
      private string type;
      /// <summary>
      /// Shared class-side object that ThisClass returns for every chart.
      /// </summary>
      public static GraphiqueCoalaClass graphiqueCoalaClass = new GraphiqueCoalaClass();
      #endregion
      #region Methodes de class
      #region Accesseurs pour 'Amplitudes' Collection
      /// <summary>
      /// Accede a la valeur de la variable : 'Amplitudes'
      /// </summary>
      /// <value>Collection</value>
      public CoalaCollection Amplitudes { get; set; }
      #endregion
      #region Accesseurs pour 'Couleurs' Collection
      /// <summary>
      /// Accede a la valeur de la variable : 'couleurs'
      /// </summary>
      /// <value>Collection</value>
      public CoalaCollection Couleurs { get; set; }
      #endregion
      #region Accesseurs pour 'DimX' Entiere16
      /// <summary>
      /// Accede a la valeur de la variable : 'DimX'
      /// </summary>
      /// <value>Entiere16</value>
      public int DimX { get; set; }
      #endregion
      #region Accesseurs pour 'DimY' Entiere16
      /// <summary>
      /// Accede a la valeur de la variable : 'DimY'
      /// </summary>
      /// <value>Entiere16</value>
      public int DimY { get; set; }
      #endregion
      #region Accesseurs pour 'EspaceX' Entiere16
      /// <summary>
      /// Accede a la valeur de la variable : 'espaceX'
      /// </summary>
      /// <value>Entiere16</value>
      public int EspaceX { get; set; }
      #endregion
      #region Accesseurs pour 'Labels' Collection
      /// <summary>
      /// Accede a la valeur de la variable : 'Labels'
      /// </summary>
      /// <value>Collection</value>
      public CoalaCollection Labels { get; set; }
      #endregion
      #region Accesseurs pour 'Legendes' Collection
      /// <summary>
      /// Accede a la valeur de la variable : 'Legendes'
      /// </summary>
      /// <value>Collection</value>
      public CoalaCollection Legendes { get; set; }
      #endregion
      #region Accesseurs pour 'Titre' Chaine
      /// <summary>
      /// Accede a la valeur de la variable : 'Titre'
      /// </summary>
      /// <value>Chaine</value>
      public string Titre { get; set; }
      #endregion
      #region Accesseurs pour 'TitreX' Chaine
      /// <summary>
      /// Accede a la valeur de la variable : 'TitreX'
      /// </summary>
      /// <value>Chaine</value>
      public string TitreX { get; set; }
      #endregion
      #region Accesseurs pour 'TitreY' Chaine
      /// <summary>
      /// Accede a la valeur de la variable : 'TitreY'
      /// </summary>
      /// <value>Chaine</value>
      public string TitreY { get; set; }
      #endregion
      #region Accesseurs pour 'Type' Chaine
      /// <summary>
      /// Accede a la valeur de la variable : 'type'
      /// </summary>
      /// <value>Chaine</value>
      public string Type
      {
         get { return type; }
         set
         {
            // The code treats an IndexOf_ result of 0 as an unknown name and drops the value,
            // keeping the previous type; for example, if 'Radar' gives 0, a chart set up by
            // Initialize stays '3D bar graph'.
            bool isKnownType = Types().IndexOf_(value) != 0;
            if (isKnownType)
            {
               type = value;
            }
         }
      }
      #endregion
      /// <summary>
      /// Gives the position of the current type in Types and replaces a 0 by 4, which is where '3D
      /// bar graph' sits: it is the fourth name added and also Initialize's default.
      /// </summary>
      public int CodeType()
      {
         int leType = Types().IndexOf_(type);
         if (leType == 0)
         {
            leType = 4;
         }
         return leType;
      }
      #region Methodes de class
      /// <summary>
      /// Resets every chart property. dimY starts at 1 while dimX starts at 0, and the type is
      /// written to the field directly, without going through the validating setter.
      /// </summary>
      public override void Initialize()
      {
         Titre = string.Empty;
         TitreX = string.Empty;
         TitreY = string.Empty;
         Labels = new CoalaCollection();
         Legendes = new CoalaCollection();
         Couleurs = new CoalaCollection();
         DimX = 0;
         DimY = 1;
         Amplitudes = new CoalaCollection();
         type = "3D bar graph";
         EspaceX = 20;
      }
      /// <summary>
      /// Returns the shared static collection itself, so a caller that changes it changes the
      /// allowed names for every chart.
      /// </summary>
      public CoalaCollection Types()
      {
         return Litteral_Types_1;
      }
      #region Methodes declarees en 'Calculable'
      public override bool EstAccedeParPerform()
      {
         return true;
      }
      #region Methodes declarees en 'GraphiqueOrienteObjet'
      #region Methodes declarees en 'Graphique'
      /// <summary>
      /// Does nothing unless the editor that launched the run is an EditeurCoala; in that case it
      /// asks that editor to write this chart to the file nomFic.
      /// </summary>
      public void GenererMetaFile_(string nomFic)
      {
         if (!(EditeurGlobalContext.EditeurDeLancement is EditeurCoala))
         {
            return;
         }
         var editeurTransfo = (EditeurCoala)EditeurGlobalContext.EditeurDeLancement;
         editeurTransfo.GenererMetaFile_sur_(this, nomFic);
      }
      #endregion
      #endregion
      /// <summary>
      /// Maps a script variable name to the matching property. Reading 'imprimer' prints the chart
      /// and returns 1, or returns 0 when no EditeurCoala launched the run. Any other name,
      /// 'metafile' included, goes to the inherited store, with long-typed codes tested before
      /// double ones and everything else read as an object.
      /// </summary>
      public override object GetPerformedValue(string symbol, int typeCoala, int dateInitiale, int date)
      {
         switch (symbol)
         {
            case "titre":
               return Titre;
            case "titreX":
               return TitreX;
            case "titreY":
               return TitreY;
            case "labels":
               return Labels;
            case "legendes":
               return Legendes;
            case "dimX":
               return DimX;
            case "dimY":
               return DimY;
            case "type":
               return Type;
            case "amplitudes":
               return Amplitudes;
            case "imprimer":
               return Imprimer();
            case "espaceX":
               return EspaceX;
            case "couleurs":
               return Couleurs;
            default:
               {
                  if (SymbolsPoolUtilities.EstTypeLong(typeCoala))
                  {
                     return GetValueLongFor_date_(symbol, date);
                  }
                  if (SymbolsPoolUtilities.EstTypeDouble(typeCoala))
                  {
                     return GetValueDoubleFor_date_(symbol, date);
                  }
                  return GetValueIdFor_date_(symbol, date);
               }
         }
      }
      /// <summary>
      /// Each chart variable name maps to itself as its read selector; any other name gets a
      /// generic selector picked by type, with double tested before long.
      /// </summary>
      public override string GetSymbolFor_type_(string uneVar, int unType)
      {
         if (uneVar == "titre")
         {
            return "titre";
         }
         if (uneVar == "titreX")
         {
            return "titreX";
         }
         if (uneVar == "titreY")
         {
            return "titreY";
         }
         if (uneVar == "labels")
         {
            return "labels";
         }
         if (uneVar == "legendes")
         {
            return "legendes";
         }
         if (uneVar == "dimX")
         {
            return "dimX";
         }
         if (uneVar == "dimY")
         {
            return "dimY";
         }
         if (uneVar == "type")
         {
            return "type";
         }
         if (uneVar == "amplitudes")
         {
            return "amplitudes";
         }
         if (uneVar == "imprimer")
         {
            return "imprimer";
         }
         if (uneVar == "espaceX")
         {
            return "espaceX";
         }
         if (uneVar == "couleurs")
         {
            return "couleurs";
         }
         if (SymbolsPoolUtilities.EstTypeDouble(unType))
         {
            return "getValueDoubleFor:date:";
         }
         if (SymbolsPoolUtilities.EstTypeLong(unType))
         {
            return "getValueLongFor:date:";
         }
         return "getValueIdFor:date:";
      }
      /// <summary>
      /// Returns 1 after handing the chart to the launching EditeurCoala for printing, or 0 when
      /// the launching editor is of another kind.
      /// </summary>
      public int Imprimer()
      {
         if (!(EditeurGlobalContext.EditeurDeLancement is EditeurCoala))
         {
            return 0;
         }
         var editeurTransfo = (EditeurCoala)EditeurGlobalContext.EditeurDeLancement;
         editeurTransfo.ImprimerGraphique_(this);
         return 1;
      }
      #region Methodes de class
      /// <summary>
      /// Writes a script value into the matching property. Each cast expects exactly the property's
      /// type, so a value of another type throws InvalidCastException, for example a boxed double
      /// written to 'dimX'. 'type' goes through the Type setter and so ignores unknown names, and
      /// 'metafile' stores nothing but generates the file named by value.
      /// </summary>
      public override void SetPerformedValue(string symbol, int typeCoala, object value, int dateInitiale, int date,
         bool noFuture, bool touch)
      {
         switch (symbol)
         {
            case "titre":
               Titre = (string)value;
               break;
            case "titreX":
               TitreX = (string)value;
               break;
            case "titreY":
               TitreY = (string)value;
               break;
            case "labels":
               Labels = (CoalaCollection)value;
               break;
            case "legendes":
               Legendes = (CoalaCollection)value;
               break;
            case "dimX":
               DimX = (int)value;
               break;
            case "dimY":
               DimY = (int)value;
               break;
            case "amplitudes":
               Amplitudes = (CoalaCollection)value;
               break;
            case "type":
               Type = (string)value;
               break;
            case "espaceX":
               EspaceX = (int)value;
               break;
            case "couleurs":
               Couleurs = (CoalaCollection)value;
               break;
            case "metafile":
               GenererMetaFile_((string)value);
               break;
            default:
               if (SymbolsPoolUtilities.EstTypeLong(typeCoala))
               {
                  // The value must be a boxed int here, since unboxing it to int fails for any
                  // other numeric type.
                  SetValueFor_withLong_type_date_noFuture_touch_(symbol, (int)value, typeCoala, date, noFuture, touch);
               }
               else if (SymbolsPoolUtilities.EstTypeDouble(typeCoala))
               {
                  SetValueFor_withDouble_type_date_noFuture_touch_(symbol, (double)value, typeCoala, date, noFuture,
                     touch);
               }
               else
               {
                  SetValueFor_withId_type_date_noFuture_touch_(symbol, value, typeCoala, date, noFuture, touch);
               }
               break;
         }
      }
      /// <summary>
      /// Write selectors are the variable name followed by a colon, and 'metafile' maps to
      /// 'genererMetaFile:', the action SetPerformedValue runs for it. Any other name falls back by
      /// type, with double tested before long.
      /// </summary>
      public override string SetSymbolFor_type_(string uneVar, int unType)
      {
         if (uneVar == "titre")
         {
            return "titre:";
         }
         if (uneVar == "titreX")
         {
            return "titreX:";
         }
         if (uneVar == "titreY")
         {
            return "titreY:";
         }
         if (uneVar == "labels")
         {
            return "labels:";
         }
         if (uneVar == "legendes")
         {
            return "legendes:";
         }
         if (uneVar == "dimX")
         {
            return "dimX:";
         }
         if (uneVar == "dimY")
         {
            return "dimY:";
         }
         if (uneVar == "amplitudes")
         {
            return "amplitudes:";
         }
         if (uneVar == "type")
         {
            return "type:";
         }
         if (uneVar == "espaceX")
         {
            return "espaceX:";
         }
         if (uneVar == "metafile")
         {
            return "genererMetaFile:";
         }
         if (SymbolsPoolUtilities.EstTypeDouble(unType))
         {
            return "setValueFor:withDouble:type:date:noFuture:touch:";
         }
         if (SymbolsPoolUtilities.EstTypeLong(unType))
         {
            return "setValueFor:withLong:type:date:noFuture:touch:";
         }
         return "setValueFor:withId:type:date:noFuture:touch:";
      }
      #endregion
      /// <summary>
      /// Fills the list of seventeen chart type names that Type, CodeType and Types read.
      /// </summary>
      static GraphiqueCoala()
      {
         // Methode _Types pour l'objet : Graphique
         Litteral_Types_1 = new CoalaCollection();
         Litteral_Types_1.Add("Pie chart");
         Litteral_Types_1.Add("3D pie chart");
         Litteral_Types_1.Add("Bar graph");
         Litteral_Types_1.Add("3D bar graph");
         Litteral_Types_1.Add("Gantt chart");
         Litteral_Types_1.Add("Line graph");
         Litteral_Types_1.Add("Log/lin graph");
         Litteral_Types_1.Add("Area graph");
         Litteral_Types_1.Add("Scatter graph");
         Litteral_Types_1.Add("Polar graph");
         Litteral_Types_1.Add("High-low-close graph");
         Litteral_Types_1.Add("Bubble graph");
         Litteral_Types_1.Add("Tape graph");
         Litteral_Types_1.Add("3D area graph");
         Litteral_Types_1.Add("Log/log graph");
         Litteral_Types_1.Add("Lin/log graph");
         Litteral_Types_1.Add("Box-whisker graph");
      }
      #endregion
      #endregion
      /// <summary>
      /// Every chart reports the same class object.
      /// </summary>
      public override CoalaClass ThisClass => graphiqueCoalaClass;
      #endregion
   }
}
