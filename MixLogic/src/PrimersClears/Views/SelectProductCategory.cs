namespace MixLogic.PrimersClears.Views
{
    /// <summary>Pick list of the primer / clear product categories.</summary>
    public class SelectProductCategory : ListScreen
    {
        public SelectProductCategory() : base(Actions.SelectProductCategory.Select, "ProductCategory|Category")
        {
            Text = "Primers / Clears";
        }
    }
}
