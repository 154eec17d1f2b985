using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using AlteTra.Model;
using AlteTra.Model.Absences;
using AlteTra.Model.Bulletins;
using AlteTra.Model.ConfigurationProduit;
using AlteTra.Model.Constantes;
using AlteTra.Model.Dictionnaire;
using AlteTra.Model.Evenements;
using AlteTra.Model.Evolutions;
using AlteTra.Model.Exceptions;
using AlteTra.Model.Interimaires;
using AlteTra.Model.NonEncoreIntegre;
using AlteTra.Model.Rubriques;
using AlteTra.Report.Model;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.ObjectRelational;
using Valdera.Kernel.Qrl;
using System.Collections.Generic;
using Valdera.Kernel.Domains.UbiCSharpEnum;
using Valdera.Kernel.Collections;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDADSU;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Valdera.Kernel.Imports;
using AlteTra.Model.UEmploi;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    ///Classe fonctionnelle / métier gérant : DSNGroupeFinContrat
    ///</summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof (DSNGroupeFinContratBindingManager))]
    [UbiDataBindingFactoryName("IDSNGroupeFinContrat")]
    public sealed class DSNGroupeFinContratBindingObject : DSNGroupeDeclarationBindingObject
    {
        /// <summary>
        /// Constructor
        /// </summary>
		public DSNGroupeFinContratBindingObject()
            : base()
        {
        }
        
        #region UbiDataBindingProperties
                
        public IDSNGroupeFinContrat DSNGroupeFinContratInstance
        {
            get
            {
                // Null when the attached record is not an end-of-contract group, even though the
                // inherited declaration properties still work.
                return Transactable as IDSNGroupeFinContrat;
            }
        }
        #endregion
        
        /// <summary>
        /// Implémentation methode SelectObject.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if ((keys.Contains("InstanceId") == false))
            {
                return null;
            }
            System.Guid instanceId = ((System.Guid)(keys["InstanceId"]));
            // Looks up only the end-of-contract kind. A key for another declaration kind is
            // expected to find nothing.
            return PaieMainManager.DeclarationDSNManager.GetDSNGroupeFinContratByPK(instanceId);
        }

        /// <summary>
        /// Implémentation de methode IsPrimaryKeyInValues.
        /// </summary>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // A missing key gives false. A value that is not a Guid throws on the cast.
            return ((values.Contains("InstanceId") == true) 
                        && (((System.Guid)(values["InstanceId"])) == InstanceId));
        }
        
        /// <summary>
        /// Implémentation de la méthode CreateObject
        /// </summary>
		public override UbiTransactable CreateObject()
        {
            // Overrides creation, so new records made through this wrapper are of the
            // end-of-contract kind.
            return PaieMainManager.DeclarationDSNManager.CreateDSNGroupeFinContrat();
        }
    }
}
