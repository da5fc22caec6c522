namespace MixLogic.PrimersClears.Views
{
    /// <summary>Pick list of the products of one primer / clear category.</summary>
    public class SelectProduct : ListScreen
    {
        public SelectProduct() : base(Actions.SelectProduct.Select, "ProductNumber|Product", "ProductDescription|Description", "ProductRatiosDescription|Ratios")
        {
            Text = "Select Product";
        }
    }
}
