/*
 * Maps one printer-settings row to an object that tracks its own changes. It also offers static
 * helpers that read, insert, update and delete such rows by handing a query and an argument array
 * to Manager's Select, Insert, Update and Delete. The setters store into one shared Properties
 * object, mark the record dirty and raise a change notification, and PrinterId also decides
 * whether the record counts as new. The Select family turns each returned row into a Printer,
 * links them through Next and then copies that chain into a List while clearing the dirty flags.
 * Commit normalizes the text fields, then updates the row by id or inserts it and keeps the
 * returned id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using MVC;
using ConfigurationSettings;
using Equin.ApplicationFramework;

namespace UserData
{
    public partial class Manager
    {

         public partial class Printer : MVC.Model, IPrinter
        {

            /// <summary>
            /// Single store for every field value. The loaders write into it directly, which skips
            /// the setters, so loading neither marks the object dirty nor raises notifications.
            /// </summary>
            [Serializable]
            private class Properties
            {
                /// <summary>
                /// Not serialized, so after deserialization this is null and the Items getter
                /// builds a new empty list.
                /// </summary>
                [NonSerialized]
                public List<Printer> Items;
                [NonSerialized]
                public BindingListView<Printer> BindingListItems;
                /// <summary>
                /// Null means the record has not been inserted yet; the PrinterId setter keeps
                /// IsNewRecord in step with this.
                /// </summary>
                public int? PrinterId = null;
                public string WorkStation = String.Empty;
                public string PrinterName = String.Empty;
                public string LabelStyle = String.Empty;
                public bool AutoPrintAfterMix = false;
                public int AutoPrintCopyCount = 0;
            }

            [Serializable]
            private class Relations
            {
            }

            /// <summary>
            /// Created on first read and then kept, so every later read returns the same list
            /// instance.
            /// </summary>
            public List<Printer> Items
            {
                get
                {
                    if (Property.Items == null)
                        Property.Items = new List<Printer>();
                    return Property.Items;
                }
            }
            
            /// <summary>
            /// Wraps the list returned by the Items getter, so the view and Items share one
            /// instance.
            /// </summary>
            public BindingListView<Printer> BindingListItems
            {
                get
                {
                    if(Property.BindingListItems == null)
                        Property.BindingListItems = new  BindingListView<Printer>(Items);
                    return Property.BindingListItems;
                }
            }
            
            /// <summary>
            /// Assigning an id also sets IsNewRecord: a non-null id makes Commit run Update, and
            /// null makes it run Insert.
            /// </summary>
            public int? PrinterId
            {
                get { return Property.PrinterId; }
                set
                {
                    int? OrgValue = Property.PrinterId;
                    // Nullable comparison: null to 5 or 5 to null counts as a change, but null to
                    // null does not.
                    if(OrgValue != value)
                        NeedsCommit = true;
                    Property.PrinterId = value;
                    // This runs even when the value is unchanged, so assigning the same id still
                    // resets IsNewRecord.
                    if (value != null)
                        IsNewRecord = false;
                    else
                        IsNewRecord = true;
                    // Raised on every assignment, whether or not the value differed.
                    OnPropertyChanged("PrinterId");
                }
            }
            
            public string WorkStation
            {
                get { return Property.WorkStation; }
                set
                {
                    // Uses string ==, so only different text marks the record dirty. Assigning
                    // "PC1" over "PC1" leaves NeedsCommit as it was but still raises the
                    // notification.
                    if(Property.WorkStation != value)
                        NeedsCommit = true;
                    Property.WorkStation = value;
                    OnPropertyChanged("WorkStation");
                }
            }
            
            public string PrinterName
            {
                get { return Property.PrinterName; }
                set
                {
                    if(Property.PrinterName != value)
                        NeedsCommit = true;
                    Property.PrinterName = value;
                    OnPropertyChanged("PrinterName");
                }
            }
            
            public string LabelStyle
            {
                get { return Property.LabelStyle; }
                set
                {
                    if(Property.LabelStyle != value)
                        NeedsCommit = true;
                    Property.LabelStyle = value;
                    OnPropertyChanged("LabelStyle");
                }
            }
            
            public bool AutoPrintAfterMix
            {
                get { return Property.AutoPrintAfterMix; }
                set
                {
                    // Only a real change of the flag marks the record dirty.
                    if(Property.AutoPrintAfterMix != value)
                        NeedsCommit = true;
                    Property.AutoPrintAfterMix = value;
                    OnPropertyChanged("AutoPrintAfterMix");
                }
            }
            
            public int AutoPrintCopyCount
            {
                get { return Property.AutoPrintCopyCount; }
                set
                {
                    if(Property.AutoPrintCopyCount != value)
                        NeedsCommit = true;
                    Property.AutoPrintCopyCount = value;
                    OnPropertyChanged("AutoPrintCopyCount");
                }
            }
            
            /// <summary>
            /// Starts true, so Commit inserts a freshly constructed printer. The loaders set it
            /// false for rows read from the database.
            /// </summary>
            private bool IsNewRecord = true;
            /// <summary>
            /// Starts true. The loaders clear it after filling a row, Commit clears it before
            /// writing, and any setter that receives a different value sets it again.
            /// </summary>
            public bool NeedsCommit = true;
            /// <summary>
            /// Link that the static loaders use to chain their results; after loading, it still
            /// points to the next object of the same load.
            /// </summary>
            public Printer Next = null;

            private Properties Property = new Properties();
            private Relations Relation = new Relations();
            /// <summary>
            /// While this is set, Commit returns immediately, so a nested call on the same object
            /// does nothing.
            /// </summary>
            private bool Committing = false;
            
            /// <summary>
            /// A call with no arguments binds to this constructor rather than to the all-optional
            /// overload, so it keeps the defaults from Properties.
            /// </summary>
            public Printer()
            {
            }
            
            /// <summary>
            /// Writes straight into Property, bypassing the setters, so no notifications fire.
            /// NeedsCommit and IsNewRecord keep their initial true values, so the first Commit
            /// inserts the row.
            /// </summary>
            public Printer(string WorkStation = "", string PrinterName = "", string LabelStyle = "", bool AutoPrintAfterMix = false, int AutoPrintCopyCount = 0)
            {
                this.Property.WorkStation = WorkStation;
                this.Property.PrinterName = PrinterName;
                this.Property.LabelStyle = LabelStyle;
                this.Property.AutoPrintAfterMix = AutoPrintAfterMix;
                this.Property.AutoPrintCopyCount = AutoPrintCopyCount;
            }

            /// <summary>
            /// Expected type of each result column, in the order the loaders read Row[0] to Row[5]:
            /// the id, three strings, the flag and the copy count.
            /// </summary>
            static System.Type[] ColumnTypes = new System.Type[]
            {
                typeof(int),typeof(string),typeof(string),typeof(string),typeof(bool),typeof(int)
            };

            /// <summary>
            /// Filter values for Select; each field goes to the query in the same position as its
            /// column, and fields that are not set stay null.
            /// </summary>
            public class SelectParams
            {
                public int? PrinterId = null;
                public string WorkStation = null;
                public string PrinterName = null;
                public string LabelStyle = null;
                public bool? AutoPrintAfterMix = null;
                public int? AutoPrintCopyCount = null;
            }
            
            /// <summary>
            /// Unpacks the parameter object and then builds its result the same way as the other
            /// loaders.
            /// </summary>
            public static List<Printer> Select(SelectParams sp)
            {
                int? PrinterId = sp.PrinterId;
                string WorkStation = sp.WorkStation;
                string PrinterName = sp.PrinterName;
                string LabelStyle = sp.LabelStyle;
                bool? AutoPrintAfterMix = sp.AutoPrintAfterMix;
                int? AutoPrintCopyCount = sp.AutoPrintCopyCount;

                // The argument order must stay as it is, because it lines up with the query's
                // placeholders and with ColumnTypes.
                List<object[]> Rows = Manager.Select(SelectQuery, ColumnTypes , new object[]{PrinterId, WorkStation, PrinterName, LabelStyle, AutoPrintAfterMix, AutoPrintCopyCount});

                // head_Printer keeps the first object so the chain can be walked once all rows are
                // read; it stays null when no row comes back.
                Printer head_Printer = null;
                Printer current_Printer = null;
                foreach(object[] Row in Rows)
                {
                    // The first row starts the chain; each later row is attached to the previous
                    // object's Next.
                    if(current_Printer == null)
                    {
                        head_Printer = new Printer();
                        current_Printer = head_Printer;
                    }
                    else
                    {
                        current_Printer.Next = new Printer();
                        current_Printer = current_Printer.Next;
                    }
                        
                    // Fields are written to Property, not through the setters. Each cast relies on
                    // the column at that index having the type listed in ColumnTypes, or it
                    // throws.
                    current_Printer.IsNewRecord = false;
                    current_Printer.Property.PrinterId = (int)Row[0];
                    current_Printer.Property.WorkStation = (string)Row[1];
                    current_Printer.Property.PrinterName = (string)Row[2];
                    current_Printer.Property.LabelStyle = (string)Row[3];
                    current_Printer.Property.AutoPrintAfterMix = (bool)Row[4];
                    current_Printer.Property.AutoPrintCopyCount = (int)Row[5];
                }

                // Walks the chain into a list and clears NeedsCommit, which every new Printer
                // starts with. For three rows the result holds three printers in row order, each
                // with IsNewRecord and NeedsCommit false; for no rows it is an empty list.
                List<Printer> Result = new List<Printer>();
                while(head_Printer != null)
                {
                    head_Printer.NeedsCommit = false; 
                    Result.Add(head_Printer);
                    head_Printer = head_Printer.Next;
                }
                return Result;
            }

            /// <summary>
            /// Reads every matching row and chains them like Select, but returns only the head,
            /// with the other rows reachable through Next. Returns null when nothing matches.
            /// </summary>
            public static Printer SelectFirst(int? PrinterId = null, string WorkStation = null, string PrinterName = null, string LabelStyle = null, bool? AutoPrintAfterMix = null, int? AutoPrintCopyCount = null)
            {
                List<object[]> Rows = Manager.Select(SelectQuery, ColumnTypes , new object[]{PrinterId, WorkStation, PrinterName, LabelStyle, AutoPrintAfterMix, AutoPrintCopyCount});

                Printer head_Printer = null;
                Printer current_Printer = null;
                foreach(object[] Row in Rows)
                {
            
                    if(current_Printer == null)
                    {
                        head_Printer = new Printer();
                        current_Printer = head_Printer;
                    }
                    else
                    {
                        current_Printer.Next = new Printer();
                        current_Printer = current_Printer.Next;
                    }
                        
                    current_Printer.IsNewRecord = false;
                    current_Printer.Property.PrinterId = (int)Row[0];
                    current_Printer.Property.WorkStation = (string)Row[1];
                    current_Printer.Property.PrinterName = (string)Row[2];
                    current_Printer.Property.LabelStyle = (string)Row[3];
                    current_Printer.Property.AutoPrintAfterMix = (bool)Row[4];
                    current_Printer.Property.AutoPrintCopyCount = (int)Row[5];
                }

                // Only the returned head has its dirty flag cleared here.
                if(head_Printer != null)
                    head_Printer.NeedsCommit = false;
                return head_Printer;
            }
            
            /// <summary>
            /// Runs a query supplied by the caller with the same six arguments. Its result columns
            /// must match ColumnTypes in order and type, or the casts below throw.
            /// </summary>
            public static List<Printer> SelectWithQuery(string query, int? PrinterId = null, string WorkStation = null, string PrinterName = null, string LabelStyle = null, bool? AutoPrintAfterMix = null, int? AutoPrintCopyCount = null)
            {
                List<object[]> Rows = Manager.Select(query, ColumnTypes , new object[]{PrinterId, WorkStation, PrinterName, LabelStyle, AutoPrintAfterMix, AutoPrintCopyCount});

                Printer head_Printer = null;
                Printer current_Printer = null;
                foreach(object[] Row in Rows)
                {
            
                    if(current_Printer == null)
                    {
                        head_Printer = new Printer();
                        current_Printer = head_Printer;
                    }
                    else
                    {
                        current_Printer.Next = new Printer();
                        current_Printer = current_Printer.Next;
                    }
                        
                    current_Printer.Property.PrinterId = (int)Row[0];
                    current_Printer.Property.WorkStation = (string)Row[1];
                    current_Printer.Property.PrinterName = (string)Row[2];
                    current_Printer.Property.LabelStyle = (string)Row[3];
                    current_Printer.Property.AutoPrintAfterMix = (bool)Row[4];
                    current_Printer.Property.AutoPrintCopyCount = (int)Row[5];
                }

                List<Printer> Result = new List<Printer>();
                while(head_Printer != null)
                {
                    // In this method IsNewRecord is cleared while the chain is walked, not while
                    // each row is filled; each returned object ends up with the same flags as in
                    // Select.
                    head_Printer.IsNewRecord = false;
                    head_Printer.NeedsCommit = false; 
                    Result.Add(head_Printer);
                    head_Printer = head_Printer.Next;
                }
                return Result;
            }
            
            /// <summary>
            /// will return Null if not found other wise will return a Printer object.
            /// </summary>
            public static Printer SelectOne(int PrinterId)
            {

                // Only the id is given; the other five criteria are passed as null. If several
                // rows came back, the first is returned.
                List<object[]> Rows = Manager.Select(SelectQuery, ColumnTypes , new object[]{PrinterId, null, null, null, null, null});

                Printer head_Printer = null;
                Printer current_Printer = null;
                foreach(object[] Row in Rows)
                {
                    if(current_Printer == null)
                    {
                        head_Printer = new Printer();
                        current_Printer = head_Printer;
                    }
                    else
                    {
                        current_Printer.Next = new Printer();
                        current_Printer = current_Printer.Next;
                    }
                        
                    current_Printer.IsNewRecord = false;
                    current_Printer.Property.PrinterId = (int)Row[0];
                    current_Printer.Property.WorkStation = (string)Row[1];
                    current_Printer.Property.PrinterName = (string)Row[2];
                    current_Printer.Property.LabelStyle = (string)Row[3];
                    current_Printer.Property.AutoPrintAfterMix = (bool)Row[4];
                    current_Printer.Property.AutoPrintCopyCount = (int)Row[5];
                }

                if(head_Printer != null)
                    head_Printer.NeedsCommit = false;
                return head_Printer;
            }



            /// <summary>
            /// Passes the six criteria in column order to the delete query and returns
            /// Manager.Delete's result unchanged.
            /// </summary>
            public static int Delete(int? PrinterId = null, string WorkStation = null, string PrinterName = null, string LabelStyle = null, bool? AutoPrintAfterMix = null, int? AutoPrintCopyCount = null)
            {
                return Manager.Delete(DeleteQuery, new object[]{PrinterId, WorkStation, PrinterName, LabelStyle, AutoPrintAfterMix, AutoPrintCopyCount});
            }

            /// <summary>
            /// Takes no id. Commit stores the value returned here as the new PrinterId.
            /// </summary>
            public static int Insert(string WorkStation = null, string PrinterName = null, string LabelStyle = null, bool? AutoPrintAfterMix = null, int? AutoPrintCopyCount = null)
            {
                return Manager.Insert(InsertQuery, new object[]{WorkStation, PrinterName, LabelStyle, AutoPrintAfterMix, AutoPrintCopyCount});
            }

            /// <summary>
            /// The id comes first, in the same position as in Delete and Select.
            /// </summary>
            public static int Update(int? PrinterId = null, string WorkStation = null, string PrinterName = null, string LabelStyle = null, bool? AutoPrintAfterMix = null, int? AutoPrintCopyCount = null)
            {
                return Manager.Update(UpdateQuery, new object[]{PrinterId, WorkStation, PrinterName, LabelStyle, AutoPrintAfterMix, AutoPrintCopyCount});
            }

            public void Commit()
            {
                
                if(Committing)
                    return;

                // An existing record is written only when dirty, but a new record is always
                // written, even with NeedsCommit false.
                if(!IsNewRecord && !NeedsCommit)
                    return;

                // Both flags are set before any write, so a nested Commit sees Committing and
                // returns.
                NeedsCommit = false;
                Committing = true;




                // A null text becomes empty, so the write receives an empty string rather than
                // null.
                if(WorkStation == null)
                    WorkStation = String.Empty;

                // Longer text is cut through the setter, which raises PropertyChanged. For
                // example, a 60-character workstation keeps its first 50 characters.
                if(WorkStation != null && WorkStation.Length > 50)
                    WorkStation = WorkStation.Substring(0, 50);


                if(PrinterName == null)
                    PrinterName = String.Empty;

                // Printer and label names are cut at 150 characters.
                if(PrinterName != null && PrinterName.Length > 150)
                    PrinterName = PrinterName.Substring(0, 150);


                if(LabelStyle == null)
                    LabelStyle = String.Empty;

                if(LabelStyle != null && LabelStyle.Length > 150)
                    LabelStyle = LabelStyle.Substring(0, 150);




                try
                {
                // The branch follows IsNewRecord: existing rows are updated by id, and new ones
                // are inserted.
                if(!IsNewRecord)
                {
                    Update(Property.PrinterId, Property.WorkStation, Property.PrinterName, Property.LabelStyle, Property.AutoPrintAfterMix, Property.AutoPrintCopyCount);
                }
                else
                {
                    // The insert's return value becomes the id without a notification. The object
                    // then counts as existing, so a later Commit updates instead of inserting
                    // again.
                    Property.PrinterId = Insert(Property.WorkStation, Property.PrinterName, Property.LabelStyle, Property.AutoPrintAfterMix, Property.AutoPrintCopyCount);
                    IsNewRecord=false;
                }
                }
                catch
                {
                    // On failure the record is marked dirty again, so a later Commit tries the
                    // write again, and the exception is rethrown to the caller.
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    // Clears the guard after both success and failure, so the object can be
                    // committed again.
                    Committing = false;
                }
            }
        }

        
    }
}
