/*
 * Works with a service bus through queues and topics. Queues can be initialized with optional
 * settings, cleared whole or per session, and given senders and receivers. Topics get senders, and
 * their receivers take a SQL filter string. The factory plugin builds a connector from a
 * connection string.
 */
using Sage.Common.Tools.Plugins;

namespace Valdera.Kernel.ServiceBus
{
	public interface ISbfSbConnector
	{
		string VfsProviderName { get; set; }
		string VfsGroupName { get; set; }
		void ClearQueue(string queueName);
		void ClearQueue(string queueName, string sessionId);
		ISbfSbReceiver CreateReceiver(string queueName);
		ISbfSbReceiver CreateReceiver(string queueName, string sessionId);
		ISbfSbSender CreateSender(string queueName);
		ISbfSbReceiver CreateTopicReceiver(string topicName, string sqlFilter);
		ISbfSbSender CreateTopicSender(string topicName);
		string GetDeadLetterQueueName(string queueName);
		void InitQueue(string queueName);
		void InitQueue(string queueName, SbfSbQueueSettings settings);
		void InitTopic(string topicName);
		ISbfSbMessage CreateMessage(object serializableObject);
	}

	public interface ISbfSbFactory : ISctPlugin
	{
		ISbfSbConnector CreateConnector(string connectionString);
	}
}
