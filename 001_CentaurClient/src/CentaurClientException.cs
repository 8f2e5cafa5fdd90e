/*
 * Exception type for client-side failures, with the three usual constructors forwarding to
 * CentaurException; CentaurLoginException derives from it and LogIn rethrows both unwrapped.
 */
using System;

namespace Centaur.Client;

public class CentaurClientException : CentaurException
{
	public CentaurClientException()
	{
	}

	public CentaurClientException(string message)
		: base(message)
	{
	}

	public CentaurClientException(string message, Exception innerException)
		: base(message, innerException)
	{
	}
}
