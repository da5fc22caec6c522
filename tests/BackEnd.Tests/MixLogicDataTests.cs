/*
 * Copies the built MX.db to a temporary file and points MixLogicData's SQLite layer at that copy,
 * then checks that the sample data reads back through Manager's views and tables. As a class
 * fixture, one copy is shared by every test in the class, and the update test's write stays there
 * for the tests that run after it. Dispose closes the connections before it deletes the copy.
 */
using System;
using System.IO;
using System.Linq;
using MixLogicData;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>A copy of the built bin/MixLogic/MX.db, opened through MixLogicData's SQLite layer.</summary>
    public class MxDbFixture : IDisposable
    {
        /// <summary>
        /// Path of the temporary copy. Every query in the class goes to this file, and Dispose
        /// deletes it.
        /// </summary>
        public readonly string File;

        public MxDbFixture()
        {
            // Climbs from the test output folder until it finds the folder holding BackEnd.sln, so
            // the path to bin/MixLogic does not depend on how deep the output folder sits.
            DirectoryInfo root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!System.IO.File.Exists(Path.Combine(root.FullName, "BackEnd.sln"))) root = root.Parent;
            // A random name under the temp folder gives each fixture its own file, and the update
            // test never writes to the built database.
            File = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".db");
            System.IO.File.Copy(Path.Combine(root.FullName, "bin", "MixLogic", "MX.db"), File);
            // Runs only after the copy exists, so the layer opens the copy.
            SQLiteServerLayer.SetupHandlers(File);
        }

        public void Dispose()
        {
            // Closes the connections first, so none of them still has the file open when it is
            // deleted.
            SQLiteServerLayer.CloseConnections();
            System.IO.File.Delete(File);
        }
    }

    public class MixLogicDataTests : IClassFixture<MxDbFixture>
    {
        /// <summary>
        /// The fixture is taken and not kept: asking for it makes xUnit build it, and so open the
        /// database, before any test here runs.
        /// </summary>
        public MixLogicDataTests(MxDbFixture db) { }

        [Fact]
        public void FindsAColourByMakeAndColourCode()
        {
            var found = Manager.vwSearchUsageLookup.Select(new Manager.vwSearchUsageLookup.SelectParams { Make = "FORD", OwnerColorCode = "YZ" });

            // Assert.Single fails unless exactly one row matches both the make and the owner
            // colour code.
            var colour = Assert.Single(found);
            Assert.Equal("OXFORD WHITE", colour.ColorDescription);
            Assert.Equal("F1001", colour.MainMixLogicCode);
            Assert.Equal("10", colour.PaintSystemNumber);
            Assert.Equal(2010, colour.YearMinimum);
            // VariantType is cast to the view's enum so it can be compared by name.
            Assert.Equal("Standard", ((Manager.vwSearchUsageLookup.eVariantType)colour.VariantType).ToString());
        }

        [Fact]
        public void ReadsTheVariantsOfAColourAndTheirFormulaLines()
        {
            var variants = Manager.vwSearchUsageVariants.Select(new Manager.vwSearchUsageVariants.SelectParams { StandardColorCode = "F1001", PaintSystemNumber = "10" });
            // The comparison also fixes the order in which the two variants come back.
            Assert.Equal(new[] { "F1001-V1", "F1001-V2" }, variants.Select(v => v.VariantColorCode));
            Assert.Equal("Bluer", variants[0].VariantDescription);

            // A formula keeps its toners in numbered column pairs; a null pair, like _05 here, is
            // an empty slot.
            var formula = Assert.Single(Manager.Formulas.Select(new Manager.Formulas.SelectParams { PaintSystemNumber = "10", ColorCode = variants[0].VariantColorCode }));
            Assert.Equal(1, formula.LayerNumber);
            Assert.Equal(new DateTime(2020, 1, 15), formula.RevisionDate);
            Assert.Equal("T100", formula.ProductNumber_01);
            Assert.Equal(72.0m, formula.WeightPercentage_01);
            Assert.Equal("T900", formula.ProductNumber_04);
            Assert.Equal(26.8m, formula.WeightPercentage_04);
            Assert.Null(formula.ProductNumber_05);
            Assert.Null(formula.WeightPercentage_05);
        }

        [Fact]
        public void ReadsAPrimersRatioAndItsReducerRange()
        {
            var primer = Assert.Single(Manager.vwSearchProductRatioHeader.Select(new Manager.vwSearchProductRatioHeader.SelectParams { StandardDescription = "Primers" }));
            Assert.Equal("P500", primer.ProductNumber);

            // BaseRatioNumber links the header, the ratio and its additives; the primer is looked
            // up as the first product of a ratio.
            var ratio = Assert.Single(Manager.vwSearchProductRatios.Select(new Manager.vwSearchProductRatios.SelectParams { ProductNumber_01 = primer.ProductNumber }));
            Assert.Equal(primer.BaseRatioNumber, ratio.BaseRatioNumber);
            Assert.Equal(4m, ratio.Ratio_01);
            Assert.Equal("H510", ratio.ProductNumber_02);
            Assert.Equal(1m, ratio.Ratio_02);
            Assert.Null(ratio.Ratio_03);

            var reducer = Assert.Single(Manager.vwSearchRatioAdditives.Select(new Manager.vwSearchRatioAdditives.SelectParams { BaseRatioNumber = ratio.BaseRatioNumber }));
            Assert.Equal("R520", reducer.ProductNumber);
            Assert.Equal("Percent", reducer.ProportionalMeasure);
            Assert.Equal(10, reducer.RangeLow);
            Assert.Equal(20, reducer.RangeHigh);
        }

        [Fact]
        public void ReadsTheDatabaseVersion()
        {
            Assert.Equal(20261201L, Manager.DBVersion.SelectFirst().VersionNumber);
        }

        [Fact]
        public void MatchesAYearInsideTheRangeOrAfterAnOpenStart()
        {
            // One year is matched against each usage's year range. For FORD, 2012 finds only
            // FOCUS, 2016 adds the open-ended F-150, 2030 finds only F-150, and 2005 finds
            // nothing.
            Func<string, int, int> count = (make, year) => Manager.vwSearchUsageLookup.Select(new Manager.vwSearchUsageLookup.SelectParams { Make = make, YearMinimum = year }).Count;

            Assert.Equal(1, count("FORD", 2012));   // FOCUS 2010-2018
            Assert.Equal(2, count("FORD", 2016));   // and F-150 2015-
            Assert.Equal(1, count("FORD", 2030));
            Assert.Equal(0, count("FORD", 2005));
        }

        [Fact]
        public void SearchesAColourDescriptionWithWildcards()
        {
            // The asterisks match any text around the words. Sorting the models makes the check
            // independent of row order.
            var found = Manager.vwSearchUsageLookup.Select(new Manager.vwSearchUsageLookup.SelectParams { ColorDescription = "*crystal black*" });

            Assert.Equal(new[] { "ACCORD", "CIVIC" }, found.Select(u => u.Model).OrderBy(m => m));
        }

        [Fact]
        public void SavesAnEditedFormulaCodeOnTheRowFoundByItsOriginalCode()
        {
            var row = Manager.vwSearchUsageLookup.SelectFirst(Make: "FORD", Model: "F-150");

            // The new code F1002-B and the original code F1002 are both passed. The test then
            // finds the edited row by F1002-B, checks that its revision date is unchanged, and
            // finds no row left under F1002.
            Manager.vwSearchUsageLookup.UpdateEVVATIX(row.Make, row.Model, row.ColorDescription, row.OwnerColorCode, null, null, null, null, null, "F1002-B", row.Position, null, row.PaintSystemNumber, "edited", row.NavigatorNumber, null, row.ColorFamily, row.Finish, null, null, null, row.TopcoatClearcoat, row.ColorStatus, "F1002", null);

            var saved = Assert.Single(Manager.vwSearchUsageLookup.Select(new Manager.vwSearchUsageLookup.SelectParams { MainMixLogicCode = "F1002-B" }));
            Assert.Equal("F-150", saved.Model);
            Assert.Equal("edited", saved.Notes);
            Assert.Equal(row.RevisionDate, saved.RevisionDate);
            Assert.Empty(Manager.vwSearchUsageLookup.Select(new Manager.vwSearchUsageLookup.SelectParams { MainMixLogicCode = "F1002" }));
        }
    }
}
