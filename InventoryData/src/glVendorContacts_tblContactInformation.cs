/*
 * Maps contact rows that carry a vendor search key, srchfkVendorId, together with contact and
 * address columns, into objects whose state lives in a serializable Properties instance. Every
 * query goes through Manager.Select with a 19-entry parameter array that follows the column order
 * of ColumnTypes. Select loads the rows as tblContactInformation records, leaving out the search
 * key and clearing NeedsCommit on each. SelectFirst loads the same columns into this class, search
 * key included. Both chain rows through Next first, then either flatten the chain into a list or
 * return its head.
 */
using MVC;
using Equin.ApplicationFramework;
using System.Linq;
using System.Collections.Generic;
using System;

namespace InventoryData
{
    public partial class Manager
    {
    public partial class glVendorContacts_tblContactInformation : Model, IglVendorContacts_tblContactInformation
    {
        /// <summary>
        /// Result column types by position. Indexes 0 to 2 are ints (search key, contact id,
        /// creator account) and 3 to 18 are strings, in the same order in which Select and
        /// SelectFirst read values[]. Adding or moving a column means changing this array and both
        /// readers together.
        /// </summary>
        private static Type[] ColumnTypes = new Type[] {
               typeof(int)
              ,typeof(int)
              ,typeof(int)
              ,typeof(string)
              ,typeof(string)
              ,typeof(string)
              ,typeof(string)
              ,typeof(string)
              ,typeof(string)
              ,typeof(string)
              ,typeof(string)
              ,typeof(string)
              ,typeof(string)
              ,typeof(string)
              ,typeof(string)
              ,typeof(string)
              ,typeof(string)
              ,typeof(string)
              ,typeof(string)
        };
        /// <summary>
        /// All data behind the public properties lives here so it can be serialized as one object;
        /// the two collection caches are excluded from that.
        /// </summary>
        [Serializable]
        class Properties
        {
            /// <summary>
            /// Being NonSerialized, this cache and the one below are null again after
            /// deserialization.
            /// </summary>
            [NonSerialized]
            public List<glVendorContacts_tblContactInformation> Items;
            [NonSerialized]
            public BindingListView<glVendorContacts_tblContactInformation> BindingListItems;
            /// <summary>
            /// Search key, set from the constructor or from column 0 in SelectFirst; Select does
            /// not copy it into the tblContactInformation records it returns.
            /// </summary>
            public int srchfkVendorId;
            public int ContactInformationId;

            public int fkCreatedByAccountId;

            /// <summary>
            /// The strings start empty rather than null, so a new instance reads "" until a value
            /// is set.
            /// </summary>
            public string fNote = String.Empty;

            public string fContactTitle = String.Empty;

            public string fContactJobTitle = String.Empty;

            public string fContactFirstName = String.Empty;

            public string fContactLastName = String.Empty;

            public string fAddress1 = String.Empty;

            public string fAddress2 = String.Empty;

            public string fCity = String.Empty;

            public string fState = String.Empty;

            public string fCountry = String.Empty;

            public string fPostalCode = String.Empty;

            public string fBusinessPhoneNumber = String.Empty;

            public string fBusinessPhoneExtension = String.Empty;

            public string fMobilePhoneNumber = String.Empty;

            public string fFaxPhoneNumber = String.Empty;

            public string fEmailAddress = String.Empty;
        }

        /// <summary>
        /// Each instance owns its Properties, and every public property below reads and writes
        /// through it.
        /// </summary>
        private Properties Property = new Properties();

        public int ContactInformationId
        {
            get
            {
                return Property.ContactInformationId;
            }
            set
            {
                Property.ContactInformationId = value;
            }
        }

        public int fkCreatedByAccountId
        {
            get
            {
                return Property.fkCreatedByAccountId;
            }
            set
            {
                Property.fkCreatedByAccountId = value;
            }
        }

        public string fNote
        {
            get
            {
                return Property.fNote;
            }
            set
            {
                Property.fNote = value;
            }
        }

        public string fContactTitle
        {
            get
            {
                return Property.fContactTitle;
            }
            set
            {
                Property.fContactTitle = value;
            }
        }

        public string fContactJobTitle
        {
            get
            {
                return Property.fContactJobTitle;
            }
            set
            {
                Property.fContactJobTitle = value;
            }
        }

        public string fContactFirstName
        {
            get
            {
                return Property.fContactFirstName;
            }
            set
            {
                Property.fContactFirstName = value;
            }
        }

        public string fContactLastName
        {
            get
            {
                return Property.fContactLastName;
            }
            set
            {
                Property.fContactLastName = value;
            }
        }

        public string fAddress1
        {
            get
            {
                return Property.fAddress1;
            }
            set
            {
                Property.fAddress1 = value;
            }
        }

