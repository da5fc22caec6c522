/*
 * Holds one row of the Insurance table as a serializable model nested in Manager, with SQL
 * templates whose positional placeholders take the id followed by fifteen column values. Each
 * property reads from and writes to a shared Property object rather than its own field, so the
 * list, the binding view, the id and the column values all live in that one store. Every setter
 * that changes a value raises NeedsCommit, and each setter raises a change notification
 * afterwards. The InsuranceId setter also decides IsNewRecord, so assigning an id is what switches
 * a record from insert to update.
 */
namespace UserData
{
    using MVC;
    using System;
    using System.Collections.Generic;
    using Equin.ApplicationFramework;

    public partial class Manager
    {
        [Serializable()]
        public partial class Insurance : Model, IInsurance
        {
            /// <summary>
            /// These queries use positional placeholders {0} to {15}: the id first, then the
            /// fifteen columns in the listed order. Each "{n} is null OR" test turns a null
            /// argument into no filter on that column.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
InsuranceId
FROM
[Insurance]
WHERE
({0} is null OR [InsuranceId] = {0})
 AND ({1} is null OR [CompanyName] = {1})
 AND ({2} is null OR [InsuranceGroup] = {2})
 AND ({3} is null OR [Title] = {3})
 AND ({4} is null OR [ContactFirstName] = {4})
 AND ({5} is null OR [ContactLastName] = {5})
 AND ({6} is null OR [AddressLine1] = {6})
 AND ({7} is null OR [AddressLine2] = {7})
 AND ({8} is null OR [PostalCode] = {8})
 AND ({9} is null OR [City] = {9})
 AND ({10} is null OR [State] = {10})
 AND ({11} is null OR [Country] = {11})
 AND ({12} is null OR [PrimaryPhone] = {12})
 AND ({13} is null OR [SecondaryPhone] = {13})
 AND ({14} is null OR [FaxNumber] = {14})
 AND ({15} is null OR [EmailAddress] = {15})
";
            /// <summary>
            /// With every argument null, the condition holds for every row, so the whole table is
            /// deleted.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [Insurance] WHERE
({0} is null OR [InsuranceId] = {0})
 AND ({1} is null OR [CompanyName] = {1})
 AND ({2} is null OR [InsuranceGroup] = {2})
 AND ({3} is null OR [Title] = {3})
 AND ({4} is null OR [ContactFirstName] = {4})
 AND ({5} is null OR [ContactLastName] = {5})
 AND ({6} is null OR [AddressLine1] = {6})
 AND ({7} is null OR [AddressLine2] = {7})
 AND ({8} is null OR [PostalCode] = {8})
 AND ({9} is null OR [City] = {9})
 AND ({10} is null OR [State] = {10})
 AND ({11} is null OR [Country] = {11})
 AND ({12} is null OR [PrimaryPhone] = {12})
 AND ({13} is null OR [SecondaryPhone] = {13})
 AND ({14} is null OR [FaxNumber] = {14})
 AND ({15} is null OR [EmailAddress] = {15})
";
            /// <summary>
            /// The database supplies the id, so the placeholders shift down by one. Here {0} is
            /// CompanyName, unlike in the other queries.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [Insurance]
([CompanyName]
,[InsuranceGroup]
,[Title]
,[ContactFirstName]
,[ContactLastName]
,[AddressLine1]
,[AddressLine2]
,[PostalCode]
,[City]
,[State]
,[Country]
,[PrimaryPhone]
,[SecondaryPhone]
,[FaxNumber]
,[EmailAddress])
VALUES
(
{0}
,{1}
,{2}
,{3}
,{4}
,{5}
,{6}
,{7}
,{8}
,{9}
,{10}
,{11}
,{12}
,{13}
,{14}
)

";
            /// <summary>
            /// Takes the same argument array as the select and delete queries. {0} picks the row,
            /// and every other column is overwritten, nulls included.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [Insurance] SET
[CompanyName] = {1}
,[InsuranceGroup] = {2}
,[Title] = {3}
,[ContactFirstName] = {4}
,[ContactLastName] = {5}
,[AddressLine1] = {6}
,[AddressLine2] = {7}
,[PostalCode] = {8}
,[City] = {9}
,[State] = {10}
,[Country] = {11}
,[PrimaryPhone] = {12}
,[SecondaryPhone] = {13}
,[FaxNumber] = {14}
,[EmailAddress] = {15}
WHERE
([InsuranceId] = {0})
";
            /// <summary>
            /// Returns the id and the fifteen columns in placeholder order. With every argument
            /// null it returns every row.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[InsuranceId]
,[CompanyName]
,[InsuranceGroup]
,[Title]
,[ContactFirstName]
,[ContactLastName]
,[AddressLine1]
,[AddressLine2]
,[PostalCode]
,[City]
,[State]
,[Country]
,[PrimaryPhone]
,[SecondaryPhone]
,[FaxNumber]
,[EmailAddress]
FROM
[Insurance]
WHERE
({0} is null OR [InsuranceId] = {0})
 AND ({1} is null OR [CompanyName] = {1})
 AND ({2} is null OR [InsuranceGroup] = {2})
 AND ({3} is null OR [Title] = {3})
 AND ({4} is null OR [ContactFirstName] = {4})
 AND ({5} is null OR [ContactLastName] = {5})
 AND ({6} is null OR [AddressLine1] = {6})
 AND ({7} is null OR [AddressLine2] = {7})
 AND ({8} is null OR [PostalCode] = {8})
 AND ({9} is null OR [City] = {9})
 AND ({10} is null OR [State] = {10})
 AND ({11} is null OR [Country] = {11})
 AND ({12} is null OR [PrimaryPhone] = {12})
 AND ({13} is null OR [SecondaryPhone] = {13})
 AND ({14} is null OR [FaxNumber] = {14})
 AND ({15} is null OR [EmailAddress] = {15})
";

