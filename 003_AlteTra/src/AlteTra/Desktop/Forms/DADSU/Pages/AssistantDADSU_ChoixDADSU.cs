/*
 * Wizard page that lets the user pick one existing declaration from the designer-built list and
 * gives that choice to callers. Both properties read the list's selection on every access, so they
 * keep no state of their own and return null until an item is selected.
 */
using System;
using System.Windows.Forms;

using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Desktop.Properties;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    internal partial class AssistantDADSU_ChoixDADSU : PaieFicheControl
    {
        #region Propriétés

        internal Guid? IdDADSU
        {
            get
            {
                if (DADSU == null)
                {
                    return null;
                }
                return DADSU.InstanceId;
            }
        }

        internal IDADSU DADSU
        {
            get
            {
                if (_cbListeDADSU.SelectedItem == null)
                {
                    return null;
                }
                // The selected item must be a DADSUBindingObject whose Transactable is an IDADSU;
                // any other item makes one of the casts throw InvalidCastException.
                return (IDADSU)((DADSUBindingObject)_cbListeDADSU.SelectedItem).Transactable;
            }
        }

        #endregion

        #region Constructeur

        public AssistantDADSU_ChoixDADSU()
        {
            InitializeComponent();
            Titre = "Choix de la déclaration";
        }

        #endregion
    }
}