        public string fAddress2
        {
            get
            {
                return Property.fAddress2;
            }
            set
            {
                Property.fAddress2 = value;
            }
        }

        public string fCity
        {
            get
            {
                return Property.fCity;
            }
            set
            {
                Property.fCity = value;
            }
        }

        public string fState
        {
            get
            {
                return Property.fState;
            }
            set
            {
                Property.fState = value;
            }
        }

        public string fCountry
        {
            get
            {
                return Property.fCountry;
            }
            set
            {
                Property.fCountry = value;
            }
        }

        public string fPostalCode
        {
            get
            {
                return Property.fPostalCode;
            }
            set
            {
                Property.fPostalCode = value;
            }
        }

        public string fBusinessPhoneNumber
        {
            get
            {
                return Property.fBusinessPhoneNumber;
            }
            set
            {
                Property.fBusinessPhoneNumber = value;
            }
        }

        public string fBusinessPhoneExtension
        {
            get
            {
                return Property.fBusinessPhoneExtension;
            }
            set
            {
                Property.fBusinessPhoneExtension = value;
            }
        }

        public string fMobilePhoneNumber
        {
            get
            {
                return Property.fMobilePhoneNumber;
            }
            set
            {
                Property.fMobilePhoneNumber = value;
            }
        }

        public string fFaxPhoneNumber
        {
            get
            {
                return Property.fFaxPhoneNumber;
            }
            set
            {
                Property.fFaxPhoneNumber = value;
            }
        }

        public string fEmailAddress
        {
            get
            {
                return Property.fEmailAddress;
            }
            set
            {
                Property.fEmailAddress = value;
            }
        }

        /// <summary>
        /// Chain link filled while query results are loaded; null ends the chain.
        /// </summary>
        public glVendorContacts_tblContactInformation Next = null;

        public glVendorContacts_tblContactInformation()
            : base() { }

        /// <summary>
        /// The parameter defaults, 0 for ids and "" for strings, equal the field defaults, so
        /// omitted arguments leave the same state as the parameterless constructor.
        /// </summary>
        public glVendorContacts_tblContactInformation(
            int srchfkVendorId = 0
            , int ContactInformationId = 0
            , int fkCreatedByAccountId = 0
            , string fNote = ""
            , string fContactTitle = ""
            , string fContactJobTitle = ""
            , string fContactFirstName = ""
            , string fContactLastName = ""
            , string fAddress1 = ""
            , string fAddress2 = ""
            , string fCity = ""
            , string fState = ""
            , string fCountry = ""
            , string fPostalCode = ""
            , string fBusinessPhoneNumber = ""
            , string fBusinessPhoneExtension = ""
            , string fMobilePhoneNumber = ""
            , string fFaxPhoneNumber = ""
            , string fEmailAddress = ""
        )
            : base()
        {

            Property.srchfkVendorId = srchfkVendorId;

            Property.ContactInformationId = ContactInformationId;

            Property.fkCreatedByAccountId = fkCreatedByAccountId;

            Property.fNote = fNote;

            Property.fContactTitle = fContactTitle;

            Property.fContactJobTitle = fContactJobTitle;

            Property.fContactFirstName = fContactFirstName;

            Property.fContactLastName = fContactLastName;

            Property.fAddress1 = fAddress1;

            Property.fAddress2 = fAddress2;

            Property.fCity = fCity;

            Property.fState = fState;

            Property.fCountry = fCountry;

            Property.fPostalCode = fPostalCode;

            Property.fBusinessPhoneNumber = fBusinessPhoneNumber;

            Property.fBusinessPhoneExtension = fBusinessPhoneExtension;

            Property.fMobilePhoneNumber = fMobilePhoneNumber;

            Property.fFaxPhoneNumber = fFaxPhoneNumber;

            Property.fEmailAddress = fEmailAddress;

        }

        /// <summary>
        /// Filter set for Select. Every field starts null and is passed unchanged into the
        /// parameter array, so a caller sets only the fields to filter on and the rest go as null
        /// parameters.
        /// </summary>
        public class SelectParams
        {
            public int? srchfkVendorId = null;
            public int? ContactInformationId = null;

            public int? fkCreatedByAccountId = null;

            public string fNote = null;

            public string fContactTitle = null;

            public string fContactJobTitle = null;

            public string fContactFirstName = null;

            public string fContactLastName = null;

            public string fAddress1 = null;

            public string fAddress2 = null;

            public string fCity = null;

            public string fState = null;

            public string fCountry = null;

            public string fPostalCode = null;

            public string fBusinessPhoneNumber = null;

            public string fBusinessPhoneExtension = null;

            public string fMobilePhoneNumber = null;

            public string fFaxPhoneNumber = null;