            /// <summary>
            /// Created on first use and kept in Property. After deserialization the NonSerialized
            /// field is null, and it is rebuilt here as an empty list.
            /// </summary>
            public List<Insurance> Items
            {
                get
                {
                    // Only a null list is replaced, so later calls return the same instance and
                    // anything added through it stays in Property.
                    if (Property.Items == null)
                        Property.Items = new List<Insurance>();
                    return Property.Items;
                }
            }

            /// <summary>
            /// Built once as a view over the list held in Property.Items, then reused.
            /// </summary>
            public BindingListView<Insurance> BindingListItems
            {
                get
                {
                    // Reading Items here creates the list first if needed, so the view wraps the
                    // same list Items returns. Because only a null view is rebuilt, the view stays
                    // bound to whichever list existed when it was first built.
                    if (Property.BindingListItems == null)
                        Property.BindingListItems = new BindingListView<Insurance>(Items);
                    return Property.BindingListItems;
                }
            }

            /// <summary>
            /// A nullable id, where null stands for a row the database has not numbered yet. It
            /// fills placeholder {0} in the select, delete and update queries.
            /// </summary>
            public int? InsuranceId
            {
                get
                {
                    return Property.InsuranceId;
                }

                // Setting null marks the record as new, so the next commit inserts it. Any
                // non-null id marks it as existing. This setter raises the dirty flag but never
                // clears it.
                set
                {
                    // Lifted comparison on int?: 5 to 7 and null to 5 both mark the record dirty,
                    // while 5 to 5 or null to null leave NeedsCommit as it was.
                    if (Property.InsuranceId != value)
                        NeedsCommit = true;
                    Property.InsuranceId = value;
                    // IsNewRecord is recomputed on every assignment, even when the id is
                    // unchanged, so it always matches the current value.
                    if (value != null)
                        IsNewRecord = false;
                    else
                        IsNewRecord = true;
                    // The notification comes after NeedsCommit and IsNewRecord are updated, so
                    // handlers see the id and both flags in their new state.
                    base.OnPropertyChanged("InsuranceId");
                }
            }

            /// <summary>
            /// Fills {1} in the select, update and delete templates and {0} in the insert template.
            /// </summary>
            public string CompanyName
            {
                get
                {
                    return Property.CompanyName;
                }

                set
                {
                    // String != compares contents, so assigning equal text leaves the record
                    // clean. The change event is raised either way.
                    if (Property.CompanyName != value)
                        NeedsCommit = true;
                    Property.CompanyName = value;
                    base.OnPropertyChanged("CompanyName");
                }
            }

            /// <summary>
            /// Maps to {2} in the id-first queries and {1} in the insert.
            /// </summary>
            public string InsuranceGroup
            {
                get
                {
                    return Property.InsuranceGroup;
                }

                set
                {
                    if (Property.InsuranceGroup != value)
                        NeedsCommit = true;
                    // The value is stored before the notification, so a handler that reads
                    // InsuranceGroup gets the new text.
                    Property.InsuranceGroup = value;
                    base.OnPropertyChanged("InsuranceGroup");
                }
            }

