namespace MixLogic.PrimersClears.Views
{
    /// <summary>Pick list of the ready-to-spray ratios of a primer / clear product.</summary>
    public class PrimerSearchRatioSelector : ListScreen
    {
        public PrimerSearchRatioSelector() : base(Actions.PrimerSearchRatioSelector.Select, "ProductDescription|Product", "Ratio|Ratio", "Ingredients|Ingredients")
        {
            Text = "Select Ratio";
            // Ingredients holds one product a line.
            Grid.Columns["Ingredients"].DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            Grid.DataBindingComplete += (s, e) => Grid.AutoResizeRows(System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells);
        }
    }
}
