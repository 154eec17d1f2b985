using System.Collections.Generic;
using AlteTra.Report.ReportDesign;
using Microsoft.Reporting.WinForms;
using AlteTra.Report.ReportHelpers.Main;
using AlteTra.Report.BindingObjects;
using AlteTra.Model.DeclarationASSEDIC;

namespace AlteTra.Report.ReportHelpers.DeclarationASSEDIC
{
    /// <summary>
    /// Edition du bordereau ASSEDIC
    /// </summary>
    class EditionASSEDIC : Edition
    {
        /// <summary>
        /// Construit le rapport à partir d'un entité d'attestation ASSEDIC
        /// </summary>
        /// <param name="assedic">Entité d'attestation ASSEDIC</param>
        internal EditionASSEDIC(IAttestationASSEDIC assedic)
            : base(ListeRapports.ASSEDIC_Report)
        {
            // The data source name must match the dataset declared in the report definition, or
            // the report finds no data.
            Report.DataSources.Add(new ReportDataSource(ListeRapports.ASSEDIC_DS, _getASSEDICData(assedic)));
        }

        /// <summary>
        /// Récupère les éléments ASSEDIC sous forme d'un AttestationASSEDICBindingObject
        /// </summary>
        /// <param name="assedic">Entité d'attestation ASSEDIC</param>
        /// <returns>Binding object d'attestation ASSEDIC</returns>
        private List<AttestationASSEDICBindingObject> _getASSEDICData(IAttestationASSEDIC assedic)
        {
            // The report data source expects a list, so the single attestation is wrapped in a
            // one-element list.
            List<AttestationASSEDICBindingObject> _attestationASSEDIC = new List<AttestationASSEDICBindingObject>();
            AttestationASSEDICBindingObject _attestationASSEDICBindingObject = new AttestationASSEDICBindingObject();
            // The entity is attached as is; a null attestation gives a row whose properties read
            // through nothing.
            _attestationASSEDICBindingObject.SetBusinessObject(assedic);
            _attestationASSEDIC.Add(_attestationASSEDICBindingObject);
            return _attestationASSEDIC;
        }
    }
}
