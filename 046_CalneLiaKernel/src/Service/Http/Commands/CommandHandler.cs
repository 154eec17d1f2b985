using System;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Serialization;

namespace CalneLia.Kernel.Service.Http.Commands
{
    /// <seealso cref="ICommandHandler" />
    public abstract class CommandHandler<TCommand> : ICommandHandler where TCommand : ICommand
    {
        /// <summary>
        /// Handles the specified command.
        /// </summary>
        /// <param name="command">The command.</param>
        public abstract Task<string> HandleAsync(TCommand command, CancellationToken cancellationToken);

        /// <summary>
        /// Handles the specified command.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <exception cref="ArgumentException">Can not handle command of type {command.GetType()}</exception>
        Task<string> ICommandHandler.HandleAsync(ICommand command, CancellationToken cancellationToken)
        {
            // Bridges the untyped interface to the typed overload. The processor uses CommandType
            // as its dispatch key, so it must stay typeof(TCommand).
            if (command is TCommand typedCommand)
            {
                return HandleAsync(typedCommand, cancellationToken);
            }

            // Raised when a command of another type is passed directly through the interface.
            throw new ArgumentException($"{nameof(command)} of type {command.GetType()} is not supported");
        }

        /// <summary>
        /// Gets the type of the command.
        /// </summary>
        /// <value>
        /// The type of the command.
        /// </value>
        public Type CommandType => typeof(TCommand);
    }
}
