/*
 * Base for an employee's situation-change lines in an MSA declaration. Each instance adds itself
 * to the owning employee's ChangementsSituation list when built. It exposes a fixed change label
 * and empty start and end dates, which subclasses can override.
 */
using System;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationMSA
{
    [Serializable()]
    public class DeclarationDtsMsaChangementSituation : DeclarationDtsMsaLigneSalarie
    {
        // Les propriétés de la classe DeclarationDtsMsaChangementSituation
        //=========================================================================================================
        public virtual string TypeChangement
        {
            get
            {
                // Format with no arguments returns the text unchanged, so every situation change
                // shares this label unless a subclass overrides it.
                return string.Format("Changement de situation");
            }
        }
        //=========================================================================================================
        public virtual string DateDebut
        {
            get
            {
                return string.Empty;
            }
        }
        //=========================================================================================================
        public virtual string DateFin
        {
            get
            {
                return string.Empty;
            }
        }

        // Constructeur
        //=========================================================================================================
        public DeclarationDtsMsaChangementSituation(DeclarationDtsMsa declaration, ILigneMSAAncetre ligneDeclaration, DeclarationDtsMsaSalarie msaSalarie)
            : base (declaration, ligneDeclaration, msaSalarie)
        {
                // Registration runs after the base constructor and before any subclass constructor
                // body; a null employee leaves the change unregistered.
                if (msaSalarie != null)
                    msaSalarie.ChangementsSituation.Add(this);
        }
    }
}
