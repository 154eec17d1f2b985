/*
 * Holds where the indemnities are paid, as a bank-details structure created with the object.
 */
using System;
using System.Collections.Generic;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    /// <summary>
    /// Destinataire du règlement des indemnités : domiciliation bancaire.
    /// </summary>
    [Serializable]
    public abstract class Class_DestinataireReglement : Class_Base
    {
        private Structure_RelevedIdentiteBancaire _domiciliation = new Structure_RelevedIdentiteBancaire();

        public Class_DestinataireReglement(Class_Base parent) : base(parent)
        {
        }

        public Structure_RelevedIdentiteBancaire Domiciliation
        {
            get { return _domiciliation; }
            // The setter always throws, so the structure is never replaced; callers fill in the
            // instance the getter returns.
            set { throw new Exception("Cannot set read-only property "); }
        }

        protected override List<Class_Base> GetEnfants()
        {
            return new List<Class_Base>();
        }
    }
}
