/*
 * Sellable object type: gives sell source info and runs a product-selection dialog that returns
 * strings.
 */
namespace EasyWeb.Client.Interfaces.Shop.EwObjects
{
    public interface IShopEwObjectTypeToSell
    {
        SellSource GetSourceInfo();

        string[] ExecuteSelectProductsDialog();
    }
}
