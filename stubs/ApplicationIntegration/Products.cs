// Stands in for the hub's product registries: MixLogic's product import, the host's product
// prices and stock.
using System.Collections.Generic;

namespace ApplicationIntegration.ProductImport
{
    public interface IProduct
    {
        string Brand { get; set; }
        string BaseProductNumber { get; set; }
        string PartNumber { get; set; }
        string Description { get; set; }
        string Barcode { get; set; }
        string PurchaseUnits_and_UOM { get; set; }
        string SellUOM { get; set; }
        decimal Cost { get; set; }
        decimal Price { get; set; }
    }

    public static class Delegates
    {
        public delegate List<string> GetPriceRegions();
        public delegate List<IProduct> GetProducts(string region);
        public delegate void UpdateChemicalInformation();
    }

    public static class Requests
    {
        public static Delegates.GetPriceRegions GetPriceRegions;
        public static Delegates.GetProducts GetProducts;
        public static Delegates.UpdateChemicalInformation UpdateChemicalInformation;
    }
}

namespace ApplicationIntegration.ProductPricing
{
    public interface IProduct
    {
        string Barcode { get; }
        string Brand { get; }
        string Category { get; }
        decimal Cost { get; }
        decimal Price { get; }
        string PackageUnitOfMeasure { get; }
        decimal PackageUnits { get; }
        string PartNumber { get; }
        string ProductDescription { get; }
        decimal QuantityOnHand { get; }
    }

    public class ProductInformation : IProduct
    {
        public string Barcode { get; set; }
        public string Brand { get; set; }
        public string Category { get; set; }
        public decimal Cost { get; set; }
        public decimal Price { get; set; }
        public string PackageUnitOfMeasure { get; set; }
        public decimal PackageUnits { get; set; }
        public string PartNumber { get; set; }
        public string ProductDescription { get; set; }
        public decimal QuantityOnHand { get; set; }
    }

    public static class Delegates
    {
        public delegate IProduct GetProduct(string partNumber, string unitOfMeasure);
        public delegate void UpdatePricing(IProduct product);
    }

    public static class Requests
    {
        public static Delegates.GetProduct GetProductInfo;
        public static Delegates.UpdatePricing UpdatePrice;
    }
}

namespace ApplicationIntegration.ProductInventory
{
    public static class Delegates
    {
        public delegate bool DepleteStock(string partNumber, decimal amount);
    }

    public static class Requests
    {
        public static Delegates.DepleteStock StockDeplete;
    }
}
