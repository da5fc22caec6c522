using System.Collections.Generic;
using MVC;
using Equin.ApplicationFramework;

namespace InventoryData
{
    public partial class Manager
    {
      /// <summary>
      /// This class is generated from a view or stored procedure
      /// </summary>
      public partial class glVendorContacts_tblContactInformation : MVC.Model, IglVendorContacts_tblContactInformation
      {
        #region SelectQuery/RecordCountQuery
        internal const string SelectQuery = "\r\nSELECT\r\n[srchfkVendorId]\r\n,[ContactInformationId]\r\n,[fkCreatedByAccountId]\r\n,[fNote]\r\n,[fContactTitle]\r\n,[fContactJobTitle]\r\n,[fContactFirstName]\r\n,[fContactLastName]\r\n,[fAddress1]\r\n,[fAddress2]\r\n,[fCity]\r\n,[fState]\r\n,[fCountry]\r\n,[fPostalCode]\r\n,[fBusinessPhoneNumber]\r\n,[fBusinessPhoneExtension]\r\n,[fMobilePhoneNumber]\r\n,[fFaxPhoneNumber]\r\n,[fEmailAddress]\r\nFROM\r\n(SELECT tblVendorContact.fkVendorId AS srchfkVendorId, tblContactInformation.ContactInformationId, tblContactInformation.fkCreatedByAccountId, tblContactInformation.fNote, tblContactInformation.fContactTitle, tblContactInformation.fContactJobTitle, tblContactInformation.fContactFirstName, tblContactInformation.fContactLastName, tblContactInformation.fAddress1, tblContactInformation.fAddress2, tblContactInformation.fCity, tblContactInformation.fState, tblContactInformation.fCountry, tblContactInformation.fPostalCode, tblContactInformation.fBusinessPhoneNumber, tblContactInformation.fBusinessPhoneExtension, tblContactInformation.fMobilePhoneNumber, tblContactInformation.fFaxPhoneNumber, tblContactInformation.fEmailAddress FROM tblVendorContact INNER JOIN tblContactInformation ON tblVendorContact.fkContactInformationId = tblContactInformation.ContactInformationId) A\r\nWHERE\r\n({0} is null OR [srchfkVendorId] = {0})\r\n AND ({1} is null OR [ContactInformationId] = {1})\r\n AND ({2} is null OR [fkCreatedByAccountId] = {2})\r\n AND ({3} is null OR [fNote] = {3})\r\n AND ({4} is null OR [fContactTitle] = {4})\r\n AND ({5} is null OR [fContactJobTitle] = {5})\r\n AND ({6} is null OR [fContactFirstName] = {6})\r\n AND ({7} is null OR [fContactLastName] = {7})\r\n AND ({8} is null OR [fAddress1] = {8})\r\n AND ({9} is null OR [fAddress2] = {9})\r\n AND ({10} is null OR [fCity] = {10})\r\n AND ({11} is null OR [fState] = {11})\r\n AND ({12} is null OR [fCountry] = {12})\r\n AND ({13} is null OR [fPostalCode] = {13})\r\n AND ({14} is null OR [fBusinessPhoneNumber] = {14})\r\n AND ({15} is null OR [fBusinessPhoneExtension] = {15})\r\n AND ({16} is null OR [fMobilePhoneNumber] = {16})\r\n AND ({17} is null OR [fFaxPhoneNumber] = {17})\r\n AND ({18} is null OR [fEmailAddress] = {18})\r\n";
        internal const string GetRecordCountQuery = "\r\nSELECT\r\nCOUNT(*) AS RecordCount\r\nFROM\r\n(SELECT tblVendorContact.fkVendorId AS srchfkVendorId, tblContactInformation.ContactInformationId, tblContactInformation.fkCreatedByAccountId, tblContactInformation.fNote, tblContactInformation.fContactTitle, tblContactInformation.fContactJobTitle, tblContactInformation.fContactFirstName, tblContactInformation.fContactLastName, tblContactInformation.fAddress1, tblContactInformation.fAddress2, tblContactInformation.fCity, tblContactInformation.fState, tblContactInformation.fCountry, tblContactInformation.fPostalCode, tblContactInformation.fBusinessPhoneNumber, tblContactInformation.fBusinessPhoneExtension, tblContactInformation.fMobilePhoneNumber, tblContactInformation.fFaxPhoneNumber, tblContactInformation.fEmailAddress FROM tblVendorContact INNER JOIN tblContactInformation ON tblVendorContact.fkContactInformationId = tblContactInformation.ContactInformationId) A\r\nWHERE\r\n({0} is null OR [srchfkVendorId] = {0})\r\n AND ({1} is null OR [ContactInformationId] = {1})\r\n AND ({2} is null OR [fkCreatedByAccountId] = {2})\r\n AND ({3} is null OR [fNote] = {3})\r\n AND ({4} is null OR [fContactTitle] = {4})\r\n AND ({5} is null OR [fContactJobTitle] = {5})\r\n AND ({6} is null OR [fContactFirstName] = {6})\r\n AND ({7} is null OR [fContactLastName] = {7})\r\n AND ({8} is null OR [fAddress1] = {8})\r\n AND ({9} is null OR [fAddress2] = {9})\r\n AND ({10} is null OR [fCity] = {10})\r\n AND ({11} is null OR [fState] = {11})\r\n AND ({12} is null OR [fCountry] = {12})\r\n AND ({13} is null OR [fPostalCode] = {13})\r\n AND ({14} is null OR [fBusinessPhoneNumber] = {14})\r\n AND ({15} is null OR [fBusinessPhoneExtension] = {15})\r\n AND ({16} is null OR [fMobilePhoneNumber] = {16})\r\n AND ({17} is null OR [fFaxPhoneNumber] = {17})\r\n AND ({18} is null OR [fEmailAddress] = {18})\r\n";
        #endregion

        #region Properties
        public List<glVendorContacts_tblContactInformation> Items
        {
          get
          {
            if (Property.Items == null)
              Property.Items = new List<glVendorContacts_tblContactInformation>();
            return Property.Items;
          }
        }

        public BindingListView<glVendorContacts_tblContactInformation> BindingListItems
        {
          get
          {
            if (Property.BindingListItems == null)
              Property.BindingListItems = new BindingListView<glVendorContacts_tblContactInformation>(Items);
            return Property.BindingListItems;
          }
        }

        public int srchfkVendorId
        {
          get { return Property.srchfkVendorId; }
          set { Property.srchfkVendorId = value; }
        }

        #endregion
      }
    }
}
