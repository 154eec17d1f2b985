/*
 * Exposes the property name of the stored principal convention-collective id on the
 * établissement-paramètres model, or null without the dossier package.
 */
using AlteTra.Model.Dossier;

namespace AlteTra.Model.Main
{
    public sealed class CstEtablissementParametres : CstDossier
    {
        static EtablissementParametresModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.EtablissementParametresModel; } }

        public static string IdConventionCollectiveStockee { get { return _entiteModel == null ? null : _entiteModel.IdConventionCollectivePrincipaleStockeeProperty.Name; } }
    }
}
