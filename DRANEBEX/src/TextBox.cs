namespace DRANEBEX
{
    /// <summary>The text box of the screens; BaseScreen gives the first one on a screen the focus.</summary>
    public class TextBox : System.Windows.Forms.TextBox
    {
    }
}
