/*
 * Supplies column names for script filters: the creation date, modification date and FlagSage
 * property names. Each name is read from the model reached through PaieModel.Instance. Each getter
 * returns null whenever that model cannot be obtained.
 */
namespace AlteTra.Model.Main
{
    public sealed class CstPaieObject : CstClasse
    {
        //Constantes de Script

        #region Proprietes

        private static PaieTransactableModel PaquetModel
        {
            get
            {
                try
                {
                    return PaieModel.Instance.SalariesModel.SalarieModel;
                }
                catch
                {
                    return null;
                }
            }
        }

        public static string DateCreation
        {
            get
            {
                // PaquetModel is read once into a local, because every access walks the chain
                // again.
                var model = PaquetModel;
                if (model != null)
                {
                    return model.DateCreationProperty.Name;
                }
                return null;
            }
        }

        public static string DateModification
        {
            get
            {
                var model = PaquetModel;
                if (model != null)
                {
                    return model.DateModificationProperty.Name;
                }
                return null;
            }
        }

        public static string FlagSage
        {
            get
            {
                var model = PaquetModel;
                if (model != null)
                {
                    return model.FlagSageProperty.Name;
                }
                return null;
            }
        }

        #endregion
    }
}
