/*
 * Fills an imported address object from the incoming import values, field by field.
 * RemplitPaieObject treats the current Transactable as an IAdresse and passes each field's import
 * key along with the value the object already holds. The derived helpers in this document supply
 * how the address is found on its parent or created for it.
 */
using Valdera.Kernel.Core;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    /// <summary>
    /// Base pour les classes helper pour l'import d'une adresse d'un objet <see cref="IPaieTransactable"/>
    /// </summary>
    internal abstract partial class AdresseImportHelperBis : DonneeImportHelperBis
    {
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public AdresseImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
            : base(elementsParent, mainManager)
        {
            //Rien à faire en plus
        }

        /// <summary>
        /// Rempli l'objet
        /// </summary>
        protected override void RemplitPaieObject()
        {
            // The cast needs Transactable to implement IAdresse; any other type throws
            // InvalidCastException before any field is touched.
            var tiersAdresse = (IAdresse)Transactable;

            tiersAdresse.NumeroVoie = SetString("NumeroVoie", tiersAdresse.NumeroVoie);
            tiersAdresse.Complement = SetString("Complement", tiersAdresse.Complement);
            tiersAdresse.CodePostal = SetString("CodePostal", tiersAdresse.CodePostal);
            tiersAdresse.Ville = SetString("Ville", tiersAdresse.Ville);
            tiersAdresse.BureauDistributeur = SetString("BureauDistributeur", tiersAdresse.BureauDistributeur);
            // The country is read under the key "CodePays" but stored as an identifier in IdPays,
            // starting from the current Pays object.
            tiersAdresse.IdPays = SetPays("CodePays", tiersAdresse.Pays, true);
            tiersAdresse.CodeHexacle = SetString("CodeHexacle", tiersAdresse.CodeHexacle);
            tiersAdresse.CodeInseeCommune = SetString("CodeInseeCommune", tiersAdresse.CodeInseeCommune);
            tiersAdresse.Email = SetString("Email", tiersAdresse.Email);
            tiersAdresse.CodeDistributionEtranger = SetString("CodeDistributionEtranger", tiersAdresse.CodeDistributionEtranger);
        }
    }
}
