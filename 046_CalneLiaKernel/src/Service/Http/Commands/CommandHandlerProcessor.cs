/*
 * Routes commands to handlers indexed by their exact command type. It accepts either a typed
 * ICommand or a JSON string whose Type field names the .NET type to deserialize into before
 * dispatch.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace CalneLia.Kernel.Service.Http.Commands
{
    public class CommandHandlerProcessor
    {
        private readonly Dictionary<Type, ICommandHandler> handlers = new Dictionary<Type, ICommandHandler>();

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandHandlerProcessor"/> class.
        /// </summary>
        /// <param name="commandHandlers">The command handlers.</param>
        public CommandHandlerProcessor(IEnumerable<ICommandHandler> commandHandlers)
        {
            foreach (var commandHandler in commandHandlers)
            {
                // Indexer assignment means a later handler for the same CommandType replaces an
                // earlier one instead of throwing.
                handlers[commandHandler.CommandType] = commandHandler;
            }
        }

        /// <summary>
        /// Handles the specified command.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <exception cref="System.ArgumentException">Handler for command type {command.GetType()} not registered.</exception>
        public async Task<string> HandleAsync(ICommand command, CancellationToken cancellationToken) 
        {
            // Lookup uses the exact runtime type, so a handler registered for a base type or
            // interface does not receive derived commands.
            if (handlers.TryGetValue(command.GetType(), out ICommandHandler handler))
            {
                return await handler.HandleAsync(command, cancellationToken);
            }

            throw new ArgumentException($"Handler for command type {command.GetType()} not registered.");
        }

        internal Task<string> HandleAsync(string command, CancellationToken cancellationToken)
        {
            var jCommand = JsonConvert.DeserializeObject<JObject>(command);
            // The value must be a name Type.GetType can resolve, such as the full name
            // OpenCompanyCommand returns from its Type property; an unresolved name gives null and
            // the exception below.
            var typeCommand = jCommand["Type"]?.ToString();
            if (string.IsNullOrWhiteSpace(typeCommand))
                throw new ArgumentException("Command type not specified.");

            var t = Type.GetType(typeCommand);
            if (t == null || !typeof(ICommand).IsAssignableFrom(t))
                throw new ArgumentException($"Command type not found or is not of type {typeof(ICommand)}");

            // The whole JSON object, including its Type field, is mapped onto the resolved type.
            return HandleAsync((ICommand)jCommand.ToObject(t), cancellationToken);
        }
    }
}
