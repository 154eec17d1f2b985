using System;
using System.Collections.Generic;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    /// <summary>
    /// Classe de base des rubriques (éléments XML) de l'attestation de salaire DSIJ : arbre des
    /// rubriques enfants, calcul, vérification des champs obligatoires et présence dans le flux.
    /// </summary>
    [Serializable()]
    public abstract class Class_Base
    {
        /// <summary>
        /// Constructeur ; chaque rubrique garde elle-même, si besoin, le lien typé vers sa parente.
        /// </summary>
        /// <param name="parent">Rubrique parente de l'instance.</param>
        protected Class_Base(Class_Base parent)
        {
        }

        /// <summary>
        /// Rubriques enfants de l'instance ; aucune à ce niveau.
        /// </summary>
        protected virtual List<Class_Base> GetEnfants()
        {
            return new List<Class_Base>();
        }

        /// <summary>
        /// Indique si la rubrique est écrite dans le flux ; vrai par défaut.
        /// </summary>
        public virtual bool EstDansFlux()
        {
            return true;
        }

        /// <summary>
        /// Calcule les rubriques enfants présentes dans le flux.
        /// </summary>
        protected virtual void Calcule()
        {
            foreach (Class_Base enfant in GetEnfants())
            {
                if (enfant != null && enfant.EstDansFlux())
                {
                    enfant.Calcule();
                }
            }
        }

        /// <summary>
        /// Vérifie les rubriques enfants présentes dans le flux et retourne le message de la
        /// première erreur, ou null quand tout est renseigné.
        /// </summary>
        protected virtual string Verifie()
        {
            foreach (Class_Base enfant in GetEnfants())
            {
                if (enfant != null && enfant.EstDansFlux())
                {
                    string message = enfant.Verifie();
                    if (message != null)
                    {
                        return message;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Message d'un champ obligatoire non renseigné.
        /// </summary>
        public virtual string MessageChampObligatoire(string propertyName)
        {
            return " - Le champ " + propertyName + " est obligatoire.";
        }

        /// <summary>
        /// Affecte la valeur au champ et indique si elle a changé.
        /// </summary>
        protected bool SetValue<T>(ref T champ, T valeur, string nomPropriete)
        {
            if (Equals(champ, valeur))
            {
                return false;
            }
            champ = valeur;
            return true;
        }
    }
}