            public string fEmailAddress = null;
            public SelectParams()
            { }
        }
        /// <summary>
        /// Sends all 19 filters in column order and reads back one int column. For example, passing
        /// only ContactInformationId = 12 sends 12 in slot 1 and null in the other 18. Returns 0
        /// when no row comes back, otherwise the value from the row read.
        /// </summary>
        public static int GetRecordCount(int? srchfkVendorId = null, int? ContactInformationId = null, int? fkCreatedByAccountId = null, string fNote = null, string fContactTitle = null, string fContactJobTitle = null, string fContactFirstName = null, string fContactLastName = null, string fAddress1 = null, string fAddress2 = null, string fCity = null, string fState = null, string fCountry = null, string fPostalCode = null, string fBusinessPhoneNumber = null, string fBusinessPhoneExtension = null, string fMobilePhoneNumber = null, string fFaxPhoneNumber = null, string fEmailAddress = null)
        {
            int iRecordCount = 0;
            List<object[]> items = Manager.Select(GetRecordCountQuery, new Type[] { typeof(int) }, new object[] { srchfkVendorId, ContactInformationId, fkCreatedByAccountId, fNote, fContactTitle, fContactJobTitle, fContactFirstName, fContactLastName, fAddress1, fAddress2, fCity, fState, fCountry, fPostalCode, fBusinessPhoneNumber, fBusinessPhoneExtension, fMobilePhoneNumber, fFaxPhoneNumber, fEmailAddress });
            foreach (object[] values in items)
                iRecordCount = (int)values[0];

            return iRecordCount;
        }

        /// <summary>
        /// Works like GetRecordCount but with a caller-supplied query, which receives the same 19
        /// parameters in that fixed order and must return an int first column.
        /// </summary>
        public static int GetRecordCountWithQuery(string query, int? srchfkVendorId = null, int? ContactInformationId = null, int? fkCreatedByAccountId = null, string fNote = null, string fContactTitle = null, string fContactJobTitle = null, string fContactFirstName = null, string fContactLastName = null, string fAddress1 = null, string fAddress2 = null, string fCity = null, string fState = null, string fCountry = null, string fPostalCode = null, string fBusinessPhoneNumber = null, string fBusinessPhoneExtension = null, string fMobilePhoneNumber = null, string fFaxPhoneNumber = null, string fEmailAddress = null)
        {
            int iRecordCount = 0;
            List<object[]> items = Manager.Select(query, new Type[] { typeof(int) }, new object[] { srchfkVendorId, ContactInformationId, fkCreatedByAccountId, fNote, fContactTitle, fContactJobTitle, fContactFirstName, fContactLastName, fAddress1, fAddress2, fCity, fState, fCountry, fPostalCode, fBusinessPhoneNumber, fBusinessPhoneExtension, fMobilePhoneNumber, fFaxPhoneNumber, fEmailAddress });
            foreach (object[] values in items)
                iRecordCount = (int)values[0];

            return iRecordCount;
        }

