namespace Centaur.Client.Rpc
{
 using System;
 using System.Diagnostics.CodeAnalysis;
 using System.IO;
 using System.Net;
 using System.Text;
 using Zenrilin.Data.Transport;

 public abstract class RpcServiceClient
 {
  private readonly string _BaseAddress;

  protected abstract string SessionId { get; }

  protected delegate void WriteRequestDelegate(ITransportWriter writer);

  protected RpcServiceClient(string baseUrl, string serviceName)
  {
   _BaseAddress = baseUrl + "/centaur/rpc/" + serviceName + "/";
  }

  [ExcludeFromCodeCoverage]
  protected virtual HttpWebRequest CreateRequest(string url)
  {
   return WebRequest.CreateHttp(url);
  }

  /// <exception cref="WebException">Exception is thrown if an invalid response is received from HTTP server.</exception>
  protected void Command(WriteRequestDelegate writeRequest, string methodName)
  {
   HttpWebRequest request = CreateHttpWebRequest(methodName);
   WriteRequest(request, writeRequest);
   // GetResponse throws WebException on most non-2xx codes itself; the check below also rejects
   // other 2xx codes.
   using (var response = (HttpWebResponse) request.GetResponse())
   {
    EnsureOkStatusCode(response);
   }
  }

  /// <exception cref="WebException">Exception is thrown if an invalid response is received from HTTP server.</exception>
  protected ITransportReader Query(string methodName)
  {
   var request = CreateHttpWebRequest(methodName);
   var response = (HttpWebResponse) request.GetResponse();
   EnsureOkStatusCode(response);
   return new TransportReader(ReadResponseBody(response), Encoding.UTF8);
  }

  /// <exception cref="WebException">Exception is thrown if an invalid response is received from HTTP server.</exception>
  protected ITransportReader Query(WriteRequestDelegate writeRequest, string methodName)
  {
   HttpWebRequest request = CreateHttpWebRequest(methodName);
   WriteRequest(request, writeRequest);
   var response = (HttpWebResponse) request.GetResponse();
   EnsureOkStatusCode(response);
   return new TransportReader(ReadResponseBody(response), Encoding.UTF8);
  }

  /// <summary>
  /// The body is read whole and the response closed, so the connection goes back to the pool
  /// (an open response holds one of the few connections allowed per server).
  /// </summary>
  private static Stream ReadResponseBody(HttpWebResponse response)
  {
   var body = new MemoryStream();
   using (response)
   {
    using (Stream stream = response.GetResponseStream())
    {
     stream.CopyTo(body);
    }
   }
   body.Position = 0;
   return body;
  }

  private static void EnsureOkStatusCode(HttpWebResponse response)
  {
   if (response.StatusCode == HttpStatusCode.OK)
   {
    return;
   }

   // The body of a non-OK response becomes the exception message.
   using (Stream stream = response.GetResponseStream())
   {
    using (var reader = new StreamReader(stream, Encoding.UTF8))
    {
     throw new WebException(reader.ReadToEnd());
    }
   }
  }

  [SuppressMessage("ReSharper", "ConvertIfStatementToConditionalTernaryExpression")]
  private HttpWebRequest CreateHttpWebRequest(string methodName)
  {
   var request = CreateRequest(_BaseAddress + methodName);
   string token = SessionId;
   // With no session the header is omitted, as for login.
   if (!string.IsNullOrEmpty(token))
   {
    request.Headers.Add(HttpRequestHeader.Authorization, "Centaur " + token);
   }
   return request;
  }

  private static void WriteRequest(HttpWebRequest request, WriteRequestDelegate writeRequest)
  {
   // Method must be set before GetRequestStream, which sends the request headers.
   request.Method = "POST";
   using (Stream stream = request.GetRequestStream())
   {
    using (var writer = new TransportWriter(stream, Encoding.UTF8))
    {
     // Disposing the writer closes the request stream, completing the body before GetResponse.
     writeRequest(writer);
    }
   }
  }
 }
}
