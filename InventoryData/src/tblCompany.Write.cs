using System;
using System.Collections.Generic;
using System.Data;
using Equin.ApplicationFramework;


namespace InventoryData
{  public  partial  class Manager
  {
    public  partial class tblCompany : MVC.Model, ItblCompany
    {
      /// <summary>
      /// Deletes one or more records from the table [tblCompany].
      /// </summary>
      /// <param name="CompanyId"> The assigned primary key to delete. If this is set, all records related to this company are deleted first.</param>
      /// <param name="fkCreatedByAccountId"> The assigned value to match in the WHERE clause of the DELETE statement. Default is null. </param>
      /// <param name="fkContactInformationId"> The assigned value to match in the WHERE clause of the DELETE statement. Default is null. </param>
      /// <param name="fCompanyName"> The assigned value to match in the WHERE clause of the DELETE statement. Default is null. </param>
      /// <param name="fLoginName"> The assigned value to match in the WHERE clause of the DELETE statement. Default is null. </param>
      /// <param name="fLoginPassword"> The assigned value to match in the WHERE clause of the DELETE statement. Default is null. </param>
      /// <returns> Returns the result of the DELETE statement. </returns>
      public static int
        Delete
      (
         int? CompanyId = null
        ,int? fkCreatedByAccountId = null
        ,int? fkContactInformationId = null
        ,string fCompanyName = null
        ,string fLoginName = null
        ,string fLoginPassword = null
      )
      {
        // With a key given, every table that refers to this company is cleared first so the final
        // DELETE does not leave rows pointing at a missing company. Accounts are detached rather
        // than deleted, because an account can exist without a primary company.
        if ( CompanyId != null )
        {
          // The id is formatted straight into the SQL text, so it is always an integer here.
          // Setting the column to NULL keeps the account rows and only drops the link to this
          // company.
          PerformNonQuery( string.Format( "Update [tblAccount] SET [fkPrimaryCompanyId] = NULL WHERE [fkPrimaryCompanyId] = {0}", CompanyId ) );
          tblAudit.Delete(fkCompanyId: CompanyId);
          tblBillTo.Delete(fkCompanyId: CompanyId);
          tblCompanyAvailableVendorContacts.Delete(fkCompanyId: CompanyId);
          tblCompanyAvailableVendorProductLists.Delete(fkCompanyId: CompanyId);
          tblCompanyAvailableVendors.Delete(fkCompanyId: CompanyId);
          tblCompanySelectedVendorContacts.Delete(fkCompanyId: CompanyId);
          tblCompanySelectedVendorProductLists.Delete(fkCompanyId: CompanyId);
          tblCompanySelectedVendors.Delete(fkCompanyId: CompanyId);
          tblCompanySetting.Delete(fkCompanyId: CompanyId);
          tblCompanyVendorSetting.Delete(fkCompanyId: CompanyId);
          tblEmployee.Delete(fkCompanyId: CompanyId);
          tblInventoryItem.Delete(fkCompanyId: CompanyId);
          tblJob.Delete(fkCompanyId: CompanyId);
          tblOptionText.Delete(fkCompanyId: CompanyId);
          tblPurchaseOrder.Delete(fkCompanyId: CompanyId);
          tblTax.Delete(fkCompanyId: CompanyId);
        }
        else
        {
          // Without a key, the matching company ids are looked up first, and each one is deleted
          // through the keyed branch so that its dependents are removed too. If no rows match,
          // nothing is cascaded, and the DELETE below still runs with the same filters.
          List<object[]> ret = Manager.Select( IdsQuery, new [] { typeof( int ), }, CompanyId, fkCreatedByAccountId, fkContactInformationId, fCompanyName, fLoginName, fLoginPassword );
          foreach (object[] vals in ret)
          {
            // The id query returns a single int column, so vals[0] is the primary key.
            int id = (int)vals[0];
            // The recursive call passes only the key, so its own final DELETE removes exactly that
            // company. By the time the filtered DELETE below runs, those rows are already gone,
            // which means the returned count can be 0 even though companies were removed.
            Delete
            (
               CompanyId: id
              ,fkCreatedByAccountId: null
              ,fkContactInformationId: null
              ,fCompanyName: null
              ,fLoginName: null
              ,fLoginPassword: null
            );
          }
        }
        // A null argument matches any value in that column. If every argument is null, every
        // company is removed, after each one's dependents have been cleared.
        return Manager.Delete
        (
           DeleteQuery
          ,CompanyId
          ,fkCreatedByAccountId
          ,fkContactInformationId
          ,fCompanyName
          ,fLoginName
          ,fLoginPassword
        );
      }

      /// <summary>
      /// Inserts a new record into the table [tblCompany].
      /// </summary>
      /// <param name="fkCreatedByAccountId"> The assigned value to put into the [fkCreatedByAccountId] when the INSERT statement is performed. Default is null. </param>
      /// <param name="fkContactInformationId"> The assigned value to put into the [fkContactInformationId] when the INSERT statement is performed. Default is null. </param>
      /// <param name="fCompanyName"> The assigned value to put into the [fCompanyName] when the INSERT statement is performed. Default is null. </param>
      /// <param name="fLoginName"> The assigned value to put into the [fLoginName] when the INSERT statement is performed. Default is null. </param>
      /// <param name="fLoginPassword"> The assigned value to put into the [fLoginPassword] when the INSERT statement is performed. Default is null. </param>
      /// <returns> Returns the value of the primary key for the new record. </returns>
      public static int
        Insert
      (
         int? fkCreatedByAccountId = null
        ,int? fkContactInformationId = null
        ,string fCompanyName = null
        ,string fLoginName = null
        ,string fLoginPassword = null
      )
      {
        // The new primary key comes back from Manager.Insert; Commit stores it in
        // Property.CompanyId.
        return Manager.Insert
        (
           InsertQuery
          ,fkCreatedByAccountId
          ,fkContactInformationId
          ,fCompanyName
          ,fLoginName
          ,fLoginPassword
        );
      }

      /// <summary>
      /// Updates one or more records into the table [tblCompany].
      /// </summary>
      /// <param name="CompanyId"> The primary key of the record to update. </param>
      /// <param name="fkCreatedByAccountId"> The assigned value to put into the [fkCreatedByAccountId] field. Default is null. </param>
      /// <param name="fkContactInformationId"> The assigned value to put into the [fkContactInformationId] field. Default is null. </param>
      /// <param name="fCompanyName"> The assigned value to put into the [fCompanyName] field. Default is null. </param>
      /// <param name="fLoginName"> The assigned value to put into the [fLoginName] field. Default is null. </param>
      /// <param name="fLoginPassword"> The assigned value to put into the [fLoginPassword] field. Default is null. </param>
      /// <returns> Returns the count of the affected records if successful. </returns>
      public static int
        Update
      (
         int? CompanyId = null
        ,int? fkCreatedByAccountId = null
        ,int? fkContactInformationId = null
        ,string fCompanyName = null
        ,string fLoginName = null
        ,string fLoginPassword = null
      )
      {
        // The UPDATE writes every column from the arguments, so a null argument is written as-is
        // rather than leaving the old value in place.
        return Manager.Update
        (
           UpdateQuery
          ,CompanyId
          ,fkCreatedByAccountId
          ,fkContactInformationId
          ,fCompanyName
          ,fLoginName
          ,fLoginPassword
        );
      }

      /// <summary>
      /// Note: Only call Commit once at the end of operations after all assignments are made and related records appended because all related records are also Committed.
      /// Performs an UPDATE or INSERT into the table [tblCompany] using the data from the assigned columns in this object.
      /// If this is an INSERT, the primary key of [Property] will be updated with the new value.
      /// If this is an UPDATE, the primary key of [Property] will not be changed.
      /// After commit, the 'NeedsCommit' flag is set to false so that another Commit will not update the database until the 'NeedsCommit' flag is set again.
      /// </summary>
      public  void
      Commit()
      {
        //  If were committing, return if already in progress to prevent running the same commit at the given time.
        if( Committing )
          return;

        //  If were not specifically told to commit and related records are not marked as needing commit then see if any 1:N records need commit.
        if( ( ! NeedsCommit ) &&
          ( Relation.tblAccounts  != null ) )
        foreach( tblAccount t_ in Relation.tblAccounts )
        {
          // A single child with pending changes is enough to commit this record as well, so the
          // remaining children are skipped.
          if( t_.NeedsCommit )
          {
            NeedsCommit = true;
            break;
          } //  End if.
        } //  End foreach.

        /// <summary>
        ///  Do the same for the 1:N side of any 1:N:1 records.
        /// </summary>
        if( ( ! NeedsCommit ) &&
          ( Relation.tblAudits  != null ) )
        foreach( tblAudit t_ in Relation.tblAudits )
        {
          if( t_.NeedsCommit )
          {
            NeedsCommit = true;
            break;
          } //  End if.
        } //  End foreach.

        /// <summary>
        ///  Do the same for the 1:N side of any 1:N:1 records.
        /// </summary>
        if( ( ! NeedsCommit ) &&
          ( Relation.tblBillTos  != null ) )
        foreach( tblBillTo t_ in Relation.tblBillTos )
        {
          if( t_.NeedsCommit )
          {
            NeedsCommit = true;
            break;
          } //  End if.
        } //  End foreach.

        /// <summary>
        ///  Do the same for the 1:N side of any N:N records.
        /// </summary>
        if( ( ! NeedsCommit ) &&
          ( Relation.tblCompanyAvailableVendorContactss  != null ) )
        foreach( tblCompanyAvailableVendorContacts t_ in Relation.tblCompanyAvailableVendorContactss )
        {
          if( t_.NeedsCommit )
          {
            NeedsCommit = true;
            break;
          } //  End if.
        } //  End foreach.

        /// <summary>
        ///  Do the same for the 1:N side of any N:N records.
        /// </summary>
        if( ( ! NeedsCommit ) &&
          ( Relation.tblCompanyAvailableVendorProductListss  != null ) )
        foreach( tblCompanyAvailableVendorProductLists t_ in Relation.tblCompanyAvailableVendorProductListss )
        {
          if( t_.NeedsCommit )
          {
            NeedsCommit = true;
            break;
          } //  End if.
        } //  End foreach.

        /// <summary>
        ///  Do the same for the 1:N side of any N:N records.
        /// </summary>
        if( ( ! NeedsCommit ) &&
          ( Relation.tblCompanyAvailableVendorss  != null ) )
        foreach( tblCompanyAvailableVendors t_ in Relation.tblCompanyAvailableVendorss )
        {
          if( t_.NeedsCommit )
          {
            NeedsCommit = true;
            break;
          } //  End if.
        } //  End foreach.

        /// <summary>
        ///  Do the same for the 1:N side of any N:N records.
        /// </summary>
        if( ( ! NeedsCommit ) &&
          ( Relation.tblCompanySelectedVendorContactss  != null ) )
        foreach( tblCompanySelectedVendorContacts t_ in Relation.tblCompanySelectedVendorContactss )
        {
          if( t_.NeedsCommit )
          {
            NeedsCommit = true;
            break;
          } //  End if.
        } //  End foreach.

        /// <summary>
        ///  Do the same for the 1:N side of any N:N records.
        /// </summary>
        if( ( ! NeedsCommit ) &&
          ( Relation.tblCompanySelectedVendorProductListss  != null ) )
        foreach( tblCompanySelectedVendorProductLists t_ in Relation.tblCompanySelectedVendorProductListss )
        {
          if( t_.NeedsCommit )
          {
            NeedsCommit = true;
            break;
          } //  End if.
        } //  End foreach.

        /// <summary>
        ///  Do the same for the 1:N side of any N:N records.
        /// </summary>
        if( ( ! NeedsCommit ) &&
          ( Relation.tblCompanySelectedVendorss  != null ) )
        foreach( tblCompanySelectedVendors t_ in Relation.tblCompanySelectedVendorss )
        {
          if( t_.NeedsCommit )
          {
            NeedsCommit = true;
            break;
          } //  End if.
        } //  End foreach.

        /// <summary>
        ///  Do the same for the 1:N side of any N:N records.
        /// </summary>
        if( ( ! NeedsCommit ) &&
          ( Relation.tblCompanySettings  != null ) )
        foreach( tblCompanySetting t_ in Relation.tblCompanySettings )
        {
          if( t_.NeedsCommit )
          {
            NeedsCommit = true;
            break;
          } //  End if.
        } //  End foreach.

        /// <summary>
        ///  Do the same for the 1:N side of any N:N records.
        /// </summary>
        if( ( ! NeedsCommit ) &&
          ( Relation.tblCompanyVendorSettings  != null ) )
        foreach( tblCompanyVendorSetting t_ in Relation.tblCompanyVendorSettings )
        {
          if( t_.NeedsCommit )
          {
            NeedsCommit = true;
            break;
          } //  End if.
        } //  End foreach.

        /// <summary>
        ///  Do the same for the 1:N side of any N:N records.
        /// </summary>
        if( ( ! NeedsCommit ) &&
          ( Relation.tblEmployees  != null ) )
        foreach( tblEmployee t_ in Relation.tblEmployees )
        {
          if( t_.NeedsCommit )
          {
            NeedsCommit = true;
            break;
          } //  End if.
        } //  End foreach.

        /// <summary>
        ///  Do the same for the 1:N side of any N:N records.
        /// </summary>
        if( ( ! NeedsCommit ) &&
          ( Relation.tblInventoryItems  != null ) )
        foreach( tblInventoryItem t_ in Relation.tblInventoryItems )
        {
          if( t_.NeedsCommit )
          {
            NeedsCommit = true;
            break;
          } //  End if.
        } //  End foreach.

        /// <summary>
        ///  Do the same for the 1:N side of any N:N records.
        /// </summary>
        if( ( ! NeedsCommit ) &&
          ( Relation.tblJobs  != null ) )
        foreach( tblJob t_ in Relation.tblJobs )
        {
          if( t_.NeedsCommit )
          {
            NeedsCommit = true;
            break;
          } //  End if.
        } //  End foreach.

        /// <summary>
        ///  Do the same for the 1:N side of any N:N records.
        /// </summary>
        if( ( ! NeedsCommit ) &&
          ( Relation.tblOptionTexts  != null ) )
        foreach( tblOptionText t_ in Relation.tblOptionTexts )
        {
          if( t_.NeedsCommit )
          {
            NeedsCommit = true;
            break;
          } //  End if.
        } //  End foreach.

        /// <summary>
        ///  Do the same for the 1:N side of any N:N records.
        /// </summary>
        if( ( ! NeedsCommit ) &&
          ( Relation.tblPurchaseOrders  != null ) )
        foreach( tblPurchaseOrder t_ in Relation.tblPurchaseOrders )
        {
          if( t_.NeedsCommit )
          {
            NeedsCommit = true;
            break;
          } //  End if.
        } //  End foreach.

        /// <summary>
        ///  Do the same for the 1:N side of any N:N records.
        /// </summary>
        if( ( ! NeedsCommit ) &&
          ( Relation.tblTaxs  != null ) )
        foreach( tblTax t_ in Relation.tblTaxs )
        {
          if( t_.NeedsCommit )
          {
            NeedsCommit = true;
            break;
          } //  End if.
        } //  End foreach.

        /// <summary>
        ///  Do the same for 1:1 relations.
        /// </summary>
        if( ( ! NeedsCommit ) &&
            ( Relation.fkCreatedByAccount != null ) )
          {
            // A pending change on the creating account forces this record to commit, so its new id
            // can be written into fkCreatedByAccountId.
            if( Relation.fkCreatedByAccount.NeedsCommit )
            {
              NeedsCommit = true;
            } //  End if.
          } //  End if.

        /// <summary>
        ///  Do the same for 1:1 relations.
        /// </summary>
        if( ( ! NeedsCommit ) &&
            ( Relation.fkContactInformation != null ) )
          {
            // This is the same rule for the contact information record.
            if( Relation.fkContactInformation.NeedsCommit )
            {
              NeedsCommit = true;
            } //  End if.
          } //  End if.

        //  If not a new record and does not need commit, then do nothing.
        if( ( ! IsNewRecord ) &&
          ( ! NeedsCommit ) )
        {
          // A record that was loaded and left unchanged, with no dirty relations, causes no
          // database work.
          return;
        } //  End if.

        /// <summary>
        /// Reset these flags to prevent additional commits if a Commit is performed prior to destructing the object.
        /// </summary>
        NeedsCommit = false;
        // The flag is set before the related records are committed. Children that lead back to
        // this company then return early instead of recursing forever. It is cleared at the end
        // of this method, also when an exception is thrown there.
        Committing  = true;
        try
        {

        /// <summary>
        /// Force string params to not be null otherwise the SQL query will not perform.
        /// These fields all map to fields that do not accept nulls.
        /// </summary>
        if ( (object)fCompanyName == null ) fCompanyName = String.Empty;
        // The column holds at most 50 characters; longer values are cut, for example a
        // 60-character name keeps its first 50 characters. Null becomes an empty string because
        // the column does not accept nulls.
        if ( (object)fCompanyName != null && fCompanyName.Length > 50 ) fCompanyName = fCompanyName.Substring( 0, 50 );
        if ( (object)fLoginName == null ) fLoginName = String.Empty;
        if ( (object)fLoginName != null && fLoginName.Length > 50 ) fLoginName = fLoginName.Substring( 0, 50 );
        if ( (object)fLoginPassword == null ) fLoginPassword = String.Empty;
        if ( (object)fLoginPassword != null && fLoginPassword.Length > 50 ) fLoginPassword = fLoginPassword.Substring( 0, 50 );

        /// <summary>
        ///  Commit the 1:1 relations, if any, and get their IDs so that this object commit can use them.
        /// </summary>
        if( Relation.fkCreatedByAccount != null )
        {
          // The related record is committed before this one so its key exists and can be stored in
          // the foreign key column. AccountId.Value throws if the account still has no key after
          // its commit.
          fkCreatedByAccount.Commit();
          fkCreatedByAccountId = fkCreatedByAccount.AccountId.Value;
        }
        else if( fkCreatedByAccountId == 0 && fkCreatedByAccount != null )
        {
          // Reading fkCreatedByAccount here can load the account, or create a new empty one when
          // the id is 0, which is then committed. That means a company created without an account
          // inserts a blank account row.
          fkCreatedByAccount.Commit();
          fkCreatedByAccountId = fkCreatedByAccount.AccountId.Value;
        } //  End if.

        /// <summary>
        ///  Commit the 1:1 relations, if any, and get their IDs so that this object commit can use them.
        /// </summary>
        if( Relation.fkContactInformation != null )
        {
          // Committed first for the same reason: fkContactInformationId must hold the real key
          // before the company row is written.
          fkContactInformation.Commit();
          fkContactInformationId = fkContactInformation.ContactInformationId.Value;
        }
        else if( fkContactInformationId == 0 && fkContactInformation != null )
        {
          // When the id is 0, the getter creates a new contact information record, and that record
          // is inserted here.
          fkContactInformation.Commit();
          fkContactInformationId = fkContactInformation.ContactInformationId.Value;
        } //  End if.

        ///  Perform the commit.
        if ( ! IsNewRecord )
          Update
          (
            CompanyId,
            fkCreatedByAccountId,
            fkContactInformationId,
            fCompanyName,
            fLoginName,
            fLoginPassword
          );
        else
        {
          // The key returned by the insert is stored before any children are committed, because
          // they copy CompanyId.Value into their foreign keys.
          Property.CompanyId = Insert
          (
            fkCreatedByAccountId,
            fkContactInformationId,
            fCompanyName,
            fLoginName,
            fLoginPassword
          );
          // The following Commit calls run an UPDATE instead of inserting the row a second time.
          IsNewRecord = false;
        } //  End if.

        /// <summary>
        /// Append related records, if any, do the foreign key assignment and call their commit functions.
        /// </summary>
        if( Relation.tblAccounts != null )
        {
          // The children are committed after this record because their foreign key needs this
          // company's key, which is only known after the insert.
          foreach( tblAccount t_ in tblAccounts )
          {
            // Accounts point to the company through fkPrimaryCompanyId rather than fkCompanyId.
            t_.fkPrimaryCompanyId =                                  CompanyId.Value;
            t_.Commit();
          } //  End foreach.
        } //  End if.

        /// <summary>
        /// Append related records, if any, do the foreign key assignment and call their commit functions.
        /// </summary>
        if( Relation.tblAudits != null )
        {
          foreach( tblAudit t_ in tblAudits )
          {
            t_.fkCompanyId =                                  CompanyId.Value;
            t_.Commit();
          } //  End foreach.
        } //  End if.

        /// <summary>
        /// Append related records, if any, do the foreign key assignment and call their commit functions.
        /// </summary>
        if( Relation.tblBillTos != null )
        {
          foreach( tblBillTo t_ in tblBillTos )
          {
            t_.fkCompanyId =                                  CompanyId.Value;
            t_.Commit();
          } //  End foreach.
        } //  End if.

        /// <summary>
        /// Append related records, if any, do the foreign key assignment and call their commit functions.
        /// </summary>
        if( Relation.tblCompanyAvailableVendorContactss != null )
        {
          foreach( tblCompanyAvailableVendorContacts t_ in tblCompanyAvailableVendorContactss )
          {
            t_.fkCompanyId =                                  CompanyId.Value;
            t_.Commit();
          } //  End foreach.
        } //  End if.

        /// <summary>
        /// Append related records, if any, do the foreign key assignment and call their commit functions.
        /// </summary>
        if( Relation.tblCompanyAvailableVendorProductListss != null )
        {
          foreach( tblCompanyAvailableVendorProductLists t_ in tblCompanyAvailableVendorProductListss )
          {
            t_.fkCompanyId =                                  CompanyId.Value;
            t_.Commit();
          } //  End foreach.
        } //  End if.

        /// <summary>
        /// Append related records, if any, do the foreign key assignment and call their commit functions.
        /// </summary>
        if( Relation.tblCompanyAvailableVendorss != null )
        {
          foreach( tblCompanyAvailableVendors t_ in tblCompanyAvailableVendorss )
          {
            t_.fkCompanyId =                                  CompanyId.Value;
            t_.Commit();
          } //  End foreach.
        } //  End if.

        /// <summary>
        /// Append related records, if any, do the foreign key assignment and call their commit functions.
        /// </summary>
        if( Relation.tblCompanySelectedVendorContactss != null )
        {
          foreach( tblCompanySelectedVendorContacts t_ in tblCompanySelectedVendorContactss )
          {
            t_.fkCompanyId =                                  CompanyId.Value;
            t_.Commit();
          } //  End foreach.
        } //  End if.

        /// <summary>
        /// Append related records, if any, do the foreign key assignment and call their commit functions.
        /// </summary>
        if( Relation.tblCompanySelectedVendorProductListss != null )
        {
          foreach( tblCompanySelectedVendorProductLists t_ in tblCompanySelectedVendorProductListss )
          {
            t_.fkCompanyId =                                  CompanyId.Value;
            t_.Commit();
          } //  End foreach.
        } //  End if.

        /// <summary>
        /// Append related records, if any, do the foreign key assignment and call their commit functions.
        /// </summary>
        if( Relation.tblCompanySelectedVendorss != null )
        {
          foreach( tblCompanySelectedVendors t_ in tblCompanySelectedVendorss )
          {
            t_.fkCompanyId =                                  CompanyId.Value;
            t_.Commit();
          } //  End foreach.
        } //  End if.

        /// <summary>
        /// Append related records, if any, do the foreign key assignment and call their commit functions.
        /// </summary>
        if( Relation.tblCompanySettings != null )
        {
          foreach( tblCompanySetting t_ in tblCompanySettings )
          {
            t_.fkCompanyId =                                  CompanyId.Value;
            t_.Commit();
          } //  End foreach.
        } //  End if.

        /// <summary>
        /// Append related records, if any, do the foreign key assignment and call their commit functions.
        /// </summary>
        if( Relation.tblCompanyVendorSettings != null )
        {
          foreach( tblCompanyVendorSetting t_ in tblCompanyVendorSettings )
          {
            t_.fkCompanyId =                                  CompanyId.Value;
            t_.Commit();
          } //  End foreach.
        } //  End if.

        /// <summary>
        /// Append related records, if any, do the foreign key assignment and call their commit functions.
        /// </summary>
        if( Relation.tblEmployees != null )
        {
          foreach( tblEmployee t_ in tblEmployees )
          {
            t_.fkCompanyId =                                  CompanyId.Value;
            t_.Commit();
          } //  End foreach.
        } //  End if.

        /// <summary>
        /// Append related records, if any, do the foreign key assignment and call their commit functions.
        /// </summary>
        if( Relation.tblInventoryItems != null )
        {
          foreach( tblInventoryItem t_ in tblInventoryItems )
          {
            t_.fkCompanyId =                                  CompanyId.Value;
            t_.Commit();
          } //  End foreach.
        } //  End if.

        /// <summary>
        /// Append related records, if any, do the foreign key assignment and call their commit functions.
        /// </summary>
        if( Relation.tblJobs != null )
        {
          foreach( tblJob t_ in tblJobs )
          {
            t_.fkCompanyId =                                  CompanyId.Value;
            t_.Commit();
          } //  End foreach.
        } //  End if.

        /// <summary>
        /// Append related records, if any, do the foreign key assignment and call their commit functions.
        /// </summary>
        if( Relation.tblOptionTexts != null )
        {
          foreach( tblOptionText t_ in tblOptionTexts )
          {
            t_.fkCompanyId =                                  CompanyId.Value;
            t_.Commit();
          } //  End foreach.
        } //  End if.

        /// <summary>
        /// Append related records, if any, do the foreign key assignment and call their commit functions.
        /// </summary>
        if( Relation.tblPurchaseOrders != null )
        {
          foreach( tblPurchaseOrder t_ in tblPurchaseOrders )
          {
            t_.fkCompanyId =                                  CompanyId.Value;
            t_.Commit();
          } //  End foreach.
        } //  End if.

        /// <summary>
        /// Append related records, if any, do the foreign key assignment and call their commit functions.
        /// </summary>
        if( Relation.tblTaxs != null )
        {
          foreach( tblTax t_ in tblTaxs )
          {
            t_.fkCompanyId =                                  CompanyId.Value;
            t_.Commit();
          } //  End foreach.
        } //  End if.

        // Also reached when a commit above throws; the changes then stay pending.
        }
        catch
        {
          NeedsCommit = true;
          throw;
        }
        finally
        {
          Committing = false;
        }
      }

      /// <summary>
      /// These types are in the order the select query returns its columns: key, two foreign keys,
      /// then three strings. The order must match the result columns.
      /// </summary>
      private static System.Type[] ColumnTypes = new System.Type[]{
       typeof( int )                                                         //  0
      ,typeof( int )                                                         //  1
      ,typeof( int )                                                         //  2
      ,typeof( string )                                                      //  3
      ,typeof( string )                                                      //  4
      ,typeof( string )                                                      //  5
      };                                                                     ///  End of Property definitions

      [Serializable]
      private class Properties
      {
        /*============================================== F I E L D S =======================================*/

        [NonSerialized]
        public List<tblCompany> Items = null;
        /// <summary>
        /// This is not serialized, so it is rebuilt after deserialization.
        /// </summary>
        [NonSerialized]
        public BindingListView<tblCompany> BindingListItems = null;
        /// <summary>
        /// A null key marks a record that has not been inserted yet.
        /// </summary>
        public int? CompanyId = null;
        /// <summary>
        /// 0 means no related record is set. The relation getters treat it that way and create a
        /// new object.
        /// </summary>
        public int fkCreatedByAccountId;
        public int fkContactInformationId;
        /// <summary>
        /// The string columns start as empty because the table does not accept nulls.
        /// </summary>
        public string fCompanyName = String.Empty;
        public string fLoginName = String.Empty;
        public string fLoginPassword = String.Empty;
      }

      [Serializable]
      private class Relations
      {
        /// <summary>
        /// A null list means the relation was never loaded, so Commit skips it completely. An empty
        /// list is still walked.
        /// </summary>
        public List<tblAccount> tblAccounts = null;
        public List<tblAudit> tblAudits = null;
        public List<tblBillTo> tblBillTos = null;
        public List<tblCompanyAvailableVendorContacts> tblCompanyAvailableVendorContactss = null;
        public List<tblCompanyAvailableVendorProductLists> tblCompanyAvailableVendorProductListss = null;
        public List<tblCompanyAvailableVendors> tblCompanyAvailableVendorss = null;
        public List<tblCompanySelectedVendorContacts> tblCompanySelectedVendorContactss = null;
        public List<tblCompanySelectedVendorProductLists> tblCompanySelectedVendorProductListss = null;
        public List<tblCompanySelectedVendors> tblCompanySelectedVendorss = null;
        public List<tblCompanySetting> tblCompanySettings = null;
        public List<tblCompanyVendorSetting> tblCompanyVendorSettings = null;
        public List<tblEmployee> tblEmployees = null;
        public List<tblInventoryItem> tblInventoryItems = null;
        public List<tblJob> tblJobs = null;
        public List<tblOptionText> tblOptionTexts = null;
        public List<tblPurchaseOrder> tblPurchaseOrders = null;
        public List<tblTax> tblTaxs = null;
        /// <summary>
        /// The 1:1 relations are kept here once loaded. If set, Commit commits them before this
        /// record.
        /// </summary>
        public tblAccount fkCreatedByAccount = null;
        public tblContactInformation fkContactInformation  = null;
      }

      /// <summary>
      /// Parameters for Select function.
      /// </summary>
      public class SelectParams
      {
        /// <summary>
        /// Each null member matches any value in the select.
        /// </summary>
        public int? CompanyId = null;
        public int? fkCreatedByAccountId = null;
        public int? fkContactInformationId = null;
        public string fCompanyName = null;
        public string fLoginName = null;
        public string fLoginPassword = null;
      }
    }
  } //  End of partial class Manager.
} //  End of namespace InventoryData.
