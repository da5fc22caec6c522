/*
 * Maps rows of the LabelMessage table, an id and a message text, to change-tracked objects. Static
 * methods fill SQL templates and pass them, with argument arrays, to Manager's Select, Insert,
 * Update and Delete. Each select builds records linked through Next and marks them as stored and
 * unchanged. Setters mark the record dirty, and Commit normalizes the message, then updates the
 * row, or inserts it and keeps the returned id.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using MVC;
using Equin.ApplicationFramework;

namespace UserData
{
public partial class Manager
{
  [Serializable]
  public class LabelMessage : Model , ILabelMessage
  {
    /// <summary>
    /// A null argument makes its clause true; Message is matched by exact equality, so
    /// SelectFirst(null, "Done") finds the first row whose text is exactly that.
    /// </summary>
    internal const string IdsQuery = "\r\nSELECT\r\nLabelMessageId\r\nFROM\r\n[LabelMessage]\r\nWHERE\r\n({0} is null OR [LabelMessageId] = {0})\r\n AND ({1} is null OR [Message] = {1})\r\n";
    internal const string DeleteQuery = "\r\nDELETE FROM [LabelMessage] WHERE\r\n({0} is null OR [LabelMessageId] = {0})\r\n AND ({1} is null OR [Message] = {1})\r\n";
    internal const string InsertQuery = "\r\nINSERT INTO [LabelMessage]\r\n([Message])\r\nVALUES\r\n(\r\n{0}\r\n)\r\n\r\n";
    internal const string UpdateQuery = "\r\nUPDATE [LabelMessage] SET\r\n[Message] = {1}\r\nWHERE\r\n([LabelMessageId] = {0})\r\n";
    internal const string SelectQuery = "\r\nSELECT\r\n[LabelMessageId]\r\n,[Message]\r\nFROM\r\n[LabelMessage]\r\nWHERE\r\n({0} is null OR [LabelMessageId] = {0})\r\n AND ({1} is null OR [Message] = {1})\r\n";
    /// <summary>
    /// Created on first read; the selects never fill it, and it is not serialized.
    /// </summary>
    public List<Manager.LabelMessage> Items { get { if(Property.Items == null) Property.Items = new List<Manager.LabelMessage>(); return Property.Items; } }
    /// <summary>
    /// Wraps the list from Items, which creates it when needed.
    /// </summary>
    public BindingListView<Manager.LabelMessage> BindingListItems { get { if(Property.BindingListItems == null) Property.BindingListItems = new BindingListView<Manager.LabelMessage>(Items); return Property.BindingListItems; } }
    public int? LabelMessageId { get { return Property.LabelMessageId; }
      // A non-null id makes Commit update that row, and null makes it insert a new one.
      set { if(Property.LabelMessageId != value) NeedsCommit = true; Property.LabelMessageId = value; if(value != null) IsNewRecord = false; else IsNewRecord = true; OnPropertyChanged("LabelMessageId"); } }
    public string Message { get { return Property.Message; }
      set { if(Property.Message != value) NeedsCommit = true; Property.Message = value; OnPropertyChanged("Message"); } }
    private bool IsNewRecord = true;
    public bool NeedsCommit = true;
    public Manager.LabelMessage Next = null;
    private Properties Property = new Properties();
    private Relations Relation = new Relations();
    private bool Committing = false;

    // Constructors
    public LabelMessage()
    {
    }
    /// <summary>
    /// Sets the backing field directly, so no change notification is raised and the record stays
    /// new and dirty.
    /// </summary>
    public LabelMessage(string Message = "")
    {
      Property.Message = Message;
    }

    // Selects
    public static List<Manager.LabelMessage> Select(SelectParams sp)
    { int? LabelMessageId = sp.LabelMessageId;
      string Message = sp.Message;
      var Rows = Manager.Select(SelectQuery,ColumnTypes
        ,new object[]{LabelMessageId, Message});
      Manager.LabelMessage First = null;
      Manager.LabelMessage Last = null;
      foreach(var R in Rows)
      { if(Last == null) { First = new Manager.LabelMessage(); Last = First; }
        else { Last.Next = new Manager.LabelMessage(); Last = Last.Next; }
        // Values go into Property, so the setters do not fire; the loop below clears NeedsCommit
        // on each record.
        Last.IsNewRecord = false;
        Last.Property.LabelMessageId = (int)R[0];
        Last.Property.Message = (string)R[1]; 
      }
      var MList = new List<Manager.LabelMessage>(); 
      // Walks the Next chain into a list in row order.
      while(First != null) { First.NeedsCommit = false; MList.Add(First); First = First.Next; }
      return MList;
    }
    /// <summary>
    /// Returns the head of the chain, or null when nothing matches; any further rows hang off Next.
    /// </summary>
    public static Manager.LabelMessage SelectFirst(int? LabelMessageId = null
      , string Message = null)
    { var Rows = Manager.Select(SelectQuery,ColumnTypes
        ,new object[]{LabelMessageId, Message});
      Manager.LabelMessage First = null;
      Manager.LabelMessage Last = null;
      foreach(var R in Rows)
      { if(Last == null) { First = new Manager.LabelMessage(); Last = First; }
        else { Last.Next = new Manager.LabelMessage(); Last = Last.Next; }
        Last.IsNewRecord = false;
        Last.Property.LabelMessageId = (int)R[0];
        Last.Property.Message = (string)R[1]; 
      }
      if(First != null) First.NeedsCommit = false;
      if(First != null) return First; else return null;
    }
    /// <summary>
    /// Records built here count as stored rows, so committing them updates those rows.
    /// </summary>
    public static List<Manager.LabelMessage> SelectWithQuery(string query
      ,int? LabelMessageId = null
      , string Message = null)
    { var Rows = Manager.Select(query,ColumnTypes
        ,new object[]{LabelMessageId, Message});
      // The query must return an int id and then a string message, since rows are read by index.
      Manager.LabelMessage First = null;
      Manager.LabelMessage Last = null;
      foreach(var R in Rows)
      { if(Last == null) { First = new Manager.LabelMessage(); Last = First; }
        else { Last.Next = new Manager.LabelMessage(); Last = Last.Next; }
        Last.IsNewRecord = false;
        Last.Property.LabelMessageId = (int)R[0];
        Last.Property.Message = (string)R[1]; 
      }
      var MList = new List<Manager.LabelMessage>(); 
      while(First != null) { First.NeedsCommit = false; MList.Add(First); First = First.Next; }
      return MList;
    }
    /// <summary>
    /// Filters only by id and returns null if the id is not found.
    /// </summary>
    public static Manager.LabelMessage SelectOne(int LabelMessageId)
    { var Rows = Manager.Select(SelectQuery,ColumnTypes
        ,new object[]{LabelMessageId, null});
      Manager.LabelMessage First = null;
      Manager.LabelMessage Last = null;
      foreach(var R in Rows)
      { if(Last == null) { First = new Manager.LabelMessage(); Last = First; }
        else { Last.Next = new Manager.LabelMessage(); Last = Last.Next; }
        Last.IsNewRecord = false;
        Last.Property.LabelMessageId = (int)R[0];
        Last.Property.Message = (string)R[1]; 
      }
      if(First != null) First.NeedsCommit = false;
      return First;
    }
    /// <summary>
    /// All-null arguments make every clause true, so every row is deleted.
    /// </summary>
    public static int Delete(int? LabelMessageId = null
      , string Message = null)
    { return Manager.Delete(DeleteQuery, new object[]{LabelMessageId, Message}); }
    /// <summary>
    /// Commit keeps the returned int as the new LabelMessageId.
    /// </summary>
    public static int Insert(string Message = null)
    { return Manager.Insert(InsertQuery, new object[]{Message}); }
    public static int Update(int? LabelMessageId = null
      , string Message = null)
    { return Manager.Update(UpdateQuery, new object[]{LabelMessageId, Message}); }
    public void Commit()
    {
      // Returns at once on a nested call made while this record is committing.
      if(Committing) return;
      // Clears the flags before writing; if the write throws, the record is marked dirty again and
      // Committing is cleared, so a later commit retries.
      if(IsNewRecord == false && NeedsCommit == false) return; NeedsCommit = false; Committing = true;
      try {
      // Null becomes an empty string, and text over 200 characters is cut to its first 200, so a
      // 250-character message is stored as 200; both changes go through the setter.
      if(Message == null) Message = string.Empty; if(Message != null && Message.Length > 200) Message = Message.Substring(0,200);
      // The insert result becomes the id through Property, which skips the id setter's side
      // effects.
      if(IsNewRecord == false) { Update(LabelMessageId, Message); } else
      { Property.LabelMessageId = Insert( Message); IsNewRecord = false; }
      } catch { NeedsCommit = true; throw; } finally { Committing = false; }
    }
    /// <summary>
    /// Types of the id and message columns, in SELECT order.
    /// </summary>
    private static Type[] ColumnTypes = new Type[]{typeof(int), typeof(string)};
    [Serializable]
    private class Properties
    {
      /// <summary>
      /// Left out of serialization; only the id and the message are kept.
      /// </summary>
      [NonSerialized]
      public List<Manager.LabelMessage> Items;
      [NonSerialized]
      public BindingListView<Manager.LabelMessage> BindingListItems;

      public int? LabelMessageId = null;
      /// <summary>
      /// Defaults to empty, so a record made with the parameterless constructor commits an empty
      /// message.
      /// </summary>
      public string Message = string.Empty;
    }

    /// <summary>
    /// Has no members, since LabelMessage caches no related records.
    /// </summary>
    [Serializable]
    private class Relations
    {
    }


    /// <summary>
    /// Filters for Select; a null field matches any value.
    /// </summary>
    public class SelectParams
    {

      public int? LabelMessageId = null;
      public string Message = null;
    }
  }
}
}
