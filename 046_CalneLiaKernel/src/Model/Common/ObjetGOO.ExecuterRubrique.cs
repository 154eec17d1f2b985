/*
 * Runs formulas and named rubriques of an object's class through the GOO interpreter and converts
 * each raw result into a typed value or a fallback. Most named-rubrique methods look the rubrique
 * up by name with `_Classe().FonctionDeNom_`, compute it with a `BasicCalculerRubrique` variant,
 * then check the result's Type code. Null, `CoalaDouble.Nil`, `Int32.MinValue` or `true` is
 * returned when the rubrique is missing, the Type is 0, or the Type is not the one expected. Some
 * paths point the static `ObjetExecute` at this object during the computation and restore it
 * afterwards. The remaining members are defaults that subclasses can override, and type-based
 * dispatch to the long, double or id accessors.
 */
namespace CalneLia.Kernel.Model.Common
{
    using System;
    using System.Linq;
    using CalneLia.Kernel.CoalaScript;
    using CalneLia.Kernel.Gui.Editors;
    using CalneLia.Kernel.Core;
    using CalneLia.Kernel.Core.Common;
    using CalneLia.Kernel.Core.CoalaType;
    using CalneLia.Kernel.Core.Gui.Widgets;
    using CalneLia.Kernel.Core.IO;
    using CalneLia.Kernel.Database.Sos;
    using Sage.Expert.Kernel.Interpreteur;


    #region INTERFACE
    public partial class ObjetGOO : ObjectEs , IObjectGoo {

        /// <summary>
        /// Runs a formula outside any calling context and returns everything it wrote to the output
        /// stream as a string, or null when the formula is null or already running.
        /// </summary>
        public string ExecuterFormuleHorsContexte_(FormuleGOO uneFormule) {
            // The shared literal collection caches one write stream in slot 1, which is created on
            // first use and then reused. It is reset on every call, so each call's output is taken
            // with `Contents()` before the next call clears it.
            CoalaCollection tcContents = Litteral_ExecuterFormuleHorsContexte__1;
            if (tcContents.At_(0 + 1) == null)
                tcContents.At_put_(0 + 1, CoalaString.WriteStreamOn(string.Empty));
            CoalaWriteStream tnFluxSortie = (CoalaWriteStream)tcContents.First();
            tnFluxSortie.Reset();
            // The stream is already reset by this point, even when the formula turns out to be
            // null.
            if (uneFormule == null)
                return null!;
            // `EnExecution` being set means this formula is already being evaluated further up the
            // call chain. The cycle is reported through `ErrorHelper.Erreur` and `_CheckError`
            // instead of recursing.
            if (uneFormule.EnExecution) {
                ErrorHelper.Erreur.NextPutAll_("Cycle dans la formule : ");
                ErrorHelper.Erreur.NextPutAll_(uneFormule.Code);
                EditeurGOO.editeurGOOClass._CheckError();
                return null!;
            }
            // The flag is cleared in the finally block below, so an exception thrown by the
            // interpreter does not leave the formula marked as running.
            uneFormule.EnExecution = true;
            string tsResult;
            try {
            // With no interpreter running, a fresh one is built with a new context bound to this
            // object and today's date. Otherwise the running interpreter calls the formula and
            // then writes its result into the stream.
            if (InterpreteGOO.interpreteGOOClass._TheInterpreter() == null) {
                InterpreteGOO vvtLocal1 = (InterpreteGOO) InterpreteGOO.interpreteGOOClass.NewInstance();
                ContexteExecution vvtLocalContexteExecution2 = ContexteExecution.contexteExecutionClass._NextContext();
                vvtLocalContexteExecution2.Objet = this;
                vvtLocalContexteExecution2.DateCourante = CoalaDateTime.Aujourdhui();
                tsResult = null!;
                vvtLocal1.Interprete_in_resultatDans_on_(uneFormule , vvtLocalContexteExecution2 , out ValueStack.TypeVal isOutResult , tnFluxSortie);
                tsResult = tnFluxSortie.Contents();
            } else {
                InterpreteGOO.interpreteGOOClass._TheInterpreter().CallFormule_(uneFormule);
                InterpreteGOO.interpreteGOOClass._TheInterpreter().ResultatOn_dans_(tnFluxSortie);
                tsResult = tnFluxSortie.Contents();
            }
            } finally {
                uneFormule.EnExecution = false;
            }
            return tsResult;
        }


