using System;
using System.Collections.Generic;
using Valdera.Kernel.Core.Helper;


namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    /// <summary>
    /// Rôles que peuvent joué les intervenants dans la télétransmission.
    /// </summary>
    /// <remarks>La personne peut jouer un des rôles suivants :
    /// <para>Emetteur ;</para>
    /// <para>Employeur de la personne jouant ce rôle ;</para>
    /// <para>Professionel (comptable, bureau social...).</para>
    /// <para>Le rôle n'est pas exclusif et peut prendre plusieurs valeurs pour un même intervenant. (voir paragraphe 1.4.13.)</para>
    /// </remarks>
    [Serializable]
    public partial class Class_Role : Class_Base
    {
        /// <summary>
        /// Base of the sender, employer and professional roles. One participant may hold several
        /// roles at once.
        /// </summary>
        public Class_Role(Class_Base parent) : base(parent)
        {
        }

        /// <summary>
        /// A role has no children of its own. Subclasses append theirs after these.
        /// </summary>
        protected override List<Class_Base> GetEnfants()
        {
            List<Class_Base> result = new List<Class_Base>();
            return result;
        }
    }

}
