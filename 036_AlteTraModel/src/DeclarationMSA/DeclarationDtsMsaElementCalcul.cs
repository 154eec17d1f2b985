/*
 * Holds one MSA calculation element as three paired fields (type code, label, amount), each
 * keeping a current and an initial value, and exposes them as properties for binding and for the
 * declaration's field list. The setters for the code and the amount raise the Modified flag when
 * the new value differs. SetValeurs loads both values directly without touching that flag.
 * AjouteChampsListe registers the three fields after the base fields, and Clone builds a copy
 * through the public setters.
 */
using System;

namespace AlteTra.Model.DeclarationMSA
{
    [Serializable]
    public class DeclarationDtsMsaElementCalcul : DeclarationDtsMsa_Reinitialisable, System.ComponentModel.INotifyPropertyChanged
    {
        #region Membres

        /// <summary>
        /// TypeElement, TypeElementUI, CodeCalculMSA and their initial counterparts all read and
        /// write this one field; the text shown to users is derived from the raw code by
        /// MSAPaieHelper.GetTypeElementCalcul.
        /// </summary>
        private readonly ChampsMSAString _typeElement = new ChampsMSAString(2);
        private readonly ChampsMSAString _libelleCalcul = new ChampsMSAString(0);
        private readonly ChampsMSADecimal _valeurElement = new ChampsMSADecimal(6);
        /// <summary>
        /// Set to true by the code and amount setters when the value changes; nothing in this class
        /// sets it back to false, so callers reset it through Modified.
        /// </summary>
        private bool _modified;
        #endregion
        /// <summary>
        /// Reading the handler into a local first means an unsubscribe between the null test and
        /// the call cannot cause a NullReferenceException.
        /// </summary>
        protected void NotifyProperty(string propertyName)
        {
            // copy locally
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                // fire event
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// The field: target keeps subscribers out of serialization of this [Serializable] element.
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #region Propriétés

        public bool Modified
        {
            get { return _modified; }
            set { _modified = value; }
        }
        public string TypeElement
        {
            get { return MSAPaieHelper.GetTypeElementCalcul(_typeElement.Valeur); }
        }

        /// <summary>
        /// The getter returns the mapped text, but the setter stores its argument unmapped as the
        /// raw code, exactly as CodeCalculMSA does.
        /// </summary>
        public string TypeElementUI
        {
            get
            {
                return MSAPaieHelper.GetTypeElementCalcul(_typeElement.Valeur);
            }
            set
            {
                if (_typeElement.Valeur != value)
                    Modified = true;
                _typeElement.Valeur = value;
            }
        }
        public string TypeElementInitial
        {
            get { return MSAPaieHelper.GetTypeElementCalcul(_typeElement.ValeurInitiale); }
            set { _typeElement.ValeurInitiale = value; }
        }

        public string CodeCalculMSA
        {
            get { return _typeElement.Valeur; }
            set
            {
                if (_typeElement.Valeur != value)
                    Modified = true;
                _typeElement.Valeur = value;
            }
        }
        public string CodeCalculMSAInitial
        {
            get { return _typeElement.ValeurInitiale; }
            set { _typeElement.ValeurInitiale = value; }
        }

        /// <summary>
        /// Label changes are not tracked by Modified, unlike changes to the code and the amount.
        /// </summary>
        public string LibelleCalcul
        {
            get { return _libelleCalcul.Valeur; }
            set { _libelleCalcul.Valeur = value; }
        }
        public string LibelleCalculInitial
        {
            get { return _libelleCalcul.ValeurInitiale; }
            set { _libelleCalcul.ValeurInitiale = value; }
        }

        public decimal? ValeurElement
        {
            get { return _valeurElement.Valeur; }
            set
            {
                // Lifted decimal? equality: going from null to 0 counts as a change, while going
                // from 1.5 to 1.50 does not, because decimal equality ignores scale.
                if (_valeurElement.Valeur != value)
                    Modified = true;
                _valeurElement.Valeur = value;
            }
        }
        public decimal? ValeurElementInitiale
        {
            get { return _valeurElement.ValeurInitiale; }
            set { _valeurElement.ValeurInitiale = value; }
        }
        /// <summary>
        /// Null reads as 0, other values are rounded by MSAPaieHelper.ArrondiMontantEuro; writing
        /// goes through ValeurElement, so a binding that writes back 0 over a null amount stores 0
        /// and sets Modified.
        /// </summary>
        public decimal ValeurElementUI
        {
            get
            {
                if (_valeurElement.Valeur != null)
                {
                    return MSAPaieHelper.ArrondiMontantEuro((decimal)_valeurElement.Valeur);
                }
                return 0;
            }
            set
            {
                this.ValeurElement = value;
            }
        }

        /// <summary>
        /// Relies on the field's own comparison of current and initial values, independent of the
        /// Modified flag.
        /// </summary>
        public bool ValeurModifiee
        {
            get
            {
                return _valeurElement.EstModifie();
            }
        }
        #endregion

        public string ValeurAsDTSFormatString()
        {
            return null;
        }

        /// <summary>
        /// Base fields come first, then type, label and amount in that order, which fixes their
        /// order in ListeChampsDTSMSA.
        /// </summary>
        public override void AjouteChampsListe()
        {
            base.AjouteChampsListe();
            ListeChampsDTSMSA.Add(_typeElement);
            ListeChampsDTSMSA.Add(_libelleCalcul);
            ListeChampsDTSMSA.Add(_valeurElement);
        }

        /// <summary>
        /// Renseigne les valeurs de l'élément de calcul MSA
        /// </summary>
        public void SetValeurs(string typeElement, string typeElementInitial, string libelle, string libelleInitial, decimal valeur, decimal valeurInitiale)
        {
            // Direct field writes: loading values here does not set Modified.
            _typeElement.Valeur = typeElement;
            _typeElement.ValeurInitiale = typeElementInitial;
            _libelleCalcul.Valeur = libelle;
            _libelleCalcul.ValeurInitiale = libelleInitial;
            _valeurElement.Valeur = valeur;
            _valeurElement.ValeurInitiale = valeurInitiale;
        }

        /// <summary>
        /// Copies through the public setters, so the copy's Modified flag comes from those setters'
        /// comparisons against a new element's defaults, not from this element's flag; the
        /// TypeElementUI and TypeElementInitial assignments write the same raw codes again into the
        /// same field.
        /// </summary>
        public DeclarationDtsMsaElementCalcul Clone()
        {
            DeclarationDtsMsaElementCalcul element = new DeclarationDtsMsaElementCalcul();

            element.CodeCalculMSA = this.CodeCalculMSA;
            element.CodeCalculMSAInitial = this.CodeCalculMSAInitial;
            element.LibelleCalcul = this.LibelleCalcul;
            element.LibelleCalculInitial = this.LibelleCalculInitial;
            element.TypeElementUI = this.CodeCalculMSA;
            element.TypeElementInitial = this.CodeCalculMSAInitial;
            element.ValeurElement = this.ValeurElement;
            element.ValeurElementInitiale = this.ValeurElementInitiale;

            return element;
        }

    }
}
