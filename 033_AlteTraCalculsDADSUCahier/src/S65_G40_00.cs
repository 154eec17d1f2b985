using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;

/// <summary>
/// Code ajouté manuellement pour traitement des controles complémentaires.
/// Ne pas retoucher (Regénération faite par le générateur de code).
/// </summary>
namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// ==============================
    /// Groupe des informations sur l’identification de l’employeur
     /// </summary>
    [Serializable]
    public class S65_G40_00 : SxxGroupe
    {
        public S65_G40_00( SxxGroupe parent, XmlElement element ) : base( parent, element ) { }

        /// <summary>
        /// The group is fixed in the message unless this is a cancel-and-replace declaration, or
        /// the end date is before 2015-01-01 or cannot be read.
        /// </summary>
        protected override bool EstDansMessageFixe( RubriqueBase           rubrique
                                                  , MessageDADSU_Cahier    message
                                                  , List<RubriqueBase>     rubriquesFiltrees
                                                  , Action                 action
                                                  , bool                   pourEclatement // true si on fait le test générique uniquement pour des questions de performance
                                                  )
        {
            if ( rubrique.Dadsu.TypeDeclaration == TypeDeclarationDADSU_Cahier.AnnuleRemplace ) return false;

            FDeclaration dcl = rubrique.Dadsu.GetFirstDeclaration();
            // With no declaration found, the group is kept by default.
            if ( dcl == null ) return true;

            DateTime? dteFin;
            // Complementary declarations are dated by their attachment end date, and every other
            // type by the declaration end date.
            if ( rubrique.Dadsu.TypeDeclaration == TypeDeclarationDADSU_Cahier.Complementaire )
            {
                dteFin = DADSUDateHelper.StringToNullableDateTime( dcl.DateFinRattachement );
            }
            else
            {
                dteFin = DADSUDateHelper.StringToNullableDateTime( dcl.DateFin );
            }

            if ( dteFin != null ) return dteFin >= new DateTime( 2015, 01, 01 );

            return false;
        }
    }
}
