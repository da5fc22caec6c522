using System.Collections.Generic;

namespace FenleVel.PaintData
{
    /// <summary>
    /// The ready-to-spray product of a mix and the ingredients mixed into it by ratio.
    /// </summary>
    public class Ratio
    {
        public RTSIngredient ProductIngredient = new RTSIngredient();
        public List<RTSIngredient> Ingredients = new List<RTSIngredient>();
    }
}
