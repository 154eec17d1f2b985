using System.Linq;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Invoicing
{
    /// <summary>
    /// Codes reported when an invoicing integration report rejects an OD, grouped by tens: 100x
    /// activity, 101x employee, 102x project and customer, 103x and 104x lines.
    /// </summary>
    public enum InvoicingBusinessError
    {
        /// <summary>
        /// Zero means the report carries no business error.
        /// </summary>
        None = 0,

        /// <summary>
        /// A OD and the activity that it references must exists
        /// </summary>
        ActivityDoesNotExists = 1001,

        /// <summary>
        /// A OD must not be modified if the activity that it references is not editable
        /// </summary>
        ActivityLocked = 1002,

        /// <summary>
        /// A OD that references an elapsed time activity must be an elapsed time OD
        /// </summary>
        ActivityMustBeElapsedTime = 1003,

        /// <summary>
        /// A OD that references an non elapsed time activity must not be an elapsed time OD
        /// </summary>
        ActivityMustNotBeElapsedTime = 1004,

        /// <summary>
        /// An OD must be saved with a employee that currently exists and that could be contacted by the Assistant
        /// </summary>
        EmployeeDoesNotExists = 1011,

        /// <summary>
        /// An OD must be saved with a employee that currently exists, that could be contacted by the Assistant and that is not deactivated
        /// </summary>
        EmployeeLocked = 1012,

        /// <summary>
        /// A OD must be saved only related to a project that exists
        /// </summary>
        ProjectDoesNotExists = 1021,

        /// <summary>
        /// A OD must be saved only related to a project that exists and could be contacted by the Assistant.
        /// </summary>
        ProjectLocked = 1022,

        /// <summary>
        /// A OD must be saved only related to a project that exists, that could be contacted by the Assistant and that is not deactivated
        /// </summary>
        ProjectClosed = 1023,

        /// <summary>
        /// An OD can not be created or updated if the Customer associated with the project and employee is archived.
        /// </summary>
        CompanyArchived = 1024,

        /// <summary>
        /// An OD can not be created or updated if the Customer associated with the project and employee is different from Client type or Client-Prospect.
        /// </summary>
        CompanyTypeError = 1025,

        /// <summary>
        /// A OD time spend line could not be changed
        /// </summary>
        LineCannotBeModified = 1031,

        /// <summary>
        /// Creating a line with a date to late for the project
        /// </summary>
        LineOutOfProjectPeriod = 1032,

        /// <summary>
        /// A OD line must not be modified or created for an already billed associativity
        /// </summary>
        LineAlreadyBilled = 1033,

        /// <summary>
        /// Line-association codes continue the 103x range of line rules.
        /// </summary>
        AssociatedElapsedTimeLineDoesNotExist = 1034,

        AssociatedElapsedTimeLineBilled = 1035,

        AssociatedLineIsNotElapsedTime = 1036,

        /// <summary>
        /// An OD must have all lines belonging to the same project
        /// </summary>
        AssociatedLinesMustBeOnTheSameProject = 1037,

        /// <summary>
        /// An OD must have all lines belonging to the same employee
        /// </summary>
        AssociatedLinesMustBeOnTheSameEmployee = 1038,

        /// <summary>
        /// Only one KM invoice line is allowed by OD.
        /// </summary>
        AssociatedKMLinesMustBeAlone = 1039,

        /// <summary>
        /// Only one comment invoice line is allowed by OD.
        /// </summary>
        AssociatedCommentLinesMustBeAlone = 1040,

        /// <summary>
        /// Only one toll invoice line is allowed by OD.
        /// </summary>
        AssociatedTollLinesMustBeAlone = 1041,

        /// <summary>
        /// Only one travelling invoice line is allowed by OD.
        /// </summary>
        AssociatedTravellingLinesMustBeAlone = 1042,

        /// <summary>
        /// Only one transport invoice line is allowed by OD.
        /// </summary>
        AssociatedTransportLinesMustBeAlone = 1043,

        /// <summary>
        /// Only one restaurant invoice line is allowed by OD.
        /// </summary>
        AssociatedRestaurantLinesMustBeAlone = 1044,

        /// <summary>
        /// A quantity must be associated to an elapsed time line; the code after the line rules above.
        /// </summary>
        QuantityMustBeAssociatedToElapsedTime = 1045,

        /// <summary>
        /// Highest code in the enum.
        /// </summary>
        MysteriousError = 1051,
    }
}
