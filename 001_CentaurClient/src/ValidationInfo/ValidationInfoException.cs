/*
 * A client exception that carries the validation items behind a failure and a Handled flag.
 * Handled starts false. Only the four-argument constructor sets the items or a different Handled
 * value, so ValidationInfoItems is null after any other constructor.
 */
namespace Centaur.Client.ValidationInfo
{
 using System;
 using Centaur.Client.ValidationInfo;

 public class ValidationInfoException : CentaurClientException
 {
  public ValidationInfoException()
  {
   Handled = false;
  }

  public ValidationInfoException(string message) : base(message)
  {
   Handled = false;
  }

  public ValidationInfoException(string message, Exception innerException) : base(message, innerException)
  {
   Handled = false;
  }

  public ValidationInfoException(string message, ValidationInfoContainer.Item[] aValidationInfoItems, bool aHandled)
   : this(message)
  {
   _ValidationInfoItems = aValidationInfoItems;
   Handled = aHandled;
  }

  private readonly ValidationInfoContainer.Item[] _ValidationInfoItems;

  public ValidationInfoContainer.Item[] ValidationInfoItems
  {
   get { return _ValidationInfoItems; }
  }

  public bool Handled { get; set; }
 }
}
