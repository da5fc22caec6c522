/*
 * Saves a brand row and passes the work on to its products and its creating account. Delete
 * removes the products first and then the brand rows. It does this either for a given BrandId or
 * by looking up the matching ids and deleting each one. Insert and Update pass their arguments to
 * the Manager query helpers. Commit checks whether the brand, a loaded product or the loaded
 * account has pending changes. It then saves the account, updates or inserts the brand, and saves
 * each product under the brand's key. The Committing flag guards the whole sequence.
 */
using System;
using System.Collections.Generic;
using Equin.ApplicationFramework;
using MVC;
using System.Data;
using System.Data.SqlClient;

namespace InventoryData
{
    public partial class Manager
    {
        public partial class tblBrand : Model, ItblBrand
        {
            // Table: tblBrand
            // Columns:
            //   BrandId integer(9) null primary key
            //   fkCreatedByAccountId integer(10) not null
            //   fBrandDescription varchar(50) not null

            [Serializable]
            private class Properties
            {
                /// <summary>
                /// Left out of serialization, so a deserialized brand gets these back as null.
                /// </summary>
                [NonSerialized]
                public List<tblBrand>          Items           = null;
                [NonSerialized]
                public BindingListView<tblBrand>        BindingListItems = null;
                /// <summary>
                /// Null until the row has a key; Commit stores the value returned by Insert here.
                /// </summary>
                public Int32? BrandId = null;
                public Int32 fkCreatedByAccountId = 0;
                /// <summary>
                /// Starts empty rather than null, matching the not-null text column.
                /// </summary>
                public String fBrandDescription = String.Empty;
            } // Properties
            [Serializable]
            private class Relations
            {
                /// <summary>
                /// Cached related rows; Commit checks them for pending changes and saves them
                /// before and after the brand row.
                /// </summary>
                public List<tblProduct> tblProducts = null;
                public tblAccount fkCreatedByAccount = null;
            } // Relations

            public static int Delete(Int32? BrandId = null, Int32? fkCreatedByAccountId = null, String fBrandDescription = null)
            {
                // delete children in tblProduct
                if (BrandId != null)
                {
                 
                   // With a key given, only this brand's products are deleted here; the brand row
                   // itself goes in the final Manager.Delete.
                   tblProduct.Delete(fkBrandId: BrandId); 
                }
                else
                {
                    // Without a key, the matching brand ids are read as one int column, and each
                    // id goes back into Delete, which takes the keyed branch and removes that
                    // brand's products and row; the last delete then runs with the original
                    // filter.
                    List<Object[]> ids = Manager.Select(IdsQuery, new Type[] { typeof(int), }, BrandId, fkCreatedByAccountId, fBrandDescription);
                    foreach (Object[] id in ids)
                    {
                        var value1 = (Int32)id[0];
                        Delete(value1);
                    }
                } // delete children in tblProduct
                return Manager.Delete(DeleteQuery, BrandId, fkCreatedByAccountId, fBrandDescription);
            }

            public static int Insert(Int32? fkCreatedByAccountId = null, String fBrandDescription = null)
            {
                return Manager.Insert(InsertQuery, fkCreatedByAccountId, fBrandDescription);
            }

            public static int Update(Int32? BrandId = null, Int32? fkCreatedByAccountId = null, String fBrandDescription = null)
            {
                return Manager.Update(UpdateQuery, BrandId, fkCreatedByAccountId, fBrandDescription);
            }

            /// <summary>
            /// Types of the three columns in table order: key, account id, description.
            /// </summary>
            static Type[] ColumnTypes =
            {
                typeof(Int32), 
                typeof(Int32), 
                typeof(String), 
            };

            public class SelectParams 
            {
                public Int32? BrandId              = null;
                public Int32? fkCreatedByAccountId = null;
                public String fBrandDescription    = null;
                
            }

            public void Commit()
            {
                // A call made while this brand is already saving returns at once, so a nested call
                // during the account or product saves cannot write the brand a second time.
                if (Committing) return;
                if (!NeedsCommit)
                {
                    // A brand with no changes of its own still counts as dirty if any loaded
                    // product or the loaded creating account has pending changes, so saving the
                    // brand saves them too.
                    if (Relation.tblProducts != null)
                    {
                        foreach (var tblProducts_ in Relation.tblProducts)
                        {
                            if (tblProducts_.NeedsCommit)
                            {
                                NeedsCommit = true;
                                break;
                            }
                        }
                    }
                }
                if (!NeedsCommit)
                {
                    if (Relation.fkCreatedByAccount != null)
                    {
                        if (Relation.fkCreatedByAccount.NeedsCommit)
                        {
                            NeedsCommit = true;
                        }
                    }
                }
                // An existing record with nothing pending is skipped; a new record is always
                // written.
                if (!IsNewRecord && !NeedsCommit) return;
                NeedsCommit = false;
                Committing = true;
                try
                {
                if (fBrandDescription == null) fBrandDescription = String.Empty;
                // The column holds at most 50 characters, so longer text is cut; a 60-character
                // description keeps its first 50.
                if (fBrandDescription != null && fBrandDescription.Length > 50) fBrandDescription = fBrandDescription.Substring(0, 50);
                if (Relation.fkCreatedByAccount != null)
                {
                    // The account is saved first so that its AccountId exists before it is copied
                    // into the foreign key the brand row is written with.
                    fkCreatedByAccount.Commit();
                    fkCreatedByAccountId = (int)fkCreatedByAccount.AccountId;
                }
                else if (fkCreatedByAccountId == 0 && fkCreatedByAccount != null)
                {
                    fkCreatedByAccount.Commit();
                    fkCreatedByAccountId = (int)fkCreatedByAccount.AccountId;
                }

                if (!IsNewRecord)
                {
                    Update(BrandId, fkCreatedByAccountId, fBrandDescription);
                }
                else
                {
                    // The value returned by Insert becomes the brand's key, which the product loop
                    // below writes into each product.
                    Property.BrandId = Insert(fkCreatedByAccountId, fBrandDescription);
                    IsNewRecord = false;
                }
                if (Relation.tblProducts != null)
                {
                    foreach (var tblProducts_ in tblProducts)
                    {
                        // Each product gets this brand's key before it is saved, so products added
                        // while the brand was still unsaved end up under the right parent.
                        tblProducts_.fkBrandId = (int)BrandId;
                        tblProducts_.Commit();
                    }
                }
                
                // If any commit above throws, this flag is reset and the changes stay pending, so a
                // later Commit retries.
                }
                catch
                {
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    // Cleared on success and on failure alike, so a later Commit is not ignored.
                    Committing = false;
                }
            }


        } // tblBrand
    } // Manager
} // InventoryData
