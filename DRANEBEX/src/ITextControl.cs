namespace DRANEBEX
{
    /// <summary>
    /// What BaseScreen's validation reads from an input control (the shape of InventoryManagement's
    /// TELDENO.ITextControl, which this library cannot reference).
    /// </summary>
    public interface ITextControl
    {
        string TextValue { get; set; }
        string Caption { get; set; }
        bool Required { get; set; }
        bool MustBeNumeric { get; set; }
        bool IsReadOnly { get; set; }
        bool HasChanged { get; }
    }
}
