/*
 * Declares a recipe linked to a parent IStory, both by an IdStory Guid and by a navigation
 * property. It records an action kind, a number, a timestamp, a user code and free data as a
 * string.
 */
using System;
using System.ComponentModel;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Orchestra.Model.Main;

namespace AlteTra.Orchestra.Model.Modelisation
{
    public interface IRecipe : IPaieOrchestraTransactable
    {
        Guid IdStory { get; set; }
        string Code { get; set; }
        string Url { get; set; }
        StoryActionEnum Action { get; set; }
        string CodeUtilisateur { get; set; }
        string Data { get; set; }
        int Numero { get; set; }
        UbiTimestamp StoryDate { get; set; }

        /// <summary>
        /// Browsable(false) keeps the navigation property out of property grids; IdStory remains
        /// visible.
        /// </summary>
        [Browsable(false)]
        IStory Story { get; set; }
    }
}
