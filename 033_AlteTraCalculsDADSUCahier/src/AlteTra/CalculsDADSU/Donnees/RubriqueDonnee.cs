/*
 * Models one data field of a rubrique tree, tied to its technical definition (an SxxDonnee) and to
 * the Dadsu document through its parent group. On construction it registers itself with the parent
 * in whatever roles its number matches. The raw value lives in _valeur; reads pass through the
 * definition's ValeurPourMessage for the message being evaluated, and writes run validation,
 * notify the definition and the document, and fire the change callbacks. A set of conversion
 * helpers turns numbers into the text form, applying the amount expression and the decimal count,
 * and yields null for zero unless GenereZero allows it. Validation stores its result in the
 * inherited error, which the error properties expose.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Outils;

namespace AlteTra.CalculsDADSU.Donnees
{
    [Serializable]
    public abstract class RubriqueDonnee : RubriqueBase
    {
        public delegate void AfterValueChangedDelegate();

        /// <summary>
        /// Called after each real change of Valeur, after the definition and the document have been
        /// told; AfterValueChangedExternalUse runs right after it.
        /// </summary>
        public AfterValueChangedDelegate AfterValueChanged;
        public AfterValueChangedDelegate AfterValueChangedExternalUse;
        /// <summary>
        /// When true, the Valeur getter returns the stored text as is instead of passing it through
        /// ValeurPourMessage.
        /// </summary>
        private bool _chargementLectureSeule;
        /// <summary>
        /// The stored text; the setter of Valeur and SetValeurPourSauvegarde both write it, but
        /// only the setter triggers validation and notifications.
        /// </summary>
        private string _valeur;
        private String _valeurEnvoyee;
        private string _valeurInitiale;
        public bool ForceValeurZeroNonVide { get; set; }
        public virtual bool ValeurSaisieZeroSignificative { get; set; }

        /// <summary>
        /// Set to true by the first real change through Valeur; until then the document is not
        /// notified, so the first assignment never reaches NotifyChangedValue.
        /// </summary>
        public bool IsInitialized { get; set; }

        /// <summary>
        /// Parent cannot be null, since parent.Dadsu is read before the body runs. For a parent
        /// that implements IRubriqueGroupeNature, the number takes at most one of the nature, unit
        /// or amount roles, checked in that order; the key and group-by roles are checked on their
        /// own and may both apply, and the parent's own nature or unit slot is filled last.
        /// </summary>
        public RubriqueDonnee(RubriqueGroupe parent, SxxBase rubriqueCahierTechnique)
            : base(parent.Dadsu, parent, rubriqueCahierTechnique)
        {
            IRubriqueGroupeNature rubriqueNature = parent as IRubriqueGroupeNature;
            if (rubriqueNature != null)
            {
                if (rubriqueNature.SxxRubriqueNature.NumeroRubriqueNature == rubriqueCahierTechnique.Numero)
                {
                    rubriqueNature.RubriqueNature = this;
                }
                else if (rubriqueNature.SxxRubriqueNature.NumeroRubriqueUnite == rubriqueCahierTechnique.Numero)
                {
                    rubriqueNature.RubriqueUnite = this;
                }
                else if (rubriqueNature.SxxRubriqueNature.NumerosRubriqueValeur.Exists(item => item == rubriqueCahierTechnique.Numero))
                {
                    rubriqueNature.AddRubriqueMontant(this);
                }
            }
            if (parent.EstNumeroRubriqueCle(rubriqueCahierTechnique.Numero))
            {
                parent.RubriquesCle.Add(this);
            }
            if (parent.EstNumeroRubriqueGroupBy(rubriqueCahierTechnique.Numero))
            {
                parent.RubriquesGroupBy.Add(this);
            }
            if (parent.EstNumeroRubriqueNature(rubriqueCahierTechnique.Numero))
            {
                parent.RubriqueNature = this;
            }
            else if (parent.EstNumeroRubriqueUnite(rubriqueCahierTechnique.Numero))
            {
                parent.RubriqueUnite = this;
            }
        }

        public virtual string GetCodeNatureRubrique()
        {
            return Valeur;
        }

        public virtual string GetCodeUniteRubrique()
        {
            return Valeur;
        }

        public String GetCodeNatureGroupe()
        {
            if (Parent == null)
            {
                return null;
            }
            else
            {
                return Parent.CodeNature;
            }
        }

        public String GetCodeUniteGroupe()
        {
            if (Parent == null)
            {
                return null;
            }
            else
            {
                return Parent.CodeUnite;
            }
        }

        public String GetCodesNatureUniteGroupe()
        {
            if (Parent == null)
            {
                return null;
            }
            else
            {
                return Parent.GetCodesNatureUnite();
            }
        }

        public virtual bool EstSomme
        {
            get
            {
                return false;
            }
        }

        protected bool ChargementLectureSeule
        {
            get
            {
                return _chargementLectureSeule;
            }
            set
            {
                _chargementLectureSeule = value;
            }
        }

        public virtual bool ForceMontantZeroNonVide
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Zero is written out if the definition keeps zero values, or if the parent group has no
        /// nature or unit codes and the field is mandatory in the message being evaluated;
        /// otherwise the conversion helpers return null for zero.
        /// </summary>
        public virtual bool GenereZero()
        {
            return RubriqueCahierTechnique.GarderValeurZero ||
                (String.IsNullOrEmpty(GetCodesNatureUniteGroupe())
                && EstObligatoireMessageEnCoursEvaluation());
        }

        /// <summary>
        /// A text that StringToDecimal cannot turn into a number (a null result) is formatted as
        /// zero, so it ends up as a zero text or as null depending on GenereZero.
        /// </summary>
        public String DecimalStringToString(String value)
        {
            Nullable<Decimal> valeurDecimale = StringToDecimal(value);
            return DecimalToString(valeurDecimale.HasValue ? valeurDecimale.Value : 0);
        }

        /// <summary>
        /// Only numeric rubriques are normalised: spaces are removed and a comma becomes a dot
        /// before the number is reformatted, so "1 234,5" with two decimals becomes "1234.50". Null
        /// or empty text and other natures come back unchanged.
        /// </summary>
        public String FormatValue(String value, SxxBase rubrique)
        {
            if (!String.IsNullOrEmpty(value))
            {
                if (rubrique != null && rubrique.Nature == TypeNature.Numerique)
                {
                    value = value.Replace(" ", "");
                    value = value.Replace(",", ".");
                    value = DecimalStringToString(value);
                }
            }
            return value;
        }

        public String FormatValue(String value)
        {
            return this.FormatValue(value, this.RubriqueCahierTechnique);
        }

        private Int32 _getNbDecimales()
        {
            // Two decimals are used when the rubrique sets no count.
            return this.NbDecimales.HasValue ? this.NbDecimales.Value : 2;
        }

        public Nullable<Decimal> StringToDecimal(String value)
        {
            return DADSUDecimalHelper.StringToNullableDecimal(value);
        }

        /// <summary>
        /// Arrondir rounds to 0 decimals whatever nbdecimales says, and Tronquer calls
        /// TronqueDecimales without a decimal count. Sans, and any other value, rounds to
        /// nbdecimales.
        /// </summary>
        public static Decimal ValeurAppliqueExpressionMontant(Decimal value, SxxBase.ExpressionMontantEnum expression, Int32 nbdecimales)
        {
            Decimal valeur = 0;
            switch (expression)
            {
                case SxxBase.ExpressionMontantEnum.Arrondir:
                    valeur = PaieOutils.ArrondiDecimales(value, 0);
                    break;
                case SxxBase.ExpressionMontantEnum.Tronquer:
                    valeur = PaieOutils.TronqueDecimales(value);
                    break;
                case SxxBase.ExpressionMontantEnum.Sans:
                default:
                    valeur = PaieOutils.ArrondiDecimales(value, nbdecimales);
                    break;
            }
            return valeur;
        }

        public Decimal ValeurAppliqueExpressionMontant(Decimal value)
        {
            return RubriqueDonnee.ValeurAppliqueExpressionMontant(value, this.ExpressionMontant, _getNbDecimales());
        }

        /// <summary>
        /// The zero test is made on the value after the amount expression, so an amount that the
        /// expression brings to zero is handled like zero. The format pattern is "0." padded with
        /// zeros to the decimal count plus two characters: 2 decimals give "0.00" and 3 give
        /// "0.000".
        /// </summary>
        public String DecimalToString(Decimal value)
        {
            Decimal valeurAVeriferSurZero = this.ValeurAppliqueExpressionMontant(value);
            if (valeurAVeriferSurZero != 0
                || GenereZero())
            {
                String resultat = null;
                if (this._getNbDecimales() > 0)
                {
                    resultat = valeurAVeriferSurZero.ToString("0.".PadRight(this._getNbDecimales() + 2, '0'));
                }
                else
                {
                    resultat = valeurAVeriferSurZero.ToString();
                }
                // The format uses the current culture's decimal separator, so a comma is replaced
                // to always produce a dot, for example "1234,50" becomes "1234.50".
                return resultat == null ? null : resultat.Replace(',', '.');
            }
            return null;
        }

        protected String NullableDecimalToString(Nullable<Decimal> value)
        {
            if (value.HasValue)
            {
                return DecimalToString(value.Value);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Same zero rule as DecimalToString, with no decimal formatting; Int64ToString below
        /// follows it too.
        /// </summary>
        protected String IntToString(Int32 value)
        {
            if (value != 0
                || GenereZero())
            {
                return value.ToString();
            }
            return null;
        }

        protected String NullableIntToString(Nullable<Int32> value)
        {
            if (value.HasValue)
            {
                return IntToString(value.Value);
            }
            else
            {
                return null;
            }
        }

        protected String Int64ToString(Int64 value)
        {
            if (value != 0
                || GenereZero())
            {
                return value.ToString();
            }
            return null;
        }

        protected String NullableInt64ToString(Nullable<Int64> value)
        {
            if (value.HasValue)
            {
                return Int64ToString(value.Value);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The object is cast by the rubrique's nature: a nullable DateTime for dates, a nullable
        /// Decimal for numbers, a String otherwise. A value of another type throws
        /// InvalidCastException. The result goes through the Valeur setter, so validation and
        /// notifications run as for any other change.
        /// </summary>
        internal void Update(Object valeur)
        {
            String valeurString = null;
            if (this.Nature == TypeNature.Date)
            {
                valeurString = DADSUDateHelper.NullableDateTimeToString((DateTime?)valeur);
            }
            else if (this.Nature == TypeNature.Numerique)
            {
                valeurString = this.NullableDecimalToString((Decimal?)valeur);
            }
            else
            {
                valeurString = (String)valeur;
            }
            this.Valeur = valeurString;
        }

        /// <summary>
        /// Runs only the CSL generic control, with no filter on severity, against the message being
        /// evaluated.
        /// </summary>
        internal void TesteValeur()
        {
            this.Validation(new List<ControleGenerique>(new ControleGenerique[] { ControleGenerique.CSL }), null, Dadsu.MessageEnCoursEvaluation);
        }

        public String Valeur
        {
            get
            {
                // While loading read-only the raw text is returned; otherwise the definition may
                // rewrite the text for the current message and for whether that message is split.
                if (ChargementLectureSeule)
                {
                    return _valeur;
                }
                else
                {
                    return ((SxxDonnee)RubriqueCahierTechnique).ValeurPourMessage(_valeur, this, Dadsu.MessageEnCoursEvaluation, Dadsu.PourEclatement(Dadsu.MessageEnCoursEvaluation));
                }
            }
            set
            {
                // The comparison uses the raw stored text, not the getter's output; assigning the
                // same text does nothing, so no validation or callback runs.
                if (_valeur != value)
                {
                    String valeurInitiale = _valeur;
                    // The new value is stored before validation, so TesteValeur and
                    // OnValeurChanged see it; the definition also gets the previous raw text.
                    _valeur = value;
                    if (this.Dadsu.DoValidations)
                    {
                        this.TesteValeur();
                    }
                    ((SxxDonnee)this.RubriqueCahierTechnique).OnValeurChanged(this, valeurInitiale, value);
                    if (this.IsInitialized)
                    {
                        this.Dadsu?.NotifyChangedValue(this);
                    }
                    if (AfterValueChanged != null)
                    {
                        AfterValueChanged();
                    }
                    if (AfterValueChangedExternalUse != null)
                    {
                        AfterValueChangedExternalUse();
                    }
                    // Marked after the notifications, so the first change itself is not sent to
                    // the document.
                    this.IsInitialized = true;
                    UnsetChargementPartiel();
                }
            }
        }

        public String ValeurEnvoyee
        {
            get
            {
                return _valeurEnvoyee;
            }
            set
            {
                _valeurEnvoyee = value;
            }
        }

        /// <summary>
        /// Raw text without the ValeurPourMessage rewrite, meant for saving.
        /// </summary>
        public String GetValeurPourSauvegarde()
        {
            return _valeur;
        }

        /// <summary>
        /// Restores the raw text with no validation, callbacks or change of IsInitialized.
        /// </summary>
        public void SetValeurPourSauvegarde(String value)
        {
            _valeur = value;
        }

        public string ValeurInitiale
        {
            get
            {
                return _valeurInitiale;
            }
            set
            {
                _valeurInitiale = value;
            }
        }

        public override SourceDADSU_Cahier Source
        {
            get
            {
                return this.Parent.Source;
            }
        }

        public TypeNature Nature
        {
            get
            {
                return ((SxxDonnee)this.RubriqueCahierTechnique).Nature;
            }
        }

        /// <summary>
        /// Validates the text as read through the getter; the error field is passed by reference so
        /// the definition can set or clear it.
        /// </summary>
        internal override bool Validation(List<ControleGenerique> controlesGeneriques, List<int> gravites, MessageDADSU_Cahier message)
        {
            return ((SxxDonnee)this.RubriqueCahierTechnique).Validation(this.Valeur, ref this.rubriqueErreur, controlesGeneriques, gravites, this, message);
        }

        /// <summary>
        /// A data rubrique holds at most one error, so this is 0 or 1, as is NbAvertissements.
        /// </summary>
        public override int NbErreurs
        {
            get
            {
                return Erreur != null && Erreur.Nature == NatureErreur.Erreur ? 1 : 0;
            }
        }

        public override int NbAvertissements
        {
            get
            {
                return Erreur != null && Erreur.Nature == NatureErreur.Avertissement ? 1 : 0;
            }
        }

        public override string CodeErreur
        {
            get
            {
                return Erreur == null ? null : Erreur.CodeErreur;
            }
        }

        public override string MessageErreur
        {
            get
            {
                return Erreur == null ? null : Erreur.MessageErreur;
            }
        }

        public override string MessageErreurRtf
        {
            get
            {
                return Erreur == null ? null : Erreur.MessageErreurRtf;
            }
        }

        public override string TypeErreur
        {
            get
            {
                if (Erreur != null)
                {
                    // Any error nature other than Erreur is reported as "Avertissement".
                    return Erreur.Nature == NatureErreur.Erreur ? "Erreur" : "Avertissement";
                }
                else
                {
                    return null;
                }
            }
        }

        public SxxTable TableAssociee
        {
            get
            {
                SxxTable tableAssociee = ((SxxDonnee)this.RubriqueCahierTechnique).TableAssociee;
                // A table with no values is handled as if there were none, so callers get null.
                return tableAssociee == null || tableAssociee.Valeurs.Count == 0 ? null : tableAssociee;
            }
        }

        public virtual String GetLibelleTable(String valeur)
        {
            if (String.IsNullOrEmpty(valeur))
            {
                return null;
            }
            else
            {
                SxxTable tableAssociee = this.TableAssociee;
                if (tableAssociee != null)
                {
                    return tableAssociee.LibelleFromCode(valeur);
                }
                else
                {
                    return null;
                }
            }
        }

        public String LibelleTable
        {
            get
            {
                return GetLibelleTable(this.Valeur);
            }
        }

        public virtual String ValeurEtLibelle
        {
            get
            {
                String valeurRubrique = this.Valeur;
                if (String.IsNullOrEmpty(valeurRubrique))
                {
                    return null;
                }
                else
                {
                    if (this.Nature == TypeNature.Date)
                    {
                        return DADSUDateHelper.AfficheDate(valeurRubrique);
                    }
                    else
                    {
                        String libelle = this.GetLibelleTable(valeurRubrique);
                        // The label is appended only if it is non-empty and differs from the code:
                        // "01" with label "Salarié" gives "01 - Salarié", and a label equal to
                        // "01" gives "01". Dates use AfficheDate and skip the table.
                        return String.IsNullOrEmpty(libelle) || libelle == valeurRubrique ? valeurRubrique : valeurRubrique + " - " + libelle;
                    }
                }
            }
        }

        public virtual String GetTexteAssocie()
        {
            return null;
        }

        public TypeNumeriqueEnum TypeNumerique
        {
            get
            {
                return this.RubriqueCahierTechnique.TypeNumerique;
            }
        }

        public virtual string ValeurEdition
        {
            get
            {
                // Unlike ValeurEtLibelle, free dates (DateLibre) are also displayed through
                // AfficheDate here.
                if (Nature == TypeNature.Date || Nature == TypeNature.DateLibre)
                {
                    return AlteTra.CalculsDADSU.Cahier.DADSUDateHelper.AfficheDate(Valeur);
                }
                else
                {
                    return Valeur;
                }
            }
        }

    }
}
