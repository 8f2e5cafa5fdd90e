/*
 * Pairs display text with a string value and a selected flag; ToString returns Text, so list
 * controls show it.
 */
namespace Tortadex.SharedItems.Controls
{
  public class ValueOptionItem
  {
    public string Text
    { get; set; }
    public string Value
    { get; set; }
    public bool Selected
    { get; set; }

    public override string ToString()
    {
      return Text;
    }
  }
}
