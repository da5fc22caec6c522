/*
 * One recipe within FullJob.Recipe, carrying its own components as a Comp array.
 */
using System.Collections.Generic;

namespace TALVITOR.BraviTra.Models
{
    public class Recipe
    {
        public string Name { get; set; }
        public string Color { get; set; }
        public string Warnings { get; set; }
        public List<CompJob> Comp { get; set; }
    }
}
