
/*
 * Handler signature that receives the container part control being removed.
 */
namespace EasyWeb.Client.Standard.PartsContainer
{
	public delegate void PartRemovedDelegate(ContainerPartControlBase aContainerPartPartControl);
}
