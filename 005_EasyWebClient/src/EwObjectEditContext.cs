/*
 * Base editor context that holds an EwObjectIdentifier fixed at construction and builds the editor
 * instance key from it.
 */
using EasyWeb.Interfaces;

namespace EasyWeb.Client
{
  public abstract class EwObjectEditContext : EditorContextBase, IEwObjectEditContext
    {
    private readonly EwObjectIdentifier _ObjectIdentifier;

    protected EwObjectEditContext(EwObjectIdentifier aObjectIdentifier)
      {
      _ObjectIdentifier = aObjectIdentifier;
      }

    public EwObjectIdentifier ObjectIdentifier
      {
      get
        {
        return(_ObjectIdentifier);
        }
      }

    public override string EditorInstanceKey
      {
      get
        {
        // For example, identifier "abc" gives "EwObject_abc".
        return("EwObject_" + _ObjectIdentifier.Identifier);
        }
      }
    }
  }
