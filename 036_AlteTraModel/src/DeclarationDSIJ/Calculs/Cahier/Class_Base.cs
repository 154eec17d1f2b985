using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using AlteTra.Model.Main.Binding;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    /// <summary>
    /// Classe de base des rubriques (éléments XML) de l'attestation de salaire DSIJ : arbre des
    /// rubriques enfants, calcul, vérification des champs obligatoires et présence dans le flux.
    /// </summary>
    [Serializable()]
    public abstract class Class_Base : PaieGenericDataSource
    {
        /// <summary>
        /// Types de reprise d'activité (table RepriseActivite).
        /// </summary>
        public const string RepriseActivite_Type_NRP = "NRP";
        public const string RepriseActivite_Type_RPE = "RPE";
        public const string RepriseActivite_Type_RPI = "RPI";
        public const string RepriseActivite_Type_TPE = "TPE";
        public const string RepriseActivite_Type_TPI = "TPI";
        public const string RepriseActivite_Type_MME = "MME";
        public const string RepriseActivite_Type_MMI = "MMI";

        /// <summary>
        /// Devise des montants de revenus.
        /// </summary>
        public const string Devise_Euro = "EUR";

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="parent">Rubrique parente de l'instance.</param>
        protected Class_Base(Class_Base parent)
        {
            Parent = parent;
        }

        /// <summary>
        /// Rubrique parente de l'instance (null pour la racine).
        /// </summary>
        [XmlIgnore]
        public Class_Base Parent { get; }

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
    }
}
