using System;
using System.Text;

namespace AlteTra.Velnefen.DBHelpers
{
    /// <summary>
    /// Script de migration de la base dossier vers une version ; les scripts se trient par version.
    /// </summary>
    internal abstract class VersionUpgrade : IComparable<VersionUpgrade>
    {
        private readonly int _version;

        protected VersionUpgrade(int version)
        {
            _version = version;
        }

        internal int CompareTo(int version)
        {
            return _version.CompareTo(version);
        }

        public int CompareTo(VersionUpgrade other)
        {
            return _version.CompareTo(other._version);
        }

        /// <summary>
        /// Ajoute à la requête les ordres SQL de la migration.
        /// </summary>
        internal abstract void GenereRequete(StringBuilder requete);
    }
}
