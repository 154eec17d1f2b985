/*
 * Checks ExtractionRevisionsState.AtLeastOneState with one Locked revision in Revisions: asking
 * for Locked gives true and asking for Extracted gives false, so a single matching revision is
 * enough.
 */
using CalneLia.MireVan.Services.Models.Extraction;
using Xunit;

namespace CalneLia.MireVan.Services.Tests
{
    public class ExtractionRevisionsStateTests
    {
        [Fact]
        public void At_least_one_state_is_true_only_when_a_revision_has_it()
        {
            var state = new ExtractionRevisionsState();
            state.Revisions.Add(new ExtractionCyclesOneRevisionState { State = ApplicationState.Locked });

            Assert.True(state.AtLeastOneState(ApplicationState.Locked));
            Assert.False(state.AtLeastOneState(ApplicationState.Extracted));
        }
    }
}
