/*
 * Pairs a Ratio with a colorant list, each created on construction.
 */
using System.Collections.Generic;

namespace FenleVel.PaintData
{
    public class Formula
    {
        public Ratio Ratio = new Ratio();
        public List<FormulaColorant> Colorants = new List<FormulaColorant>();
    }
}
