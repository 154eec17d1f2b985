/*
 * Declares a story with its codes, a pay-plan date and a user code. It exposes its IRecipe entries
 * as a read-only UbiList and has a helper to fetch one of them.
 */
using System;
using System.ComponentModel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Orchestra.Model.Main;

namespace AlteTra.Orchestra.Model.Modelisation
{
    public interface IStory : IPaieOrchestraTransactable
    {
        string CodeIDCC { get; set; }
        string CodeStatutConventionnel { get; set; }
        UbiDate DatePlanPaie { get; set; }
        string Code { get; set; }
        string CodeUtilisateur { get; set; }

        [Browsable(false)]
        UbiList<IRecipe> Recipes { get; }

        /// <summary>
        /// Takes a Guid named idStory and returns a single IRecipe.
        /// </summary>
        IRecipe GetFromRecipes(Guid idStory);
    }
}
