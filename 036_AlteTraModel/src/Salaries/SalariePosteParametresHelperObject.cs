/*
 * Typed access to employee-position parameters: the base class holds the parameters object, and
 * SalariePosteParametres casts it back to its interface.
 */
using AlteTra.Model.Main;
using AlteTra.Model.Outils;

namespace AlteTra.Model.Salaries
{
    public sealed class SalariePosteParametresHelperObject: ParametresHelperObject
    {
        public SalariePosteParametresHelperObject(ISalariePosteParametres salariePosteParametres)
            : base(salariePosteParametres) { }

        #region Proprietes

        public ISalariePosteParametres SalariePosteParametres => (ISalariePosteParametres)Transactable;

        #endregion
    }
}