        /// <summary>
        /// `ObjetExecute` is pointed at this object for the computation and then set back to the
        /// caller's value. Only a result whose Type equals -30008 is read as an `Int32` and
        /// compared with 1; any other Type gives true.
        /// </summary>
        public bool ExecuterRubriqueBoolenne_au_arguments_types_(Rubrique rub, int uneDate, ValueStack args) {
            ObjetGOO vvFormerContext = ObjetGOO.ObjetExecute;
            ObjetGOO.ObjetExecute = this;
            ValueStack.TypeVal vvtResultat = BasicCalculerRubrique_arguments_types_au_resultatDans_(rub , args , uneDate);
            ObjetGOO.ObjetExecute = vvFormerContext;
            if (vvtResultat.Type == -30008) {
                return 1 == (Int32)vvtResultat.Value;}
            return true;
        }

        /// <summary>
        /// A rubrique that is not found gives true. Unlike the overload taking a `Rubrique`, this
        /// method leaves `ObjetExecute` unchanged.
        /// </summary>
        public bool ExecuterRubriqueBoolenneDeNom_au_(string nomRub, int uneDate) {
            Rubrique virtuelle = this._Classe().FonctionDeNom_(nomRub);
            if (virtuelle == null)
                return true;
            ValueStack.TypeVal result = BasicCalculerRubrique_au_resultatDans_(virtuelle , uneDate);
            if (result.Type == -30008) {
                return 1 == (Int32)result.Value;}
            return true;
        }

        /// <summary>
        /// Same lookup and conversion as the previous method, but the arguments in `args` are
        /// passed on to the computation.
        /// </summary>
        public bool ExecuterRubriqueBoolenneDeNom_au_arguments_types_(string nomRub, int uneDate, ValueStack args) {
            Rubrique virtuelle = this._Classe().FonctionDeNom_(nomRub);
            if (virtuelle == null)
                return true;
            ValueStack.TypeVal result = BasicCalculerRubrique_arguments_types_au_resultatDans_(virtuelle , args , uneDate);
            if (result.Type == -30008) {
                return 1 == (Int32)result.Value;}
            return true;
        }

        /// <summary>
        /// Returns null in three cases: the rubrique is not found, the Type is 0, or the Type is
        /// anything other than -30007. Only a -30007 result is cast to string.
        /// </summary>
        public string ExecuterRubriqueChaineDeNom_au_(string nomRub, int uneDate) {
            Rubrique virtuelle = this._Classe().FonctionDeNom_(nomRub);
            if (virtuelle == null)
                return null!;
            ValueStack.TypeVal result = BasicCalculerRubrique_au_resultatDans_(virtuelle , uneDate);
            if (result.Type == 0)
                return null!;
            if (result.Type == -30007)
                return (string)result.Value;
            return null!;
        }

        /// <summary>
        /// Argument-taking counterpart of the string getter above, with the same three null cases.
        /// </summary>
        public string ExecuterRubriqueChaineDeNom_au_arguments_types_(string nomRub, int uneDate, ValueStack args) {
            Rubrique virtuelle = this._Classe().FonctionDeNom_(nomRub);
            if (virtuelle == null)
                return null!;
            ValueStack.TypeVal result = BasicCalculerRubrique_arguments_types_au_resultatDans_(virtuelle , args , uneDate);
            if (result.Type == 0)
                return null!;
            if (result.Type == -30007)
                return (string)result.Value;
            return null!;
        }

        /// <summary>
        /// The profiler, when enabled, brackets the computation with `StartMethod_fromClass_` and
        /// `EndMethod`. The rubrique name is recorded as the last function called before it runs,
        /// and `ObjetExecute` is swapped for the duration and then restored.
        /// </summary>
        public virtual void ExecuterRubriqueDeNom_au_(string nomRub, int uneDate) {
            Rubrique virtuelle = this._Classe().FonctionDeNom_(nomRub);
            if (virtuelle != null) {
                if (CoalaProfiler.coalaProfilerClass._IsEnabled())
                    CoalaProfiler.coalaProfilerClass._TheProfiler().StartMethod_fromClass_(nomRub , virtuelle.ClassName());
                InterpreteGOO.interpreteGOOClass._LastFunctionCalled_(nomRub);
                ObjetGOO vvFormerContext = ObjetGOO.ObjetExecute;
                ObjetGOO.ObjetExecute = this;
                this.BasicCalculerRubrique_au_(virtuelle , uneDate);
                ObjetGOO.ObjetExecute = vvFormerContext;
                if (CoalaProfiler.coalaProfilerClass._IsEnabled())
                    CoalaProfiler.coalaProfilerClass._TheProfiler().EndMethod();
            }
        }

