using System;
using AlteTra.Model.Main;

namespace AlteTra.Model.Comptabilite
{
    /// <summary>
    /// Constantes du paquetage
    /// </summary>
    public class CstComptabilite : CstClasse
    {
        protected static ComptabiliteManagerModel PaquetModel
        {
            get
            {
                // Any exception while reaching the model is swallowed and yields null, so every
                // derived name in subclasses degrades to null.
                try
                {
                    return PaieModel.Instance.ComptabiliteModel;
                }
                catch
                {
                    return null;
                }
            }
        }

        private static EcritureModel  EcritureModel
        {
	    get 
	    { 
		return PaquetModel == null ? null : PaquetModel.EcritureModel;
	    }
	}

        /// <summary>
        /// Propriété Numero de l'entité Ecriture pour les primitives de construction de script.
        /// </summary>
        public static string NumeroEcriture
        {
            get { return EcritureModel == null ? null : EcritureModel.NumeroProperty.Name; }
        }

        /// <summary>
        /// Renvoie le script "Numero == numero" pour l'entité Ecriture pour les primitives de construction de script.
        /// </summary>
        public static string ScriptEgalNumeroEcriture(long numero)
        {
            // Convert.ToInt32 throws OverflowException for numbers outside the Int32 range, e.g.
            // 3000000000.
            return ScriptEgalInt32(NumeroEcriture, Convert.ToInt32(numero));
        }
    }
}
