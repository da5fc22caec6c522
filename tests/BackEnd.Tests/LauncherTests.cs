using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static BackEnd.Tests.ColorSearchTests;
using CPS = MixLogic.ManageCustomPaintSystems;

namespace BackEnd.Tests
{
    /// <summary>
    /// MixLogic's launchers as the host calls them, through their controllers and real screens:
    /// each screen they lead to must come up, and each one left must give the way back.
    /// </summary>
    [Collection("MixLogic start")]
    public class LauncherTests : IDisposable
    {
        readonly string oldDirectory = Environment.CurrentDirectory;

        public LauncherTests()
        {
            StartMixLogic("MixLogic");
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = oldDirectory;
        }

        /// <summary>
        /// The step on T once the screen is active, as the window manager makes a new window: the
        /// screen then hides the one it was opened from.
        /// </summary>
        static Tuple<Type, Action<DRANEBEX.BaseScreen>> Active<T>(Action<DRANEBEX.BaseScreen> act)
        {
            // Xvfb has no window manager to activate it, so the screen is told as openbox tells it.
            return On<T>(s =>
            {
                typeof(Form).GetMethod("OnActivated", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(s, new object[] { EventArgs.Empty });
                act(s);
            });
        }

        static Tuple<Type, Action<DRANEBEX.BaseScreen>> Active<T>(int actionId) { return Active<T>(s => Act(s, actionId)); }

        [Fact]
        public void Custom_paint_systems_come_back_to_the_list_after_a_product_is_added_saved_and_left()
        {
            Drive(() => { using (var owner = new Form()) MixLogic.Automation.ManageCustomPaintSystems(owner); },
                Active<CPS.Views.Search>(s =>
                {
                    var criteria = (CPS.Models.PaintSystem)s.BindingSource1.DataSource;
                    criteria.PaintSystemNumber = "CPS9";
                    criteria.PaintSystemDescription = "Shop basecoat";
                    Act(s, 3);
                    Act(s, 2);
                }),
                Active<CPS.Views.Results>(s =>
                {
                    var systems = (System.Collections.IList)((CPS.Models.PaintSystem)s.BindingSource1.DataSource).BindingListItems;
                    typeof(DRANEBEX.BaseScreen).GetMethod("SelectionChanged", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(s, new object[] { s.BindingSource1.DataSource, s.BindingSource1.DataMember, systems[0] });
                    Act(s, 1);
                }),
                Active<CPS.Views.Products>(2),
                Active<CPS.Views.AddEditProduct>(s =>
                {
                    var product = (CPS.Models.Product)s.BindingSource1.DataSource;
                    product.ProductNumber = "T950";
                    product.ProductDescription = "Shop toner";
                    product.Density = 1.2m;
                    Act(s, 1);
                }),
                // Each screen left shows the one it was opened from again.
                Active<CPS.Views.Products>(3),
                Active<CPS.Views.Results>(-2),
                Active<CPS.Views.Search>(-1));

            Assert.Contains(CPS.Data.Products.Select("CPS9"), p => p.ProductNumber == "T950" && p.Include);
        }

        [Fact]
        public void Imported_formulas_by_date_open_the_list_of_the_chosen_dates()
        {
            Drive(() => { using (var owner = new Form()) MixLogic.Automation.SelectCriteriaImportedFormulas(owner); },
                On<MixLogic.ImportedFormulas.Views.SelectCriteria>(MixLogic.ImportedFormulas.Actions.SelectCriteria.Submit),
                On<MixLogic.ImportedFormulas.Views.SelectImportedFormula>(-1));
        }
    }
}
