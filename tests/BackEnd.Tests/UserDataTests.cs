/*
 * Exercises the user-database object layer in-process, with no network. Each test gets a fresh
 * copy of the template in its own temporary folder, with SQLiteServerLayer's static handlers
 * pointed at it; Dispose closes the connections and then deletes the folder. The tests commit
 * object graphs and read them back through the Manager's Select methods: a job with owner, vehicle
 * and a two-ingredient mix, an update to a stored job, a wildcard search over custom colours
 * linked to applications, and commits that throw while the connections are closed and succeed once
 * the handlers are set up again.
 */
using System;
using System.IO;
using System.Linq;
using UserData;
using Xunit;
using static UserData.Manager;

namespace BackEnd.Tests
{
    /// <summary>
    /// The user database: the shipped MXUserData.db template, opened the way InitMixLogicUserDatabase
    /// opens a new MXUserDataV12.db (copy of the template, then SQLiteServerLayer.SetupHandlers).
    /// </summary>
    public class UserDataTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test has its own folder and
        /// database.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public UserDataTests()
        {
            Directory.CreateDirectory(folder);
            string database = Path.Combine(folder, "MXUserDataV12.db");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MXUserData.db"), database);
            // The handlers are static, so this re-points them at the current test's copy.
            SQLiteServerLayer.SetupHandlers(database);
        }

        public void Dispose()
        {
            // Connections are closed before the folder is deleted, so the database file is
            // released first.
            SQLiteServerLayer.CloseConnections();
            Directory.Delete(folder, true);
        }

        [Fact]
        public void JobWithOwnerVehicleAndMixCommitsAndReadsBackJoined()
        {
            Job job = new Job { RepairOrderNumber = "RO-1001", CreateDate = new DateTime(2024, 3, 4, 9, 30, 0), Status = "Open" };
            job.Owner = new Owner { ContactFirstName = "Ana", ContactLastName = "Silva" };
            job.Vehicle = new Vehicle { VIN = "1HGCM82633A004352", Make = "Honda", Model = "Accord" };
            Mix mix = new Mix { ColorDescription = "Taffeta White", PaintSystemNumber = "PS1", MixAmount = 0.5m };
            // Sequence takes the list count at the moment of adding, so T100 gets 0 and T200 gets
            // 1.
            foreach (string toner in new[] { "T100", "T200" })
            {
                mix.MixIngredients.Add(new MixIngredient
                {
                    Sequence = mix.MixIngredients.Count,
                    TargetGrams = 125.25m,
                    Ingredient = new Ingredient { ProductNumber = toner, Density = 1.2m },
                    Product = new Product { ProductNumber = toner, GramPrice = 0.05m },
                });
            }
            job.Mixs.Add(mix);
            // One Commit on the job saves the whole graph (owner, vehicle, mix and its
            // ingredients), as the read-back below checks.
            job.Commit();

            Job stored = Job.SelectOne(job.JobId.Value);
            Assert.Equal("RO-1001", stored.RepairOrderNumber);
            Assert.Equal(new DateTime(2024, 3, 4, 9, 30, 0), stored.CreateDate);
            Assert.Equal("Silva", stored.Owner.ContactLastName);
            Assert.Equal("Honda", stored.Vehicle.Make);
            Mix storedMix = Assert.Single(stored.Mixs);
            Assert.Equal("Taffeta White", storedMix.ColorDescription);
            // The ingredients are ordered by Sequence because the order they come back in is not
            // relied on.
            Assert.Equal(new[] { "T100", "T200" }, storedMix.MixIngredients.OrderBy(i => i.Sequence).Select(i => i.Ingredient.ProductNumber));
            Assert.All(storedMix.MixIngredients, i =>
            {
                // Each ingredient carries the id of the mix it was committed with.
                Assert.Equal(storedMix.MixId, i.MixId);
                Assert.Equal(125.25m, i.TargetGrams);
                Assert.Equal(i.Ingredient.ProductNumber, i.Product.ProductNumber);
            });
        }

