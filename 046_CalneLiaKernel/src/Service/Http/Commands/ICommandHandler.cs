using System;
using System.Threading;
using System.Threading.Tasks;

namespace CalneLia.Kernel.Service.Http.Commands
{
    /// <summary>
    /// Handles the commands of one type.
    /// </summary>
    public interface ICommandHandler
    {
        Task<string> HandleAsync(ICommand command, CancellationToken cancellationToken);

        Type CommandType { get; }
    }
}
