namespace CalneLia.Kernel.Service.Http.Commands
{
    /// <summary>
    /// A command that opens a form of the program.
    /// </summary>
    public interface IOpenFormCommand : ICommand
    {
    }
}
