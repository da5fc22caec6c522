/*
 * Tests the InventoryData layer against real SQLite files. Each test makes a new temp folder and
 * has InitSupplyLogicDatabase.UpgradeAndInit place or upgrade a database there from the SL.db
 * template. It then writes and reads rows through the Manager table classes. The Manager calls
 * take no file path, so they act on whatever database UpgradeAndInit last set up. Each test
 * therefore ends the same way: it closes the connections through SQLiteServerLayer and then
 * deletes the folder, so no open connection carries over into the next test.
 */
using System;
using System.IO;
using System.Linq;
using InventoryData;
using SQLite;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Holds no state between tests apart from the read-only template path; each test passes
    /// UpgradeAndInit a name of its own.
    /// </summary>
    public class InventoryDataTests
    {
        // The empty v28 template that the build makes from InventoryData/data/SLv28.sql.
        static readonly string Template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SL.db");

        /// <summary>
        /// Returns a path only and does not create the folder; the first test relies on
        /// UpgradeAndInit to bring it into being, since the database file is found inside it
        /// afterwards.
        /// </summary>
        static string NewFolder()
        {
            // GetRandomFileName gives a fresh random name on each call, so repeated or overlapping
            // runs do not share a folder.
            return Path.Combine(Path.GetTempPath(), "invdata-" + Path.GetRandomFileName());
        }

        static bool HasColumn(string db, string table, string column)
        {
            // The using disposes the connection even though the result is returned from inside it.
            using (SQLiteConnection conn = new SQLiteConnection(db))
                return new SQLiteCommand(conn, "PRAGMA table_info(" + table + ")").ExecuteQuery().Any(r => r[1] == column);
        }

        [Fact]
        public void UpgradeAndInitCopiesTheTemplateIntoAnEmptyFolder()
        {
            string folder = NewFolder();
            // With no database in the folder, the template is copied under the v28 name. The
            // asserts check that the file exists, that it has one column v28 carries, and that it
            // starts with no accounts.
            InitSupplyLogicDatabase.UpgradeAndInit("InventoryDataTests1", Template, folder);
            try
            {
                string db = Path.Combine(folder, "SLv28.db");
                Assert.True(File.Exists(db));
                Assert.True(HasColumn(db, "tblPurchaseOrderLineItem", "fPartNumber"));
                Assert.Empty(Manager.tblAccount.Select(new Manager.tblAccount.SelectParams()));
            }
            finally { SQLiteServerLayer.CloseConnections(); Directory.Delete(folder, true); }
        }

        /// <summary>
        /// Builds a chain of linked rows from account to inventory item, then reads them back to
        /// check that each foreign key resolves into a loaded object.
        /// </summary>
        [Fact]
        public void CompanyWithLocalVendorProductListAndInventoryItemReadsBackJoined()
        {
            string folder = NewFolder();
            InitSupplyLogicDatabase.UpgradeAndInit("InventoryDataTests2", Template, folder);
            try
            {
                // The account is committed first so AccountId has a value for the int-taking
                // constructors of brand, category and product further down.
                Manager.tblAccount admin = new Manager.tblAccount { fActive = true };
                admin.Commit();
                Manager.tblCompany company = new Manager.tblCompany { fCompanyName = "Paint Shop", fkCreatedByAccount = admin };
                // The contact information is attached as an uncommitted object and only the
                // company is committed; the city read back below shows the contact row was stored
                // along with it.
                company.fkContactInformation = new Manager.tblContactInformation { fkCreatedByAccount = admin, fCity = "Springfield" };
                company.Commit();

                Manager.tblVendor vendor = new Manager.tblVendor { fVendorName = "Local", fkCreatedByAccount = admin };
                vendor.Commit();
                Manager.tblVendorProductList vpl = new Manager.tblVendorProductList { fkCreatedByAccount = admin, fkVendor = vendor, fVendorProductListDescription = "Default Product List" };
                vpl.Commit();
                new Manager.tblCompanySelectedVendors { fkCompany = company, fkVendor = vendor, fkCreatedByAccount = admin }.Commit();
                new Manager.tblCompanySelectedVendorProductLists { fkCompany = company, fkVendorProductList = vpl }.Commit();

                // These constructors take the creator as an int id rather than as the account
                // object, hence the cast of the nullable AccountId.
                Manager.tblBrand brand = new Manager.tblBrand((int)admin.AccountId, "Acme");
                brand.Commit();
                Manager.tblProductCategory category = new Manager.tblProductCategory((int)admin.AccountId, "Clear");
                category.Commit();
                // The product refers to brand and category by id, so both must be committed before
                // it.
                Manager.tblProduct product = new Manager.tblProduct((int)admin.AccountId, (int)brand.BrandId, (int)category.ProductCategoryId, "CC-100", "0123456789", "Clear coat");
                product.Commit();
                Manager.tblVendorProductListProducts plp = new Manager.tblVendorProductListProducts { fkVendorProductList = vpl, fkProduct = product };
                plp.Commit();
                Manager.tblInventoryItemStatus active = new Manager.tblInventoryItemStatus { fkCreatedByAccount = admin, fInventoryItemStatusDescription = "Active" };
                active.Commit();
                // 4.5m has a fraction, so the read-back checks that the decimal quantity keeps it.
                Manager.tblInventoryItem item = new Manager.tblInventoryItem { fkCompany = company, fkProduct = product, fkDefaultVendor = vendor, fkInventoryItemStatus = active, fQuantityOnHand = 4.5m };
                item.Commit();

                Manager.tblCompany readCompany = Manager.tblCompany.SelectOne((int)company.CompanyId);
                Assert.Equal("Springfield", readCompany.fkContactInformation.fCity);
                Assert.Equal("Local", Manager.tblCompanySelectedVendors.SelectFirst(fkCompanyId: company.CompanyId).fkVendor.fVendorName);
                // Single also fails if the company has more or fewer than one product-list link.
                Assert.Equal((int)vpl.VendorProductListId, Manager.tblCompanySelectedVendorProductLists.Select(new Manager.tblCompanySelectedVendorProductLists.SelectParams { fkCompanyId = company.CompanyId }).Single().fkVendorProductListId);
                Assert.Equal("CC-100", Manager.tblVendorProductListProducts.Select(new Manager.tblVendorProductListProducts.SelectParams { fkVendorProductListId = vpl.VendorProductListId }).Single().fkProduct.fPartNumber);
                Assert.Equal("CC-100", Manager.tblProduct.SelectByBrandId((int)brand.BrandId).Single().fPartNumber);

                // Reading by id loads the product and default vendor as objects, not only their
                // ids.
                Manager.tblInventoryItem readItem = Manager.tblInventoryItem.SelectOne((int)item.InventoryItemId);
                Assert.Equal(4.5m, readItem.fQuantityOnHand);
                Assert.Equal(company.CompanyId, readItem.fkCompanyId);
                Assert.Equal("Clear coat", readItem.fkProduct.fProductDescription);
                Assert.Equal("Local", readItem.fkDefaultVendor.fVendorName);
            }
            finally { SQLiteServerLayer.CloseConnections(); Directory.Delete(folder, true); }
        }

        [Fact]
        public void DeletingACompanyRemovesItsInventoryAndVendorLinks()
        {
            string folder = NewFolder();
            InitSupplyLogicDatabase.UpgradeAndInit("InventoryDataTests4", Template, folder);
            try
            {
                Manager.tblAccount admin = new Manager.tblAccount { fActive = true };
                admin.Commit();
                // The contact information, product and status are given as raw ids of 1 rather
                // than as committed objects.
                Manager.tblCompany company = new Manager.tblCompany { fCompanyName = "Paint Shop", fkCreatedByAccount = admin, fkContactInformationId = 1 };
                company.Commit();
                // The account is committed again after the company exists so it can point at it as
                // primary company; the delete must then clear this link without removing the
                // account.
                admin.fkPrimaryCompanyId = company.CompanyId;
                admin.Commit();
                Manager.tblVendor vendor = new Manager.tblVendor((int)admin.AccountId, "Local");
                vendor.Commit();
                new Manager.tblCompanySelectedVendors { fkCompany = company, fkVendor = vendor, fkCreatedByAccount = admin }.Commit();
                Manager.tblInventoryItem item = new Manager.tblInventoryItem { fkCompany = company, fkProductId = 1, fkDefaultVendorId = vendor.VendorId, fkInventoryItemStatusId = 1 };
                item.Commit();

                // Expected effects, checked below: the company's inventory item and vendor
                // selection are gone, the account's primary company is null, and the vendor row is
                // kept.
                Manager.tblCompany.Delete(company.CompanyId);

                Assert.Null(Manager.tblInventoryItem.SelectOne((int)item.InventoryItemId));
                Assert.Null(Manager.tblCompanySelectedVendors.SelectFirst(fkCompanyId: company.CompanyId));
                // Single also proves the account row still exists after the delete.
                Assert.Null(Manager.tblAccount.Select(new Manager.tblAccount.SelectParams { AccountId = admin.AccountId }).Single().fkPrimaryCompanyId);
                Assert.Equal("Local", Manager.tblVendor.SelectOne((int)vendor.VendorId).fVendorName);
            }
            finally { SQLiteServerLayer.CloseConnections(); Directory.Delete(folder, true); }
        }

        [Fact]
        public void ANewEmployeeTypeWithNoAccountInsertsNoBlankAccount()
        {
            string folder = NewFolder();
            InitSupplyLogicDatabase.UpgradeAndInit("InventoryDataTests5", Template, folder);
            try
            {
                // No creator account is set, and committing must not insert an empty account to
                // fill that gap.
                Manager.tblEmployeeType type = new Manager.tblEmployeeType { fEmployeeTypeDescription = "Standard" };
                type.Commit();

                Assert.Empty(Manager.tblAccount.Select(new Manager.tblAccount.SelectParams()));
                // The unset creator reads back as 0.
                Assert.Equal(0, Manager.tblEmployeeType.SelectOne((int)type.EmployeeTypeId).fkCreatedByAccountId);
            }
            finally { SQLiteServerLayer.CloseConnections(); Directory.Delete(folder, true); }
        }

        [Fact]
        public void AnSLv27DatabaseIsUpgradedToV28()
        {
            string folder = NewFolder();
            // Created here because the old-version file has to be in place before UpgradeAndInit
            // runs.
            Directory.CreateDirectory(folder);
            string v27 = Path.Combine(folder, "SLv27.db");
            // The template is copied under the v27 name and its two fDispensingItem columns are
            // dropped, giving a file that lacks what the v28 asserts look for. A vendor row is
            // added to show that data survives the upgrade.
            File.Copy(Template, v27);
            // The using closes this connection before UpgradeAndInit opens the folder.
            using (SQLiteConnection conn = new SQLiteConnection(v27))
            {
                new SQLiteCommand(conn, "ALTER TABLE tblInventoryItem DROP COLUMN fDispensingItem").ExecuteNonQuery();
                new SQLiteCommand(conn, "ALTER TABLE tblAuditLineItem DROP COLUMN fDispensingItem").ExecuteNonQuery();
                new SQLiteCommand(conn, "INSERT INTO tblVendor (fkCreatedByAccountId, fVendorName) VALUES (1, 'Local')").ExecuteNonQuery();
            }

            // UpgradeAndInit is expected to find SLv27.db and upgrade it: afterwards the v27 file
            // is gone, both columns exist in v28, and exactly one file matching SLv27.*.db is
            // left.
            InitSupplyLogicDatabase.UpgradeAndInit("InventoryDataTests3", Template, folder);
            try
            {
                string v28 = Path.Combine(folder, "SLv28.db");
                Assert.False(File.Exists(v27));
                Assert.True(HasColumn(v28, "tblInventoryItem", "fDispensingItem"));
                Assert.True(HasColumn(v28, "tblAuditLineItem", "fDispensingItem"));
                Assert.Single(Directory.GetFiles(folder, "SLv27.*.db"));
                // The template's tables start empty, so the vendor inserted above has id 1.
                Assert.Equal("Local", Manager.tblVendor.SelectOne(1).fVendorName);
            }
            finally { SQLiteServerLayer.CloseConnections(); Directory.Delete(folder, true); }
        }
    }
}
