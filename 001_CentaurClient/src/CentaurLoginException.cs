/*
 * A subclass of CentaurClientException for rejected logins; the remoting transport throws it when
 * the server login returns a nonzero code.
 */
using System;

namespace Centaur.Client;

public class CentaurLoginException : CentaurClientException
{
	public CentaurLoginException()
	{
	}

	public CentaurLoginException(string message)
		: base(message)
	{
	}

	public CentaurLoginException(string message, Exception innerException)
		: base(message, innerException)
	{
	}
}
