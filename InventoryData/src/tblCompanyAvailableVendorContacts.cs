using System;
using System.Collections.Generic;
using System.Data;
using Equin.ApplicationFramework;


namespace InventoryData
{  public  partial  class Manager
  {
    [Serializable]
    public  partial class tblCompanyAvailableVendorContacts : MVC.Model, ItblCompanyAvailableVendorContacts
    {
      /// <summary>
      /// When you add new columns to the tblCompanyAvailableVendorContacts entry in the DbMapSqlServer table in the database, boost this version number if there are any changes to the code to update the cache.
      /// This number must be incremented whenever you want to boost the version of data transfered so that all objects are updated via cache query rather than returning a cached copy.
      /// Additionally, this value is incremented if added columns are added to tboSqlServerDbMap affecting this object.
      /// A version entry must match that used in common.Classes.  No whitespace allowed in the entries.
      /// You can duplicate this set of code in this region to provide backward compatibility if you do not want to boost cached versions on all other objects.
      /// </summary>
      #region tblCompanyAvailableVendorContacts_2
      /// <summary>
      /// SQL IDS Query Parent Snippet.
      /// </summary>
      internal const string IdsQuery = @"
SELECT
CompanyAvailableVendorContactsId
FROM
[tblCompanyAvailableVendorContacts]
WHERE
({0} is null OR [CompanyAvailableVendorContactsId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fkCompanyId] = {2})
 AND ({3} is null OR [fkVendorContactId] = {3})
";

      /// <summary>
      /// SQL Delete Parent Snippet.
      /// </summary>
      internal const string DeleteQuery = @"
DELETE FROM [tblCompanyAvailableVendorContacts] WHERE
({0} is null OR [CompanyAvailableVendorContactsId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fkCompanyId] = {2})
 AND ({3} is null OR [fkVendorContactId] = {3})
";

      /// <summary>
      /// SQL Insert Parent Snippet.
      /// </summary>
      internal const string InsertQuery = @"
INSERT INTO [tblCompanyAvailableVendorContacts]
([fkCreatedByAccountId]
,[fkCompanyId]
,[fkVendorContactId])
VALUES
(
{0}
,{1}
,{2}
)

";

      /// <summary>
      /// SQL Update Parent Snippet.
      /// </summary>
      internal const string UpdateQuery = @"
UPDATE [tblCompanyAvailableVendorContacts] SET
[fkCreatedByAccountId] = {1}
,[fkCompanyId] = {2}
,[fkVendorContactId] = {3}
WHERE
([CompanyAvailableVendorContactsId] = {0})
";

      /// <summary>
      /// SQL Select Parent Snippet.
      /// </summary>
      internal const string SelectQuery = @"
SELECT
[CompanyAvailableVendorContactsId]
,[fkCreatedByAccountId]
,[fkCompanyId]
,[fkVendorContactId]
FROM
[tblCompanyAvailableVendorContacts]
WHERE
({0} is null OR [CompanyAvailableVendorContactsId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fkCompanyId] = {2})
 AND ({3} is null OR [fkVendorContactId] = {3})
";
      #endregion
      #region Properties
      /// <summary>
      /// List container of all records in this table.
      /// </summary>
      public List<tblCompanyAvailableVendorContacts> Items
      {
        // The list is created on first access, so the result is never null.
        get
        {
          //  Make sure we have created the items list.
          if( Property.Items == null )
            Property.Items = new List<Manager.tblCompanyAvailableVendorContacts>(  );
          return Property.Items;
        } //  End get.
      } //  End Items.

      /// <summary>
      /// BindingListViewItems conatiner is intended to bind to DataGridView.
      /// </summary>
      public BindingListView<tblCompanyAvailableVendorContacts> BindingListItems
      {
        // This binds through the Items getter, so the view is built over the same list that Items
        // returns.
        get
        {
          //  Make sure this container is exposed and updated with Items.
          if( Property.BindingListItems == null )
            Property.BindingListItems = new BindingListView<tblCompanyAvailableVendorContacts>( Items );
          return Property.BindingListItems;
        }
      } //  End of BindingListItems.

      /// <summary>
      /// Property: CompanyAvailableVendorContactsId exposing [CompanyAvailableVendorContactsId] column type [int].
      /// The primary key for this table.
      /// </summary>
      public int? CompanyAvailableVendorContactsId
      {
        get { return Property.CompanyAvailableVendorContactsId; }
        // Setting a key marks the record as existing, so Commit will UPDATE. Setting null marks it
        // as new, so the next Commit INSERTs.
        set { int? init_ = Property.CompanyAvailableVendorContactsId; int? new_ = value; if( init_ != new_ ) NeedsCommit = true; Property.CompanyAvailableVendorContactsId = value; if( value != null ) IsNewRecord = false; else IsNewRecord = true; OnPropertyChanged("CompanyAvailableVendorContactsId"); }
      } //  End of CompanyAvailableVendorContactsId.

      /// <summary>
      /// Property: fkCreatedByAccountId exposing [fkCreatedByAccountId] column type [int].
      /// </summary>
      public int fkCreatedByAccountId
      {
        get { return Property.fkCreatedByAccountId; }
        // NeedsCommit is only set when the value actually changes, so assigning the same value
        // does not dirty the record.
        set { int init_ = Property.fkCreatedByAccountId; int new_ = value; if( init_ != new_ ) NeedsCommit = true; Property.fkCreatedByAccountId = value; OnPropertyChanged("fkCreatedByAccountId"); }
      } //  End of fkCreatedByAccountId.

      /// <summary>
      /// Property: fkCompanyId exposing [fkCompanyId] column type [int].
      /// </summary>
      public int fkCompanyId
      {
        get { return Property.fkCompanyId; }
        set { int init_ = Property.fkCompanyId; int new_ = value; if( init_ != new_ ) NeedsCommit = true; Property.fkCompanyId = value; OnPropertyChanged("fkCompanyId"); }
      } //  End of fkCompanyId.

      /// <summary>
      /// Property: fkVendorContactId exposing [fkVendorContactId] column type [int].
      /// </summary>
      public int fkVendorContactId
      {
        get { return Property.fkVendorContactId; }
        set { int init_ = Property.fkVendorContactId; int new_ = value; if( init_ != new_ ) NeedsCommit = true; Property.fkVendorContactId = value; OnPropertyChanged("fkVendorContactId"); }
      } //  End of fkVendorContactId.

      public Manager.tblAccount Set_fkCreatedByAccountId
      {
        // The target must already have a key. An unsaved or null account throws instead of storing
        // 0.
        set { NeedsCommit = true; if ( value != null && value.AccountId != null ) fkCreatedByAccountId = value.AccountId.Value; else throw new Exception("Assignment of Null Foreign Key"); }
      } //  End of fkCreatedByAccount.

      public Manager.tblCompany Set_fkCompanyId
      {
        // Only a company that has already been saved can be assigned.
        set { NeedsCommit = true; if ( value != null && value.CompanyId != null ) fkCompanyId = value.CompanyId.Value; else throw new Exception("Assignment of Null Foreign Key"); }
      } //  End of fkCompany.

      public Manager.tblVendorContact Set_fkVendorContactId
      {
        // Only a vendor contact that has already been saved can be assigned.
        set { NeedsCommit = true; if ( value != null && value.VendorContactId != null ) fkVendorContactId = value.VendorContactId.Value; else throw new Exception("Assignment of Null Foreign Key"); }
      } //  End of fkVendorContact.

      /// <summary>
      /// Related relation.
      /// </summary>
      public Manager.tblAccount fkCreatedByAccount
      {
        get
        {
          if( Relation.fkCreatedByAccount != null )
            return Relation.fkCreatedByAccount;
          else
          {
            // 0 means no reference. The getter then returns a new unsaved account instead of null,
            // and caches it, so later reads return the same object.
            if( fkCreatedByAccountId != 0 )
            {
              Relation.fkCreatedByAccount = Manager.tblAccount.SelectOne( fkCreatedByAccountId );
            }
            else
            {
              Relation.fkCreatedByAccount = new Manager.tblAccount();
            } //  End if.
            return Relation.fkCreatedByAccount;
          } //  End if.
        } //  End get.
        set
        {
          // Comparison is by reference, so assigning another object for the same row still marks
          // the record dirty.
          if( Relation.fkCreatedByAccount != value ) NeedsCommit = true;
          Relation.fkCreatedByAccount = value;
          // A null value throws a NullReferenceException here after Relation has already been
          // replaced.
          if( value.AccountId != null )
          {
            if( fkCreatedByAccountId != value.AccountId.Value ) NeedsCommit = true;
            fkCreatedByAccountId = value.AccountId.Value;
          }
          else
          {
            // An unsaved target clears the id to 0 until that target is committed and assigned
            // again.
            fkCreatedByAccountId = 0;
          }//  End if.
        } //  End set.
      } //  End of fkCreatedByAccount.

      /// <summary>
      /// Related relation.
      /// </summary>
      public Manager.tblCompany fkCompany
      {
        get
        {
          if( Relation.fkCompany != null )
            return Relation.fkCompany;
          else
          {
            // This is the same lazy load: it uses SelectOne when an id exists, and otherwise
            // creates a new unsaved company that stays cached.
            if( fkCompanyId != 0 )
            {
              Relation.fkCompany = Manager.tblCompany.SelectOne( fkCompanyId );
            }
            else
            {
              Relation.fkCompany = new Manager.tblCompany();
            } //  End if.
            return Relation.fkCompany;
          } //  End if.
        } //  End get.
        set
        {
          if( Relation.fkCompany != value ) NeedsCommit = true;
          Relation.fkCompany = value;
          // A null value throws after the relation field has already been set.
          if( value.CompanyId != null )
          {
            if( fkCompanyId != value.CompanyId.Value ) NeedsCommit = true;
            fkCompanyId = value.CompanyId.Value;
          }
          else
          {
            fkCompanyId = 0;
          }//  End if.
        } //  End set.
      } //  End of fkCompany.

      /// <summary>
      /// Related relation.
      /// </summary>
      public Manager.tblVendorContact fkVendorContact
      {
        get
        {
          if( Relation.fkVendorContact != null )
            return Relation.fkVendorContact;
          else
          {
            // Loaded once and cached. Later changes to fkVendorContactId do not refresh a relation
            // that is already loaded.
            if( fkVendorContactId != 0 )
            {
              Relation.fkVendorContact = Manager.tblVendorContact.SelectOne( fkVendorContactId );
            }
            else
            {
              Relation.fkVendorContact = new Manager.tblVendorContact();
            } //  End if.
            return Relation.fkVendorContact;
          } //  End if.
        } //  End get.
        set
        {
          if( Relation.fkVendorContact != value ) NeedsCommit = true;
          Relation.fkVendorContact = value;
          // Assigning a vendor contact with no key resets the foreign key to 0.
          if( value.VendorContactId != null )
          {
            if( fkVendorContactId != value.VendorContactId.Value ) NeedsCommit = true;
            fkVendorContactId = value.VendorContactId.Value;
          }
          else
          {
            fkVendorContactId = 0;
          }//  End if.
        } //  End set.
      } //  End of fkVendorContact.
      #endregion

      /*============================================== F I E L D S =======================================*/

      /// <summary>
      /// Specifically whether this record is not yet inserted.
      /// </summary>
      private bool IsNewRecord = true;

      /// <summary>
      /// Controls whether this object needs to be updated in the database from the Commit function.
      /// </summary>
      public bool NeedsCommit = true;

      /// <summary>
      /// The next node, if any, for iterating the list. You can use lists or nodes to iterate.
      /// </summary>
      public tblCompanyAvailableVendorContacts Next = null;

      /// <summary>
      /// The columns that directly map to the actual database table.
      /// </summary>
      private Properties Property = new Properties();

      /// <summary>
      /// Any relations that can be joined and traversed from this table outside of the IDs.
      /// </summary>
      private Relations Relation = new Relations();

      /// <summary>
      /// Specifically whether we are while committing the changes to prevent repeated calls to Commit while in the midst of a Commit.
      /// </summary>
      private bool Committing = false;

      /// <summary>
      /// Mandatory Default Constructor
      /// </summary>
      public tblCompanyAvailableVendorContacts()
      {
      }

      /// <summary>
      /// Mandatory Constructor Referencing All Non-Nullable Columns
      /// </summary>
      /// <param name="fkCreatedByAccountId"> Any value, does not map to null. </param>
      /// <param name="fkCompanyId"> Any value, does not map to null. </param>
      /// <param name="fkVendorContactId"> Any value, does not map to null. </param>
      public tblCompanyAvailableVendorContacts
      (
       int fkCreatedByAccountId = 0
      ,int fkCompanyId = 0
      ,int fkVendorContactId = 0
      )
      {
        // The fields are written directly, skipping the setters, so no change notifications fire.
        // NeedsCommit keeps its initial true and IsNewRecord stays true.
        Property.fkCreatedByAccountId = fkCreatedByAccountId;
        Property.fkCompanyId = fkCompanyId;
        Property.fkVendorContactId = fkVendorContactId;
      }

      /// <summary>
      /// Select query based on params.
      /// </summary>
      /// <param name="sp"> The values to match; a null member matches any value. </param>
      /// <returns> Returns the selected items as a list of these objects. </returns>
      public static List<tblCompanyAvailableVendorContacts>
        Select( Manager.tblCompanyAvailableVendorContacts.SelectParams sp )
      {
        int? CompanyAvailableVendorContactsId = sp.CompanyAvailableVendorContactsId;
        int ? fkCreatedByAccountId = sp.fkCreatedByAccountId;
        int ? fkCompanyId = sp.fkCompanyId;
        int ? fkVendorContactId = sp.fkVendorContactId;

        // The column types decide how each value is converted. The four int columns map to vals[0]
        // through vals[3] in the order of SelectQuery.
        List<object[]> ret = Manager.Select
        (
          SelectQuery,
          ColumnTypes,
          CompanyAvailableVendorContactsId,
          fkCreatedByAccountId,
          fkCompanyId,
          fkVendorContactId
        );
        tblCompanyAvailableVendorContacts ret_ = null;
        tblCompanyAvailableVendorContacts ret__ = null;
        foreach (object[] vals in ret)
        {
          // The rows are first chained through Next, with ret_ holding the head and ret__ the
          // tail, so the original row order is kept.
          if( ret__ == null )
          {
            ret_ = new tblCompanyAvailableVendorContacts();
            ret__ = ret_;
          }
          else
          {
            ret__.Next = new tblCompanyAvailableVendorContacts();
            ret__ = ret__.Next;
          } //  End if.
          // Fields are written directly so loading does not mark the record dirty. Marking it as
          // not new makes a later Commit UPDATE instead of INSERT.
          ret__.IsNewRecord = false;
          ret__.Property.CompanyAvailableVendorContactsId = (int)vals[0];
          ret__.Property.fkCreatedByAccountId = (int)vals[1];
          ret__.Property.fkCompanyId = (int)vals[2];
          ret__.Property.fkVendorContactId = (int)vals[3];
        } //  End foreach.

        /// <summary>
        /// Convert returned linked list into List container.
        /// </summary>
        List<tblCompanyAvailableVendorContacts> ret___ = new List<tblCompanyAvailableVendorContacts>();
        // An empty result leaves ret_ null, and an empty list is returned. The Next links stay in
        // place on the returned objects.
        for( ; ret_ != null; ret_ = ret_.Next )
        {
          /// <summary>
          /// Reset these flags to prevent an additional Commits if a Commit is performed prior to destructing the object.
          /// </summary>
          ret_.NeedsCommit = false;
          // Records fresh from the database start clean, so Commit does nothing until a setter
          // changes a value.
          ret___.Add( ret_ );
        }
        return ret___;
      } //  End of function Select.
    }
  } //  End of partial class Manager.
} //  End of namespace InventoryData.
