/*
 * Exposes the codes of the theme and the group linked by a theme-group association, which it reads
 * from the object passed to the constructor. Each code is read only when the matching id on the
 * association is not Guid.Empty, and null is returned otherwise, so callers must allow for a null
 * code.
 */
namespace AlteTra.Model.PlanPaie
{
    using System;
    using AlteTra.Model.Main;
    using Valdera.Kernel;
    using Valdera.Kernel.Meta;
    using Valdera.Script;

    /// <summary>
    /// Helper de l'association thème-groupe.
    /// </summary>
    public sealed class AssociationThemeGroupeHelperObject : PaieHelperObject
    {
        /// <summary>
        /// Constructeur avec aggregation de l'association des thèmes.
        /// </summary>
        /// <param name="associationThemeGroupe"></param>
        public AssociationThemeGroupeHelperObject(IAssociationThemeGroupe associationThemeGroupe)
            : base(associationThemeGroupe)
        {
        }

        /// <summary>
        /// Code du thème.
        /// </summary>
        public string CodeTheme
        {
            get
            {
                // The Theme navigation is only followed when IdThemeVariable is set; an
                // association with no theme id yields null instead of a code.
                if (this.AssociationThemeGroupe.IdThemeVariable != Guid.Empty)
                {
                    return this.AssociationThemeGroupe.Theme.Code;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Code du groupe.
        /// </summary>
        public string CodeGroupe
        {
            get
            {
                // Same rule as CodeTheme: the Groupe navigation is only followed when
                // IdGroupeVariable is set.
                if (this.AssociationThemeGroupe.IdGroupeVariable != Guid.Empty)
                {
                    return this.AssociationThemeGroupe.Groupe.Code;
                }
                else
                {
                    return null;
                }
            }
        }

        #region Accesseurs

        /// <summary>
        /// Accesseur pour l'association thème-groupe.
        /// </summary>
        public IAssociationThemeGroupe AssociationThemeGroupe
        {
            get
            {
                // The cast relies on Transactable being the IAssociationThemeGroupe given to the
                // constructor.
                return (IAssociationThemeGroupe)this.Transactable;
            }
        }
        #endregion
    }
}
