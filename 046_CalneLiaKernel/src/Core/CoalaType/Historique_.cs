using CalneLia.Kernel.Core.CoalaType;

namespace CalneLia.Kernel.Core.CoalaType
{
    /// <summary>
    /// Returns an int, by the same convention as IComparer.
    /// </summary>
    public delegate int ComparerDelegate(object obj1, object obj2);

    /// <summary>
    /// Pour toutes les classes dont on veut utiliser les fonctions avancées d'historique des objets
    /// </summary>
    public interface IHistorique 
    {      
        /// <summary>
        /// Détermine si l'objet à un historique : Concept = nil 
        /// </summary>
        bool EstNil();

        /// <summary>
        /// retourne un clone de l'historique de l'objet par défaut, 
        /// uniquement pour les implémentations de télérestauration
        /// </summary>
        CoalaCollection Copie();

    }
}
