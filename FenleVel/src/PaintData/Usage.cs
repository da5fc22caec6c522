/*
 * Holds a color description and mix-logic code, both starting as empty strings.
 */
namespace FenleVel.PaintData
{
    public class Usage
    {
        public string ColorDescription = string.Empty;
        public string MixLogicCode = string.Empty;
    }
}
