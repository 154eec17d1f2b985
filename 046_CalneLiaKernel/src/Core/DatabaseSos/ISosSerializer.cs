/*
 * Defines the serializer that ISos objects and ISosClass._Create_ receive. Lire methods and
 * ReadObject read values, Ecrire_ methods write them, and Link methods take lists, dictionaries
 * and objects. A compatibility group exposes the write and read version numbers along with
 * Marquer_ and the Sauter methods.
 */
using System;
using CalneLia.Kernel.Core.DatabaseSos;

namespace CalneLia.Kernel.Core.DatabaseSos
{
    public interface ISosSerializer
    {
        #region lecture.
        /// <summary>
        /// Each Lire method returns the type that its Ecrire_ counterpart takes: LireEntier returns
        /// an int and EcrireEntier_ takes one, and LireListe pairs with EcrireListe_ on
        /// CoalaCollection.
        /// </summary>
        bool LireBooleen();
        int LireCaractere();
        string LireChaine();
        string LireChaineNonCryptee();
        string LireChaineUnique();
        Guid LireGuid();
        int LireEntier();
        DateTime LireDate();
        double LireReel();
        CoalaType.CoalaCollection LireListe();
        object ReadObject();
        object ReadObject2(); //A utiliser dans une fonction _Create_ si on lit le marquage
        #endregion

		#region ecriture
        void EcrireBooleen_(bool b);
        void EcrireCaractere_(int aChar);
        void EcrireChaineNonCryptee_(string aString);
        void EcrireChaine_(string aString);
        void EcrireGuid_(Guid value);
        void EcrireEntier_(int unEntier);
        void EcrireDate_(DateTime value);
        void EcrireObjet_(object unObjet);
        void EcrireReel_(double n);
        void EcrireListe_(CoalaType.CoalaCollection collection);
        /// <summary>
        /// This generic overload accepts any ICollection&lt;T&gt;, while LireListe only ever
        /// returns a CoalaCollection.
        /// </summary>
        void EcrireListe_<T>(System.Collections.Generic.ICollection<T> list);
        #endregion

		#region link
        void LinkArray_(CoalaType.CoalaCollection anArray);
        void LinkDicoBis_(CoalaType.CoalaDictionary unDico);
        void LinkDico_(CoalaType.CoalaDictionary unDico);
        object LinkObject_(object anObject);
        #endregion

		#region Outils de Compatibilité
        /// <summary>
        /// version d'écriture
        /// </summary>
        int NumeroVersion { get; }
        /// <summary>
        /// version de lecture, utile  pour les patch.
        /// </summary>
        int NumeroVersionLecture { get; }
        void Marquer_(object unObjet);
        void SauterBooleen();
        void SauterChaine();
        void SauterChaineOuNil();
        void SauterEntier();
        void SauterObjet();
        void SauterReel();
        #endregion
    }
}
