namespace CalneLia.Kernel.Service.Http.Commands
{
    /// <summary>
    /// A command sent to /ui-command; its JSON names its class in "Type".
    /// </summary>
    public interface ICommand
    {
    }
}
