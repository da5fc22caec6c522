namespace MixLogic.PrimersClears.Views
{
    /// <summary>Pick list of the ready-to-spray ratios of a primer / clear product.</summary>
    public class PrimerSearchRatioSelector : ListScreen
    {
        public PrimerSearchRatioSelector() : base(Actions.PrimerSearchRatioSelector.Select, "ProductDescription|Product", "Ratio|Ratio", "Ingredients|Ingredients")
        {
            Text = "Select Ratio";
        }
    }
}
