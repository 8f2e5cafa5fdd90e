/*
 * Turns a nonzero server response code into an exception when the caller chose ThrowException
 * handling. With None or Dialog, or with code 0, it returns without doing anything.
 */
using Centaur.Client.TransportProtocol;
using Centaur.Data;

namespace Centaur.Client;

public class CentaurError
{
	public static void DoExceptions(CentaurErrorHandling aErrorHandling, int aResponseCode, string aResponseMessage, DataBlockResponse aResponse)
	{
		if (aResponseCode == 0)
		{
			return;
		}
		switch (aErrorHandling)
		{
		case CentaurErrorHandling.ThrowException:
		{
			Params @params = new Params();
			// Extra parameters are read from the response body only for codes 600, 601 and
			// 10000–19999, and only if a response was passed; in every other case the exception
			// carries an empty Params.
			if (aResponseCode == 600 || aResponseCode == 601 || (aResponseCode >= 10000 && aResponseCode < 20000))
			{
				if (aResponse != null)
				{
					@params.Deserialize(aResponse.Reader);
				}
			}
			switch (aResponseCode)
			{
			case 300:
				throw new CentaurRequestException("Centaur server login error!\r\n\r\nmessage:\r\n" + aResponseMessage, aResponseCode, aResponseMessage, @params);
			case 404:
				throw new CentaurRequestException("Centaur missing object error!\r\n\r\nmessage:\r\n" + aResponseMessage, aResponseCode, aResponseMessage, @params);
			case 500:
				throw new CentaurRequestException("Centaur server internal error!\r\n\r\nmessage:\r\n" + aResponseMessage, aResponseCode, aResponseMessage, @params);
			default:
				// Codes 10000–19999 become CentaurRequestUserException with the server message
				// alone and no prefix; for example, 12345 with "Invalid input" throws exactly
				// "Invalid input". Other codes, including 600 and 601, get the generic
				// request-error prefix.
				if (aResponseCode >= 10000 && aResponseCode < 20000)
				{
					throw new CentaurRequestUserException($"{aResponseMessage}", aResponseCode, aResponseMessage, @params);
				}
				throw new CentaurRequestException("Centaur server request error!\r\n\r\nmessage:\r\n" + aResponseMessage, aResponseCode, aResponseMessage, @params);
			}
		}
		case CentaurErrorHandling.None:
		case CentaurErrorHandling.Dialog:
			break;
		}
	}

	public static void DoExceptions(CentaurErrorHandling aErrorHandling, int aResponseCode, string aResponseMessage)
	{
		DoExceptions(aErrorHandling, aResponseCode, aResponseMessage, null);
	}
}
