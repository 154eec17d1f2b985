/*
 * Contract for a validation summary form. It is given a title, a message, an error container, the
 * failing validators and a label callback, and exposes ShowErrors.
 */
using System.Collections.Generic;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace Valdera.Winforms.Controls.Validators
{
    public interface IUbiValidationSummaryForm
    {
        UbiValidationSummary.GetObjectLabelDelegate GetObjectLabel { get; set; }
        string ErrorTitle { get; set; }
        string ErrorMessage { get; set; }
        UbiErrorContainer ErrorContainer { get; set; }
        List<UbiBaseValidator> Errors { get; set; }

        void ShowErrors();
    }
}
