namespace AlteTra.Model.Bulletins
{
    #region Namespace
    using AlteTra.Model.Outils;
    #endregion

    /// <summary>
    /// Objet métier... Contient exclusivement les mappages relatifs aux propriétés calculées plus complexes.
    /// </summary>
    public sealed class BulletinParametresHelperObject : ParametresHelperObject
    {
        #region Constructeurs
        public BulletinParametresHelperObject(IBulletinParametres bulletinParametres)
            : base(bulletinParametres)
        {
        }
        #endregion

        #region Propriétés
        public IBulletinParametres BulletinParametres
        {
            get
            {
                return (IBulletinParametres)Transactable;
            }
        }
        #endregion
    }
}
