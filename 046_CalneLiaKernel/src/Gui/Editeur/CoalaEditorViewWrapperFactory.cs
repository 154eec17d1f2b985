/*
 * Maps an editor to a view wrapper by inspecting its root object. The root must be an
 * ObjetLangageGOO, and its "classe" value picks the accounting, company card, administration or
 * invoicing wrapper. Any other root, or no root at all, yields null, so callers must handle a
 * missing wrapper.
 */
using CalneLia.Kernel.Gui.Editors;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Gui.Forms.Accounting;
using CalneLia.Kernel.Gui.Forms.Administration;
using CalneLia.Kernel.Gui.Forms.Invoicing;
using CalneLia.Core.Model.Accounting;
using CalneLia.Kernel.Model.Dossier;

namespace CalneLia.Kernel.Gui.Editeur
{
    /// <summary>
    /// Creates the view wrapper matching the class of an editor's root object.
    /// </summary>
    public static class CoalaEditorViewWrapperFactory
    {
        public static IViewWrapper CreateViewWrapper( EditeurGOO editor )
        {
            if( editor.ObjetRoot == null )
            {
                return null;
            }

            // The direct cast throws InvalidCastException when the root is not an ObjectEs, unlike
            // the type test that follows it.
            return CreateViewWrapperForObjectRoot( editor, (ObjectEs)editor.ObjetRoot );
        }

        private static IViewWrapper CreateViewWrapperForObjectRoot( EditeurGOO editor, ObjectEs rootObject )
        {
            if( !(rootObject is ObjetLangageGOO objetLangage) )
                return null;

            return CreateViewWrapperForObjectRoot( editor, objetLangage );
        }

        private static IViewWrapper CreateViewWrapperForObjectRoot( EditeurGOO editor, ObjetLangageGOO rootObject )
        {
            // An accounting editor with no period in "exoCourant" skips this branch and, since it
            // matches none of the later names, ends with null.
            if( (rootObject.Valeurs[ "classe" ] as string) == "EditeurExerciceComptable"
                && rootObject.Valeurs[ "exoCourant" ] != null
            )
            {
                // The as cast passes null to the wrapper when exoCourant holds something other
                // than an IAccountingPeriod.
                var exerciceCourant = rootObject.Valeurs[ "exoCourant" ] as IAccountingPeriod;
                return new AccountingViewWrapper( editor, exerciceCourant, rootObject );
            }
            
            if( (rootObject.Valeurs[ "classe" ] as string) == "EditeurDP" )
            {
                // The dossier is null when "doss" is missing or is not a DossierPermanent, and the
                // wrapper is still built with it.
                var dossier = (rootObject.Valeurs[ "doss" ] as DossierPermanent)?._Dossier;
                return new CompanyCardViewWrapper( editor, dossier );
            }
            
            if( (rootObject.Valeurs[ "classe" ] as string) == "EditeurAdministration")
            {
                return new AdministrationViewWrapper( editor );
            }
            
            if( (rootObject.Valeurs[ "classe" ] as string) == "Facturation2")
            {
                return new InvoicingViewWrapper( editor, rootObject );
            }
            
            return null;
        }
    }
}