            /// <summary>
            /// Fills {3}, or {2} in the insert.
            /// </summary>
            public string Title
            {
                get
                {
                    return Property.Title;
                }

                // The flag records that a change happened, not that the value differs from the
                // database. Changing "A" to "B" and back to "A" leaves NeedsCommit true.
                set
                {
                    if (Property.Title != value)
                        NeedsCommit = true;
                    Property.Title = value;
                    base.OnPropertyChanged("Title");
                }
            }

            /// <summary>
            /// Maps to {4} in the id-first queries and {3} in the insert.
            /// </summary>
            public string ContactFirstName
            {
                get
                {
                    return Property.ContactFirstName;
                }

                set
                {
                    // The comparison is ordinal and case-sensitive, so changing "Ann" to "ANN"
                    // marks the record dirty.
                    if (Property.ContactFirstName != value)
                        NeedsCommit = true;
                    Property.ContactFirstName = value;
                    base.OnPropertyChanged("ContactFirstName");
                }
            }

            /// <summary>
            /// Fills {5}, or {4} in the insert.
            /// </summary>
            public string ContactLastName
            {
                get
                {
                    return Property.ContactLastName;
                }

                set
                {
                    // Null takes part in the comparison: null over "Smith" marks the record dirty,
                    // while null over null does not.
                    if (Property.ContactLastName != value)
                        NeedsCommit = true;
                    Property.ContactLastName = value;
                    base.OnPropertyChanged("ContactLastName");
                }
            }

            /// <summary>
            /// Maps to {6} in the id-first queries and {5} in the insert.
            /// </summary>
            public string AddressLine1
            {
                get
                {
                    return Property.AddressLine1;
                }

                set
                {
                    if (Property.AddressLine1 != value)
                        NeedsCommit = true;
                    Property.AddressLine1 = value;
                    base.OnPropertyChanged("AddressLine1");
                }
            }

            /// <summary>
            /// Fills {7}, or {6} in the insert. The update writes this column as well, so a null
            /// here overwrites a stored second line.
            /// </summary>
            public string AddressLine2
            {
                get
                {
                    return Property.AddressLine2;
                }

                set
                {
                    if (Property.AddressLine2 != value)
                        NeedsCommit = true;
                    Property.AddressLine2 = value;
                    base.OnPropertyChanged("AddressLine2");
                }
            }

            /// <summary>
            /// Stored as text rather than a number, so leading zeros are kept. Maps to {8}, or {7}
            /// in the insert.
            /// </summary>
            public string PostalCode
            {
                get
                {
                    return Property.PostalCode;
                }

                set
                {
                    // An empty string and null count as different values here: "" over null marks
                    // the record dirty.
                    if (Property.PostalCode != value)
                        NeedsCommit = true;
                    Property.PostalCode = value;
                    base.OnPropertyChanged("PostalCode");
                }
            }

            /// <summary>
            /// Fills {9} in the id-first queries and {8} in the insert.
            /// </summary>
            public string City
            {
                get
                {
                    return Property.City;
                }

                set
                {
                    if (Property.City != value)
                        NeedsCommit = true;
                    Property.City = value;
                    base.OnPropertyChanged("City");
                }
            }

            /// <summary>
            /// Maps to {10}, or {9} in the insert.
            /// </summary>
            public string State
            {
                get
                {
                    return Property.State;
                }

                set
                {
                    if (Property.State != value)
                        NeedsCommit = true;
                    Property.State = value;
                    base.OnPropertyChanged("State");
                }
            }

            /// <summary>
            /// Fills {11}, or {10} in the insert.
            /// </summary>
            public string Country
            {
                get
                {
                    return Property.Country;
                }

                set
                {
                    if (Property.Country != value)
                        NeedsCommit = true;
                    Property.Country = value;
                    base.OnPropertyChanged("Country");
                }
            }

            /// <summary>
            /// Maps to {12} in the id-first queries and {11} in the insert. In a select, a non-null
            /// value filters on exact equality only.
            /// </summary>
            public string PrimaryPhone
            {
                get
                {
                    return Property.PrimaryPhone;
                }

                set
                {
                    if (Property.PrimaryPhone != value)
                        NeedsCommit = true;
                    Property.PrimaryPhone = value;
                    // As in the other setters, the event is raised even when the value did not
                    // change, so bound controls refresh without the record becoming dirty.
                    base.OnPropertyChanged("PrimaryPhone");
                }
            }
        }
    }
}
