// Stands in for the maker's formula import library as MixLogic's ImportedFormulas calls it: reads the
// formulas of an import file. The library's own file layout is not known; this stand-in reads
// <Formulas><Formula>...</Formula></Formulas> with one element per member below.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace FormulaImport
{
    public class ImportsFormula
    {
        public string Number { get; set; }
        public string ColorName { get; set; }
        public DateTime DateCreated { get; set; }
        public FormulaApplication Application { get; set; } = new FormulaApplication();
        public FormulaQuality Quality { get; set; } = new FormulaQuality();
        [XmlElement("Comment")] public FormulaComment[] Comment { get; set; }
        [XmlElement("Ingredient")] public FormulaIngredient[] Ingredient { get; set; }
    }

    public class FormulaApplication
    {
        public string ColorCode { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public int Year { get; set; }
        public string UndercoatColor { get; set; }
    }

    public class FormulaQuality
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public string SolidType { get; set; }
    }

    public class FormulaComment
    {
        public string Text { get; set; }
    }

    public class FormulaIngredient
    {
        public string Number { get; set; }
        public string Description { get; set; }
        public double GramsPerLiter { get; set; }
        public double TargetGrams { get; set; }
    }

    [XmlRoot("Formulas")]
    public class FormulaFile
    {
        [XmlElement("Formula")] public List<ImportsFormula> Formulas { get; set; } = new List<ImportsFormula>();
    }

    public static class XMLProcessing
    {
        /// <summary>The formulas in the file; a file in another layout throws InvalidOperationException.</summary>
        public static List<ImportsFormula> LoadFormulas(string fileName)
        {
            using (StreamReader reader = new StreamReader(fileName))
                return ((FormulaFile)new XmlSerializer(typeof(FormulaFile)).Deserialize(reader)).Formulas;
        }
    }
}
