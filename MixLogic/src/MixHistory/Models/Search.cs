/*
 * Bindable model for the mix history search criteria, bound to the Search view's controls and read
 * by SearchMixes. Each property stores into a private serializable Properties object and raises a
 * change notification with its own name. Both dates start at the current time and the text
 * criteria start empty. Items and BindingListItems are made on first read, and the view is not
 * serialized.
 */
using System;
using System.Collections.Generic;

using Equin.ApplicationFramework;

namespace MixLogic.MixHistory.Models
{
  [Serializable]
  public class Search :
    MVC.Model
  {
    #region Model Properties
    public int DatabaseId
    {
      get
      {
        return this.Property.DatabaseId;
      }
      set
      {
        this.Property.DatabaseId = value;
        this.OnPropertyChanged("DatabaseId");
      }
    }


    /// <summary>
    /// SearchMixes keeps only the date part of this value.
    /// </summary>
    public DateTime StartDate
    {
      get
      {
        return this.Property.StartDate;
      }
      set
      {
        this.Property.StartDate = value;
        this.OnPropertyChanged("StartDate");
      }
    }


    /// <summary>
    /// SearchMixes extends this by one day so the whole end day is searched.
    /// </summary>
    public DateTime EndDate
    {
      get
      {
        return this.Property.EndDate;
      }
      set
      {
        this.Property.EndDate = value;
        this.OnPropertyChanged("EndDate");
      }
    }


    /// <summary>
    /// When this or MixNumber is non-empty, SearchMixes ignores the dates and other filters.
    /// </summary>
    public string RepairOrderNumber
    {
      get
      {
        return this.Property.RepairOrderNumber;
      }
      set
      {
        this.Property.RepairOrderNumber = value;
        this.OnPropertyChanged("RepairOrderNumber");
      }
    }


    public string MixedBy
    {
      get
      {
        return this.Property.MixedBy;
      }
      set
      {
        this.Property.MixedBy = value;
        this.OnPropertyChanged("MixedBy");
      }
    }


    public string MixDescription
    {
      get
      {
        return this.Property.MixDescription;
      }
      set
      {
        this.Property.MixDescription = value;
        this.OnPropertyChanged("MixDescription");
      }
    }


    public string PaintSystemNumber
    {
      get
      {
        return this.Property.PaintSystemNumber;
      }
      set
      {
        this.Property.PaintSystemNumber = value;
        this.OnPropertyChanged("PaintSystemNumber");
      }
    }


    /// <summary>
    /// SearchMixes reads PaintSystemNumber, not this property.
    /// </summary>
    public string PaintSystem
    {
      get
      {
        return this.Property.PaintSystem;
      }
      set
      {
        this.Property.PaintSystem = value;
        this.OnPropertyChanged("PaintSystem");
      }
    }


    /// <summary>
    /// SearchMixes only checks whether this is empty; the actual filter value comes from
    /// IsPrimerClear.
    /// </summary>
    public string MixType
    {
      get
      {
        return this.Property.MixType;
      }
      set
      {
        this.Property.MixType = value;
        this.OnPropertyChanged("MixType");
      }
    }


    public string MixStatus
    {
      get
      {
        return this.Property.MixStatus;
      }
      set
      {
        this.Property.MixStatus = value;
        this.OnPropertyChanged("MixStatus");
      }
    }


    /// <summary>
    /// Text from the form; SearchMixes parses it as an int and ignores it as a filter when it does
    /// not parse.
    /// </summary>
    public string MixNumber
    {
      get
      {
        return this.Property.MixNumber;
      }
      set
      {
        this.Property.MixNumber = value;
        this.OnPropertyChanged("MixNumber");
      }
    }


    /// <summary>
    /// Only applied by SearchMixes when MixType is non-empty.
    /// </summary>
    public bool IsPrimerClear
    {
      get
      {
        return this.Property.IsPrimerClear;
      }
      set
      {
        this.Property.IsPrimerClear = value;
        this.OnPropertyChanged("IsPrimerClear");
      }
    }
    #endregion

    [Serializable]
    private class Properties
    {
      public List<Search> Items;
      /// <summary>
      /// Not serialized, so it is rebuilt over Items on next read.
      /// </summary>
      [NonSerialized]
      public BindingListView<Search> BindingListItems;

      public int DatabaseId = 0;
      /// <summary>
      /// Both dates default to now, so a fresh search covers only today.
      /// </summary>
      public DateTime StartDate = DateTime.Now;
      public DateTime EndDate = DateTime.Now;
      public string RepairOrderNumber = string.Empty;
      public string MixedBy = string.Empty;
      public string MixDescription = string.Empty;
      public string PaintSystemNumber = string.Empty;
      public string PaintSystem = string.Empty;
      public string MixType = string.Empty;
      public string MixStatus = string.Empty;
      public string MixNumber = string.Empty;
      public bool IsPrimerClear = false;
    } // MixLogic.MixHistory.Models.Search.Properties


    private Properties Property = new Properties();
    
    public List<Search> Items
    {
      get
      {
        if (this.Property.Items == null) this.Property.Items = new List<Search>();
        return this.Property.Items;
      }
    } // Items


    public BindingListView<Search> BindingListItems
    {
      get
      {
        // Built from the Items getter, which creates the list when it is still null.
        if (this.Property.BindingListItems == null) this.Property.BindingListItems = new BindingListView<Search>(this.Items);
        return this.Property.BindingListItems;
      }
    } // BindingListItems
  } // MixLogic.MixHistory.Models.Search
} // MixLogic.MixHistory.Models
