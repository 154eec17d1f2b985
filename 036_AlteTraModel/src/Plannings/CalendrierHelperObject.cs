/*
 * Gives a calendar the code of its parent calendar, if it has one.
 */
using AlteTra.Model.Main;

namespace AlteTra.Model.Plannings
{


    /// <summary>
    /// Objet métier... Contient exclusivement les mappages relatifs aux propriétés calculées plus complexes.
    /// </summary>
    public sealed class CalendrierHelperObject : PaieHelperObject
    {
        public CalendrierHelperObject(ICalendrier calendrier)
            : base(calendrier)
        {
        }

        public string CodeParent
        {
            get
            {
                // IdParent is compared with null rather than Guid.Empty, so a calendar with no
                // parent gets a null code and Parent is not read.
                if (Calendrier.IdParent != null)
                {
                    return Calendrier.Parent.Code;
                }
                else
                {
                    return null;
                }
            }

        }

        public ICalendrier Calendrier
        {
            get
            {
                return (ICalendrier)Transactable;
            }
        }
    }
}