        /// <summary>
        /// Returns tblContactInformation records, not instances of this class, so the search key in
        /// column 0 is read but not kept.
        /// </summary>
        public static List<tblContactInformation> Select(SelectParams sp)
        {
            // The filters are copied out of sp in the same order as the parameter array built
            // below.
            int? srchfkVendorId = sp.srchfkVendorId;
            int? ContactInformationId = sp.ContactInformationId;
            int? fkCreatedByAccountId = sp.fkCreatedByAccountId;
            string fNote = sp.fNote;
            string fContactTitle = sp.fContactTitle;
            string fContactJobTitle = sp.fContactJobTitle;
            string fContactFirstName = sp.fContactFirstName;
            string fContactLastName = sp.fContactLastName;
            string fAddress1 = sp.fAddress1;
            string fAddress2 = sp.fAddress2;
            string fCity = sp.fCity;
            string fState = sp.fState;
            string fCountry = sp.fCountry;
            string fPostalCode = sp.fPostalCode;
            string fBusinessPhoneNumber = sp.fBusinessPhoneNumber;
            string fBusinessPhoneExtension = sp.fBusinessPhoneExtension;
            string fMobilePhoneNumber = sp.fMobilePhoneNumber;
            string fFaxPhoneNumber = sp.fFaxPhoneNumber;
            string fEmailAddress = sp.fEmailAddress;
            List<object[]> items = Manager.Select(SelectQuery, ColumnTypes, new object[] { srchfkVendorId, ContactInformationId, fkCreatedByAccountId, fNote, fContactTitle, fContactJobTitle, fContactFirstName, fContactLastName, fAddress1, fAddress2, fCity, fState, fCountry, fPostalCode, fBusinessPhoneNumber, fBusinessPhoneExtension, fMobilePhoneNumber, fFaxPhoneNumber, fEmailAddress });

            tblContactInformation rv = null;
            tblContactInformation crv = null;

            // Builds a forward chain: the first row becomes the head rv, and each later row hangs
            // off crv.Next, which keeps row order.
            foreach (object[] values in items)
            {
                if (crv == null)
                {
                    rv = new tblContactInformation();
                    crv = rv;
                }
                else
                {
                    crv.Next = new tblContactInformation();
                    crv = crv.Next;
                }

                // Reading starts at index 1, because index 0 is the search key, which is skipped
                // here.
                crv.ContactInformationId = (int)values[1];

                crv.fkCreatedByAccountId = (int)values[2];

                crv.fNote = (string)values[3];

                crv.fContactTitle = (string)values[4];

                crv.fContactJobTitle = (string)values[5];

                crv.fContactFirstName = (string)values[6];

                crv.fContactLastName = (string)values[7];

                crv.fAddress1 = (string)values[8];

                crv.fAddress2 = (string)values[9];

                crv.fCity = (string)values[10];

                crv.fState = (string)values[11];

                crv.fCountry = (string)values[12];

                crv.fPostalCode = (string)values[13];

                crv.fBusinessPhoneNumber = (string)values[14];

                crv.fBusinessPhoneExtension = (string)values[15];

                crv.fMobilePhoneNumber = (string)values[16];

                crv.fFaxPhoneNumber = (string)values[17];

                crv.fEmailAddress = (string)values[18];

            }
            // Walks the chain into a list. NeedsCommit is cleared on each record only after the
            // loop above has assigned all its fields. With no rows, rv stays null and an empty
            // list is returned.
            List<tblContactInformation> newItems = new List<tblContactInformation>();
            while (rv != null)
            {

                rv.NeedsCommit = false;
                newItems.Add(rv);
                rv = rv.Next;
            }
            return newItems;
        }
        /// <summary>
        /// Uses the same query and column layout as Select but fills this class, search key from
        /// column 0 included. All matching rows are chained; the head is returned and the rest stay
        /// reachable through Next. NeedsCommit is not touched here, and the result is null when
        /// nothing matches.
        /// </summary>
        public static glVendorContacts_tblContactInformation SelectFirst(int? srchfkVendorId = null, int? ContactInformationId = null, int? fkCreatedByAccountId = null, string fNote = null, string fContactTitle = null, string fContactJobTitle = null, string fContactFirstName = null, string fContactLastName = null, string fAddress1 = null, string fAddress2 = null, string fCity = null, string fState = null, string fCountry = null, string fPostalCode = null, string fBusinessPhoneNumber = null, string fBusinessPhoneExtension = null, string fMobilePhoneNumber = null, string fFaxPhoneNumber = null, string fEmailAddress = null)
        {
            List<object[]> items = Manager.Select(SelectQuery, ColumnTypes, new object[] { srchfkVendorId, ContactInformationId, fkCreatedByAccountId, fNote, fContactTitle, fContactJobTitle, fContactFirstName, fContactLastName, fAddress1, fAddress2, fCity, fState, fCountry, fPostalCode, fBusinessPhoneNumber, fBusinessPhoneExtension, fMobilePhoneNumber, fFaxPhoneNumber, fEmailAddress });

            glVendorContacts_tblContactInformation rv = null;
            glVendorContacts_tblContactInformation crv = null;

            foreach (object[] values in items)
            {
                if (crv == null)
                {
                    rv = new glVendorContacts_tblContactInformation();
                    crv = rv;
                }
                else
                {
                    crv.Next = new glVendorContacts_tblContactInformation();
                    crv = crv.Next;
                }

                // Values are written straight into Property, bypassing the public setters.
                crv.Property.srchfkVendorId = (int)values[0];

                crv.Property.ContactInformationId = (int)values[1];

                crv.Property.fkCreatedByAccountId = (int)values[2];

                crv.Property.fNote = (string)values[3];

                crv.Property.fContactTitle = (string)values[4];

                crv.Property.fContactJobTitle = (string)values[5];

                crv.Property.fContactFirstName = (string)values[6];

                crv.Property.fContactLastName = (string)values[7];

                crv.Property.fAddress1 = (string)values[8];

                crv.Property.fAddress2 = (string)values[9];

                crv.Property.fCity = (string)values[10];

                crv.Property.fState = (string)values[11];

                crv.Property.fCountry = (string)values[12];

                crv.Property.fPostalCode = (string)values[13];

                crv.Property.fBusinessPhoneNumber = (string)values[14];

                crv.Property.fBusinessPhoneExtension = (string)values[15];

                crv.Property.fMobilePhoneNumber = (string)values[16];

                crv.Property.fFaxPhoneNumber = (string)values[17];

                crv.Property.fEmailAddress = (string)values[18];

            }

            if (rv != null)
                return rv;

            return null;
        }

    }
    }
}
