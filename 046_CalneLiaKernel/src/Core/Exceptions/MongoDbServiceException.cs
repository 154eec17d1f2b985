/*
 * Exception carrying a MongoDbServiceError code. Public constructors store the code and take
 * either the given message or the resource string whose key is the code's enum name. The private
 * constructors leave the code at None.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using CalneLia.Kernel.DataLayer.Impl;

namespace CalneLia.Kernel.Core.Exceptions;

public sealed class MongoDbServiceException : Exception
{
	private readonly MongoDbServiceError error;

	private MongoDbServiceException()
	{
		error = MongoDbServiceError.None;
	}

	private MongoDbServiceException(string message)
		: base(message)
	{
		error = MongoDbServiceError.None;
	}

	private MongoDbServiceException(string message, Exception innerException)
		: base(message, innerException)
	{
		error = MongoDbServiceError.None;
	}

	private MongoDbServiceException(SerializationInfo info, StreamingContext context)
		: base(info, context)
	{
		error = MongoDbServiceError.None;
	}

	/// <summary>
	/// If no resource has that name, GetString returns null and the base Exception supplies its
	/// default message.
	/// </summary>
	public MongoDbServiceException(MongoDbServiceError error)
		: base(ExceptionResources.ResourceManager.GetString(error.ToString()))
	{
		this.error = error;
	}

	public MongoDbServiceException(MongoDbServiceError error, string message)
		: base(message)
	{
		this.error = error;
	}

	public MongoDbServiceException(MongoDbServiceError error, Exception innerException)
		: base(ExceptionResources.ResourceManager.GetString(error.ToString()), innerException)
	{
		this.error = error;
	}

	public MongoDbServiceError Error => error;
}
