namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>
    /// Numbered widget events; the number doubles as the timer id of timed events.
    /// </summary>
    public enum WNEvents
    {
        EVResize = 1,
        EVEnter = 2,
        EVLeave = 3,
        EVBalloon = 4
    }
}