        /// <summary>
        /// Rubriques flagged `Virtuelle` go to `ExecuterRubriqueVirtuelle` instead of being
        /// computed here. That method does nothing in this class, so such calls have no effect
        /// unless a subclass overrides it.
        /// </summary>
        public virtual void ExecuterRubriqueDeNom_au_valeurs_types_(string nomRub, int uneDate, ValueStack stackValues) {
            Rubrique virtuelle = this._Classe().FonctionDeNom_(nomRub);
            if (virtuelle != null) {
                if (virtuelle.Virtuelle) {
                    ExecuterRubriqueVirtuelle(virtuelle , uneDate , stackValues);
                } else {
                    this.BasicCalculerRubrique_au_valeurs_types_(virtuelle , uneDate , stackValues);
                }
            }
        }

        public virtual void ExecuterRubriqueVirtuelle(Rubrique rub, int uneDate, ValueStack stackValues) {
        }

        /// <summary>
        /// `CoalaDouble.Nil` marks "no value". A result whose Type fails `EstTypeDouble`, for
        /// example a long result, also yields Nil rather than being converted.
        /// </summary>
        public double ExecuterRubriqueDoubleDeNom_au_(string nomRub, int uneDate) {
            Rubrique virtuelle = this._Classe().FonctionDeNom_(nomRub);
            if (virtuelle == null)
                return CoalaDouble.Nil;
            ValueStack.TypeVal result = BasicCalculerRubrique_au_resultatDans_(virtuelle , uneDate);
            if (result.Type == 0)
                return CoalaDouble.Nil;
            if (SymbolsPoolUtilities.EstTypeDouble(result.Type))
                return (Double)result.Value;
            return CoalaDouble.Nil;
        }

        /// <summary>
        /// Both the Type must equal -30027 and the value must actually be a `CoalaCollection`; any
        /// other value with that Type gives null.
        /// </summary>
        public CoalaCollection ExecuterRubriqueListeDeNom_au_(string nomRub, int uneDate) {
            Rubrique virtuelle = this._Classe().FonctionDeNom_(nomRub);
            if (virtuelle == null)
                return null!;
            ValueStack.TypeVal result = BasicCalculerRubrique_au_resultatDans_(virtuelle , uneDate);
            if (result.Type == 0)
                return null!;
            if (result.Type == -30027 && result.Value is CoalaCollection) {
                return (CoalaCollection)result.Value;
            }
            return null!;
        }

        /// <summary>
        /// `Int32.MinValue` is the "no value" marker. A result that fails `EstTypeLong` gives
        /// `MinValue` rather than being converted, so a computed `MinValue` cannot be told apart
        /// from a missing one.
        /// </summary>
        public int ExecuterRubriqueLongDeNom_au_(string nomRub, int uneDate) {
            Rubrique virtuelle = this._Classe().FonctionDeNom_(nomRub);
            if (virtuelle == null)
                return Int32.MinValue;
            ValueStack.TypeVal result = BasicCalculerRubrique_au_resultatDans_(virtuelle , uneDate);
            if (result.Type == 0)
                return Int32.MinValue;
            if (SymbolsPoolUtilities.EstTypeLong(result.Type))
                return (Int32)result.Value;
            return Int32.MinValue;
        }

        /// <summary>
        /// Any value whose Type is -30027 is returned as is, with no check on its runtime class.
        /// </summary>
        public object ExecuterRubriqueObjetDeNom_au_(string nomRub, int uneDate) {
            Rubrique virtuelle = this._Classe().FonctionDeNom_(nomRub);
            if (virtuelle == null)
                return null!;
            ValueStack.TypeVal result = BasicCalculerRubrique_au_resultatDans_(virtuelle , uneDate);
            if (result.Type == 0)
                return null!;
            if (result.Type == -30027) {
                return result.Value;}
            return null!;
        }

        public object ExecuterRubriqueObjetDeNom_au_arguments_types_(string nomRub, int uneDate, ValueStack args) {
            Rubrique virtuelle = this._Classe().FonctionDeNom_(nomRub);
            if (virtuelle == null)
                return null!;
            ValueStack.TypeVal result = BasicCalculerRubrique_arguments_types_au_resultatDans_(virtuelle , args , uneDate);
            if (result.Type == 0)
                return null!;
            if (result.Type == -30027) {
                return result.Value;}
            return null!;
        }