        [Fact]
        public void CommitOfStoredJobUpdatesItInPlace()
        {
            new Job { RepairOrderNumber = "RO-1", Status = "Open" }.Commit();
            Job stored = Job.SelectFirst(RepairOrderNumber: "RO-1");
            stored.Status = "Closed";
            stored.Commit();

            // Empty SelectParams selects every job; a single row shows that the second Commit
            // updated the stored job instead of inserting another one.
            Job reread = Assert.Single(Job.Select(new Job.SelectParams()));
            Assert.Equal(stored.JobId, reread.JobId);
            // The status string "Closed" comes back as the enum value JobStatus.Closed.
            Assert.Equal(Job.eJobStatus.Closed, reread.JobStatus);
        }

        [Fact]
        public void WildcardSearchFindsCustomColour()
        {
            int red = SaveColour("Fire Red Pearl", "Ford", 2019);
            SaveColour("Ocean Blue", "Ford", 2020);

            // "*red*" matches "Fire Red Pearl" despite the capital R, but not "Ocean Blue";
            // "*For*" matches both makes, so the description filter alone narrows the result to
            // one.
            var found = SearchCustomApplicationColor.Select(new SearchCustomApplicationColor.SelectParams { ColorDescription = "*red*", Make = "*For*" });

            SearchCustomApplicationColor match = Assert.Single(found);
            Assert.Equal(red, match.CustomColorId);
            // StartYear comes from the linked application, 2019.
            Assert.Equal(2019, match.StartYear);
        }

        /// <summary>A colour and one application, saved the way EditCustomColor saves them.</summary>
        private static int SaveColour(string description, string make, int year)
        {
            CustomColor colour = new CustomColor { ColorDescription = description, PaintSystemNumber = "PS1", RevisionDate = DateTime.Today };
            colour.Commit();
            CustomColorApplication application = new CustomColorApplication { Make = make, ColorDescription = description, StartYear = year, EndYear = year, NeedsCommit = true };
            application.Commit();
            // The link needs both ids, which exist only after both commits.
            ApplicationToColor.Insert(colour.CustomColorId.Value, application.CustomColorApplicationId.Value);
            return colour.CustomColorId.Value;
        }

        [Fact]
        public void SavesThatFailedWhileTheDatabaseWasClosedAreMadeByTheNextCommit()
        {
            // Two unsaved edits are prepared before the database goes away: a status change to a
            // stored job and a new description for a stored mix.
            new Job { RepairOrderNumber = "RO-2", Status = "Open" }.Commit();
            Job stored = Job.SelectFirst(RepairOrderNumber: "RO-2");
            stored.Status = "Closed";
            Job job = new Job { RepairOrderNumber = "RO-7", Status = "Open" };
            job.Mixs.Add(new Mix { ColorDescription = "Taffeta White", PaintSystemNumber = "PS1", MixAmount = 0.5m });
            job.Commit();
            Mix mix = Mix.SelectOne(job.Mixs[0].MixId.Value);
            mix.ColorDescription = "Taffeta White Pearl";

            // The database is away for one save of each, then back.
            SQLiteServerLayer.CloseConnections();
            // With the connections closed, each commit must throw; any exception type is accepted.
            Assert.ThrowsAny<Exception>(() => stored.Commit());
            Assert.ThrowsAny<Exception>(() => mix.Commit());
            // Reopening the same file restores the connection the failed commits were aimed at.
            SQLiteServerLayer.SetupHandlers(Path.Combine(folder, "MXUserDataV12.db"));
            // The objects still hold their edits after the failed commits, so these retries save
            // them.
            stored.Commit();
            mix.Commit();

            // Fresh selects confirm that both retried saves reached the database.
            Assert.Equal(Job.eJobStatus.Closed, Job.SelectOne(stored.JobId.Value).JobStatus);
            Assert.Equal("Taffeta White Pearl", Mix.SelectOne(mix.MixId.Value).ColorDescription);
        }
    }
}
