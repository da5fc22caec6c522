/*
 * Maps rows of the JobPanelTemplate table, which links a job panel to a template, to
 * change-tracked objects. Static methods fill SQL templates and pass them, with an argument array,
 * to Manager's Select, Insert, Update and Delete. Every select builds records linked through Next
 * and marks them as stored and unchanged. Property setters mark the record dirty, and the JobPanel
 * and Template properties load and cache their related records on first read. Commit saves cached
 * related records first, copies their ids into the foreign keys, then updates or inserts this row.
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
  public class JobPanelTemplate : Model , IJobPanelTemplate
  {
    /// <summary>
    /// In each filter a null argument makes its clause true, so it matches any value; for example,
    /// passing only JobPanelId 5 returns every template link of panel 5.
    /// </summary>
    internal const string IdsQuery = "\r\nSELECT\r\nJobPanelTemplateId\r\nFROM\r\n[JobPanelTemplate]\r\nWHERE\r\n({0} is null OR [JobPanelTemplateId] = {0})\r\n AND ({1} is null OR [JobPanelId] = {1})\r\n AND ({2} is null OR [TemplateId] = {2})\r\n";
    internal const string DeleteQuery = "\r\nDELETE FROM [JobPanelTemplate] WHERE\r\n({0} is null OR [JobPanelTemplateId] = {0})\r\n AND ({1} is null OR [JobPanelId] = {1})\r\n AND ({2} is null OR [TemplateId] = {2})\r\n";
    internal const string InsertQuery = "\r\nINSERT INTO [JobPanelTemplate]\r\n([JobPanelId]\r\n,[TemplateId])\r\nVALUES\r\n(\r\n{0}\r\n,{1}\r\n)\r\n\r\n";
    /// <summary>
    /// The id fills {0} in the WHERE clause and the two foreign keys fill {1} and {2}, matching
    /// Update's argument order.
    /// </summary>
    internal const string UpdateQuery = "\r\nUPDATE [JobPanelTemplate] SET\r\n[JobPanelId] = {1}\r\n,[TemplateId] = {2}\r\nWHERE\r\n([JobPanelTemplateId] = {0})\r\n";
    internal const string SelectQuery = "\r\nSELECT\r\n[JobPanelTemplateId]\r\n,[JobPanelId]\r\n,[TemplateId]\r\nFROM\r\n[JobPanelTemplate]\r\nWHERE\r\n({0} is null OR [JobPanelTemplateId] = {0})\r\n AND ({1} is null OR [JobPanelId] = {1})\r\n AND ({2} is null OR [TemplateId] = {2})\r\n";
    /// <summary>
    /// Created on first read and kept in Property; none of the selects fill it, and it is not
    /// serialized.
    /// </summary>
    public List<Manager.JobPanelTemplate> Items { get { if(Property.Items == null) Property.Items = new List<Manager.JobPanelTemplate>(); return Property.Items; } }
    /// <summary>
    /// Wraps the Items getter, so the list is created first if Items has not been read yet.
    /// </summary>
    public BindingListView<Manager.JobPanelTemplate> BindingListItems { get { if(Property.BindingListItems == null) Property.BindingListItems = new BindingListView<Manager.JobPanelTemplate>(Items); return Property.BindingListItems; } }
    public int? JobPanelTemplateId { get { return Property.JobPanelTemplateId; }
      // Assigning an id makes Commit update that row, and assigning null makes Commit insert a new
      // one.
      set { if(Property.JobPanelTemplateId != value) NeedsCommit = true; Property.JobPanelTemplateId = value; if(value != null) IsNewRecord = false; else IsNewRecord = true; OnPropertyChanged("JobPanelTemplateId"); } }
    public int JobPanelId { get { return Property.JobPanelId; }
      set { if(Property.JobPanelId != value) NeedsCommit = true; Property.JobPanelId = value; OnPropertyChanged("JobPanelId"); } }
    public int TemplateId { get { return Property.TemplateId; }
      set { if(Property.TemplateId != value) NeedsCommit = true; Property.TemplateId = value; OnPropertyChanged("TemplateId"); } }
    /// <summary>
    /// Copies the foreign key from a panel without caching the object; a null panel, or one without
    /// an id, throws.
    /// </summary>
    public Manager.JobPanel Set_JobPanelId { set { NeedsCommit = true; if(value != null && value.JobPanelId != null) JobPanelId = (int)value.JobPanelId; else throw new System.Exception("Assignment of Null Foreign Key"); } }
    public Manager.Template Set_TemplateId { set { NeedsCommit = true; if(value != null && value.TemplateId != null) TemplateId = (int)value.TemplateId; else throw new System.Exception("Assignment of Null Foreign Key"); } }
    /// <summary>
    /// Loads the panel by JobPanelId on first read and caches it; with JobPanelId 0 it caches a new
    /// empty JobPanel, which Commit later saves and links.
    /// </summary>
    public Manager.JobPanel JobPanel
    { get { if(Relation.JobPanel != null) return Relation.JobPanel;
      else { if(JobPanelId != 0) { Relation.JobPanel = Manager.JobPanel.SelectOne(JobPanelId); } else { Relation.JobPanel = new Manager.JobPanel(); } return Relation.JobPanel; } }
      // The value must not be null, since its id is read; a panel without an id resets JobPanelId
      // to 0 until Commit saves it.
      set { if(Relation.JobPanel != value) NeedsCommit = true; Relation.JobPanel = value;
        if(value.JobPanelId != null)
        { if(JobPanelId != (int)value.JobPanelId) NeedsCommit = true; JobPanelId = (int)value.JobPanelId; }
        else { JobPanelId = 0;} } }
    /// <summary>
    /// Same lazy load and caching as JobPanel, keyed by TemplateId.
    /// </summary>
    public Manager.Template Template
    { get { if(Relation.Template != null) return Relation.Template;
      else { if(TemplateId != 0) { Relation.Template = Manager.Template.SelectOne(TemplateId); } else { Relation.Template = new Manager.Template(); } return Relation.Template; } }
      set { if(Relation.Template != value) NeedsCommit = true; Relation.Template = value;
        if(value.TemplateId != null)
        { if(TemplateId != (int)value.TemplateId) NeedsCommit = true; TemplateId = (int)value.TemplateId; }
        else { TemplateId = 0;} } }
    /// <summary>
    /// True until the record gets an id from a select, an insert or the id setter; Commit chooses
    /// between insert and update by it.
    /// </summary>
    private bool IsNewRecord = true;
    public bool NeedsCommit = true;
    /// <summary>
    /// Links records while a select builds its results; SelectFirst leaves the later rows reachable
    /// only through this chain.
    /// </summary>
    public Manager.JobPanelTemplate Next = null;
    private Properties Property = new Properties();
    private Relations Relation = new Relations();
    /// <summary>
    /// Set for the length of Commit, so a nested call back into Commit on this record returns at
    /// once.
    /// </summary>
    private bool Committing = false;

    // Constructors
    public JobPanelTemplate()
    {
    }
    /// <summary>
    /// Writes the backing fields directly, so no change notification is raised and the record stays
    /// new and dirty by the field defaults.
    /// </summary>
    public JobPanelTemplate(int JobPanelId = 0, int TemplateId = 0)
    {
      Property.JobPanelId = JobPanelId;
      Property.TemplateId = TemplateId;
    }

    // Selects
    public static List<Manager.JobPanelTemplate> Select(SelectParams sp)
    { int? JobPanelTemplateId = sp.JobPanelTemplateId;
      int? JobPanelId = sp.JobPanelId;
      int? TemplateId = sp.TemplateId;
      // ColumnTypes is passed in the same column order as the SELECT list.
      var Rows = Manager.Select(SelectQuery,ColumnTypes
        ,new object[]{JobPanelTemplateId, JobPanelId, TemplateId});
      Manager.JobPanelTemplate First = null;
      Manager.JobPanelTemplate Last = null;
      foreach(var R in Rows)
      { if(Last == null) { First = new Manager.JobPanelTemplate(); Last = First; }
        else { Last.Next = new Manager.JobPanelTemplate(); Last = Last.Next; }
        // Values go into Property rather than through the setters, so no notifications fire and
        // NeedsCommit keeps its default until it is cleared below.
        Last.IsNewRecord = false;
        // Column indexes follow the SELECT list: id, JobPanelId, TemplateId.
        Last.Property.JobPanelTemplateId = (int)R[0];
        Last.Property.JobPanelId = (int)R[1];
        Last.Property.TemplateId = (int)R[2]; 
      }
      var MList = new List<Manager.JobPanelTemplate>(); 
      // Walks the Next chain into a list and clears NeedsCommit, so a freshly loaded record is not
      // rewritten by Commit.
      while(First != null) { First.NeedsCommit = false; MList.Add(First); First = First.Next; }
      return MList;
    }
    public static Manager.JobPanelTemplate SelectFirst(int? JobPanelTemplateId = null
      , int? JobPanelId = null
      , int? TemplateId = null)
    { var Rows = Manager.Select(SelectQuery,ColumnTypes
        ,new object[]{JobPanelTemplateId, JobPanelId, TemplateId});
      Manager.JobPanelTemplate First = null;
      Manager.JobPanelTemplate Last = null;
      foreach(var R in Rows)
      { if(Last == null) { First = new Manager.JobPanelTemplate(); Last = First; }
        else { Last.Next = new Manager.JobPanelTemplate(); Last = Last.Next; }
        Last.IsNewRecord = false;
        Last.Property.JobPanelTemplateId = (int)R[0];
        Last.Property.JobPanelId = (int)R[1];
        Last.Property.TemplateId = (int)R[2]; 
      }
      // Builds the whole chain but returns only its head, or null when no row matches.
      if(First != null) First.NeedsCommit = false;
      if(First != null) return First; else return null;
    }
    /// <summary>
    /// The caller's query must return three int columns in this order, since rows are read by
    /// index, and it receives the same three arguments.
    /// </summary>
    public static List<Manager.JobPanelTemplate> SelectWithQuery(string query
      ,int? JobPanelTemplateId = null
      , int? JobPanelId = null
      , int? TemplateId = null)
    { var Rows = Manager.Select(query,ColumnTypes
        ,new object[]{JobPanelTemplateId, JobPanelId, TemplateId});
      Manager.JobPanelTemplate First = null;
      Manager.JobPanelTemplate Last = null;
      // As in the other selects, loaded rows are not new, so Commit on these records updates.
      foreach(var R in Rows)
      { if(Last == null) { First = new Manager.JobPanelTemplate(); Last = First; }
        else { Last.Next = new Manager.JobPanelTemplate(); Last = Last.Next; }
        Last.IsNewRecord = false;
        Last.Property.JobPanelTemplateId = (int)R[0];
        Last.Property.JobPanelId = (int)R[1];
        Last.Property.TemplateId = (int)R[2]; 
      }
      var MList = new List<Manager.JobPanelTemplate>(); 
      while(First != null) { First.NeedsCommit = false; MList.Add(First); First = First.Next; }
      return MList;
    }
    /// <summary>
    /// Filters only by id and returns null when the id is not found.
    /// </summary>
    public static Manager.JobPanelTemplate SelectOne(int JobPanelTemplateId)
    { var Rows = Manager.Select(SelectQuery,ColumnTypes
        ,new object[]{JobPanelTemplateId, null, null});
      Manager.JobPanelTemplate First = null;
      Manager.JobPanelTemplate Last = null;
      foreach(var R in Rows)
      { if(Last == null) { First = new Manager.JobPanelTemplate(); Last = First; }
        else { Last.Next = new Manager.JobPanelTemplate(); Last = Last.Next; }
        Last.IsNewRecord = false;
        Last.Property.JobPanelTemplateId = (int)R[0];
        Last.Property.JobPanelId = (int)R[1];
        Last.Property.TemplateId = (int)R[2]; 
      }
      if(First != null) First.NeedsCommit = false;
      return First;
    }
    /// <summary>
    /// With all arguments null every clause is true, so all rows are deleted; the result is
    /// whatever Manager.Delete returns.
    /// </summary>
    public static int Delete(int? JobPanelTemplateId = null
      , int? JobPanelId = null
      , int? TemplateId = null)
    { return Manager.Delete(DeleteQuery, new object[]{JobPanelTemplateId, JobPanelId, TemplateId}); }
    /// <summary>
    /// Commit stores the returned int as the new JobPanelTemplateId.
    /// </summary>
    public static int Insert(int? JobPanelId = null
      , int? TemplateId = null)
    { return Manager.Insert(InsertQuery, new object[]{JobPanelId, TemplateId}); }
    public static int Update(int? JobPanelTemplateId = null
      , int? JobPanelId = null
      , int? TemplateId = null)
    { return Manager.Update(UpdateQuery, new object[]{JobPanelTemplateId, JobPanelId, TemplateId}); }
    public void Commit()
    {
      if(Committing) return;

      // A clean record is still saved when a cached related record is dirty, so changes made
      // through the relations get written.
      if(NeedsCommit == false && Relation.JobPanel != null)
      { if(Relation.JobPanel.NeedsCommit)
        { NeedsCommit = true; } }

      if(NeedsCommit == false && Relation.Template != null)
      { if(Relation.Template.NeedsCommit)
        { NeedsCommit = true; } }

      // A stored, unchanged record needs no write, while a new record is always written.
      if(IsNewRecord == false && NeedsCommit == false) return; NeedsCommit = false; Committing = true;
      try {
      // The related panel is saved first so its id exists before this row refers to it; if none is
      // cached and JobPanelId is 0, reading JobPanel creates an empty panel, which is saved and
      // linked.
      if(Relation.JobPanel != null) { this.JobPanel.Commit(); JobPanelId = (int)this.JobPanel.JobPanelId; }
        else if(JobPanelId == 0 && this.JobPanel != null) { this.JobPanel.Commit(); JobPanelId = (int)this.JobPanel.JobPanelId; }
      if(Relation.Template != null) { this.Template.Commit(); TemplateId = (int)this.Template.TemplateId; }
        else if(TemplateId == 0 && this.Template != null) { this.Template.Commit(); TemplateId = (int)this.Template.TemplateId; }
      // For a new record the insert result becomes the id through Property, which skips the id
      // setter's side effects.
      if(IsNewRecord == false) { Update(JobPanelTemplateId, JobPanelId, TemplateId); } else
      { Property.JobPanelTemplateId = Insert( JobPanelId, TemplateId); IsNewRecord = false; }
      } catch { NeedsCommit = true; throw; } finally { Committing = false; }
    }
    /// <summary>
    /// Column types in SELECT order, shared by all the select methods.
    /// </summary>
    private static Type[] ColumnTypes = new Type[]{typeof(int), typeof(int), typeof(int)};
    [Serializable]
    private class Properties
    {
      /// <summary>
      /// Only the column values are serialized; the cached lists are left out.
      /// </summary>
      [NonSerialized]
      public List<Manager.JobPanelTemplate> Items;
      [NonSerialized]
      public BindingListView<Manager.JobPanelTemplate> BindingListItems;
      /// <summary>
      /// 0 means no related record: the JobPanel and Template getters then create empty records
      /// instead of loading one.
      /// </summary>
      public int JobPanelId = 0;
      public int TemplateId = 0;

      public int? JobPanelTemplateId = null;
    }

    [Serializable]
    private class Relations
    {

      /// <summary>
      /// Filled by the JobPanel and Template properties; Commit saves whichever is set.
      /// </summary>
      public Manager.JobPanel JobPanel = null;
      public Manager.Template Template = null;
    }


    /// <summary>
    /// Filters for Select; a null field matches any value.
    /// </summary>
    public class SelectParams
    {

      public int? JobPanelTemplateId = null;
      public int? JobPanelId = null;
      public int? TemplateId = null;
    }
  }
}
}
