using System;
using System.Collections.Generic;
using AlteTra.GenerationCOPLAT.Main;

namespace AlteTra.GenerationCOPLAT.Cahier
{
    /// <summary>
    /// Attribut qui identifie la propri茅t茅 comme 谩 faisant partie du format de la ligne du bordereau de d茅claration.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, Inherited=false, AllowMultiple=true)]
    public sealed class AttributeChampsLigneCOPLAT : Attribute
    {
        // See the attribute guidelines at 
        //  http://go.microsoft.com/fwlink/?LinkId=85236
        public AttributeChampsLigneCOPLAT()
        {
        }
    }

    /// <summary>
    /// Description r茅capitulative de Enregistrement.
    /// </summary>

    public class EnregChamp
    {
        #region Propri茅t茅s
        /// <summary>
        /// Identifiant du champ
        /// </summary>
        private int _idChamp;
        public int IdChamp
        {
            get { return _idChamp; }
            set { _idChamp = value; }
        }

        /// <summary>
        /// Valeur du champ
        /// </summary>
        private string _valeur;
        public string Valeur
        {
            get { return _valeur; }
            set { _valeur = value; }
        }

        /// <summary>
        /// Position du champ
        /// </summary>
        private int _pos;
        /// <summary>
        /// Start of the field inside the line; together with Lg it marks the span this field
        /// occupies.
        /// </summary>
        public int Pos
        {
            get { return _pos; }
            set { _pos = value; }
        }

        /// <summary>
        /// longueur du champ
        /// </summary>
        private int _lg;
        /// <summary>
        /// Width in characters; formatted values are sized to this length so the line keeps its
        /// fixed width.
        /// </summary>
        public int Lg
        {
            get { return _lg; }
            set { _lg = value; }
        }

        /// <summary>
        /// Format du champ (Num茅rique, Alpha, toutes lettres, bool茅en)
        /// </summary>
        private TypeFormatageChamp _format;
        public TypeFormatageChamp Format
        {
            get { return _format; }
            set { _format = value; }
        }

        /// <summary>
        /// Statut du champ (obligatoire, li茅, ou non utilis茅)
        /// </summary>
        private TypeStatutEnregPropriete _statut;
        public TypeStatutEnregPropriete Statut
        {
            get { return _statut; }
            set { _statut = value; }
        }
        #endregion

        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        /// <param name="idChamp">Id du champ</param>
        /// <param name="pos">Position du champ dans la ligne</param>
        /// <param name="lg">Longueur du champ</param>
        /// <param name="format">Format du champ</param>
        public EnregChamp(int idChamp, int pos, int lg, TypeFormatageChamp format)
        {
            // The constructor leaves Valeur unset and sets Statut to its default; both are filled
            // in later by whoever owns the field.
            this.Pos = pos;
            this.Lg = lg;
            this.IdChamp = idChamp;
            this.Format = format;
        }
    }

    /// <summary>
    /// Ordered list of field definitions; the order matches the field order in the line.
    /// </summary>
    public class ListeChamps : List<EnregChamp>
    {
    }
}
