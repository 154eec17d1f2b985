/*
 * Common base for report rows. Subclasses call NotifyProperty to raise PropertyChanged, which does
 * nothing without subscribers, and must supply CompareTo for sorting. The event field is
 * NonSerialized, so subscribers are not carried along when a row is serialized.
 */
using System;
using System.ComponentModel;

namespace AlteTra.Model.DeclarationCICE.Rapport
{
    /// <summary>
    /// Classe de base.
    /// </summary>
    [Serializable]
    public abstract class RapportCICEBase : INotifyPropertyChanged, IComparable
    {
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyProperty(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public abstract int CompareTo(Object obj);

        protected enum ActionCopie
        {
            DupliqueInfosPourSaisie,
            AppliqueInfosSaisie,
            RecopieInfosSalarieModele,
            InitialiseInfosVides
        }
    }
}