        /// <summary>
        /// The default filter accepts every string.
        /// </summary>
        public virtual bool FiltrerAvec_(string uneChaine) {
            return true;
        }

        /// <summary>
        /// Maps `EstDistant()` to 1 or 0 so it can be read as an integer.
        /// </summary>
        public int GetEstDistant() {
            if (EstDistant())
                return 1;
            return 0;
        }

        /// <summary>
        /// Maps `EstLocke()` to 1 or 0 in the same way.
        /// </summary>
        public int GetEstLocke() {
            if (EstLocke())
                return 1;
            return 0;
        }

        /// <summary>
        /// Chooses the accessor from the type code: long is tested first, then double, and anything
        /// else goes through the id accessor. Only `date` is used; `dateInitiale` is ignored here.
        /// </summary>
        public virtual object GetPerformedValue(string symbol, int typeCoala, int dateInitiale, int date) {
            if (SymbolsPoolUtilities.EstTypeLong(typeCoala))
                return GetHeritedValueLongFor_date_(symbol , date);
            if (SymbolsPoolUtilities.EstTypeDouble(typeCoala))
                return GetHeritedValueDoubleFor_date_(symbol , date);
            return GetHeritedValueIdFor_date_(symbol , date);
        }

        /// <summary>
        /// Returns the selector name of the accessor that `GetPerformedValue` uses for the same
        /// type. Double is tested before long here, the reverse of `GetPerformedValue`, which
        /// matters only for a type code that both predicates accept.
        /// </summary>
        public virtual string GetSymbolFor_type_(string uneVar, int unType) {
            if (SymbolsPoolUtilities.EstTypeDouble(unType))
                return "getHeritedValueDoubleFor:date:";
            if (SymbolsPoolUtilities.EstTypeLong(unType))
                return "getHeritedValueLongFor:date:";
            return "getHeritedValueIdFor:date:";
        }

        public virtual object ImageAu_(int uneDate) {
            return null!;
        }

        public virtual object ImageSecondaireAu_(int uneDate) {
            return null!;
        }

        public virtual void InstallerContexteLocal_au_(ContexteExecution unContexte, int uneDate) {
        }

        public virtual WContextMenu MenuEntree_(EditeurGOO ed) {
            return null!;
        }

        /// <summary>
        /// Pushes the message as the single stack argument, hence the count of 1, and reports it
        /// through `Prim_MessageErreur` with today's date.
        /// </summary>
        public void Message_(string mess) {
            ValueStack pile = new ValueStack();
            pile.PushString(mess);
            this.Prim_MessageErreur(pile , 1 , CoalaDateTime.Aujourdhui());
        }

        /// <summary>
        /// `value` is unboxed directly to `Int32` or `Double` according to the type code. A boxed
        /// value of any other type throws `InvalidCastException` instead of being converted.
        /// </summary>
        public virtual void SetPerformedValue(string symbol, int typeCoala, object value, int dateInitiale, int date, bool noFuture, bool touch) {
            if (SymbolsPoolUtilities.EstTypeLong(typeCoala)) {
                SetValueFor_withLong_type_date_noFuture_touch_(symbol , (Int32)value , typeCoala , date , noFuture , touch);
            } else if (SymbolsPoolUtilities.EstTypeDouble(typeCoala)) {
                SetValueFor_withDouble_type_date_noFuture_touch_(symbol , (Double)value , typeCoala , date , noFuture , touch);
            } else {
                SetValueFor_withId_type_date_noFuture_touch_(symbol , value , typeCoala , date , noFuture , touch);
            }
        }

        /// <summary>
        /// Selector names matching the three setters that `SetPerformedValue` calls, again testing
        /// double before long.
        /// </summary>
        public virtual string SetSymbolFor_type_(string uneVar, int unType) {
            string sel;
            if (SymbolsPoolUtilities.EstTypeDouble(unType)) {
                sel = "setValueFor:withDouble:type:date:noFuture:touch:";
            } else if (SymbolsPoolUtilities.EstTypeLong(unType)) {
                sel = "setValueFor:withLong:type:date:noFuture:touch:";
            } else {
                sel = "setValueFor:withId:type:date:noFuture:touch:";
            }
            return sel;
        }

        /// <summary>
        /// By default the object reports that it was not deleted through the language.
        /// </summary>
        public virtual bool SupprimerDepuisLangage() {
            return false;
        }
    }
    #endregion
}
