/*
 * Bindable model for one row of mix history search results, and a holder for a list of such rows.
 * Each property reads and writes a field of a private Properties object and raises a change
 * notification with its own name, so bound controls refresh. Every row field starts as an empty
 * string or zero. The row list is made on first read, and a BindingListView over it is made on
 * first read as well. That view is marked not to be serialized, so after deserialization it is
 * null and is rebuilt the next time it is read.
 */
using System;
using System.Collections.Generic;

using Equin.ApplicationFramework;

namespace MixLogic.MixHistory.Models
{
  [Serializable]
  public class Results :
    MVC.Model
  {
    #region Model Properties
    /// <summary>
    /// Holds the numeric mix id; MixNumber carries the same id as text.
    /// </summary>
    public int DatabaseId
    {
      get
      {
        return this.Property.DatabaseId;
      }
      set
      {
        this.Property.DatabaseId = value;
        // The name passed must match the property name exactly, or bound controls will not
        // refresh.
        this.OnPropertyChanged("DatabaseId");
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


    public string MixPaintSystem
    {
      get
      {
        return this.Property.MixPaintSystem;
      }
      set
      {
        this.Property.MixPaintSystem = value;
        this.OnPropertyChanged("MixPaintSystem");
      }
    }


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


    /// <summary>
    ///   This property indicates who created the mix formula.  This is the text value for the drop down, it should never
    ///   be used as a lookup anywhere in the program.
    /// </summary>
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
    

    /// <summary>
    /// Kept as display text, empty when the record had no date.
    /// </summary>
    public string MixDate
    {
      get
      {
        return this.Property.MixDate;
      }
      set
      {
        this.Property.MixDate = value;
        this.OnPropertyChanged("MixDate");
      }
    }


    /// <summary>
    ///   This property is a roll-up for weight and unit of measure.
    /// </summary>
    public string MixAmount
    {
      get
      {
        return this.Property.MixAmount;
      }
      set
      {
        this.Property.MixAmount = value;
        this.OnPropertyChanged("MixAmount");
      }
    }


    public string FormulaInformation
    {
      get
      {
        return this.Property.FormulaInformation;
      }
      set
      {
        this.Property.FormulaInformation = value;
        this.OnPropertyChanged("FormulaInformation");
      }
    }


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
    #endregion

    /// <summary>
    /// All state lives in this serializable class, so the whole model serializes through the single
    /// Property field.
    /// </summary>
    [Serializable]
    private class Properties
    {
      public List<MixLogic.MixHistory.Models.Results> Items;
      /// <summary>
      /// Not serialized; it comes back null after deserialization and the getter below rebuilds it
      /// over Items.
      /// </summary>
      [NonSerialized]
      public BindingListView<MixLogic.MixHistory.Models.Results> BindingListItems;

      /// <summary>
      /// Defaults are empty strings and zero, so unset fields read as empty rather than null.
      /// </summary>
      public int DatabaseId = 0;
      public string MixStatus = string.Empty;
      public string MixNumber = string.Empty;
      public string MixDescription = string.Empty;
      public string MixPaintSystem = string.Empty;
      public string MixType = string.Empty;
      public string MixedBy = string.Empty;
      public string MixDate = string.Empty;
      public string MixAmount = string.Empty;
      public string FormulaInformation = string.Empty;
      public string RepairOrderNumber = string.Empty;
    } // MixLogic.MixHistory.Models.Results.Properties


    private Properties Property = new Properties();
    
    /// <summary>
    /// Made on first read and the same instance returned afterwards, so the binding view and any
    /// caller share one list.
    /// </summary>
    public List<MixLogic.MixHistory.Models.Results> Items
    {
      get
      {
        if(this.Property.Items == null) this.Property.Items = new List<MixLogic.MixHistory.Models.Results>();
        return this.Property.Items;
      }
    } // Items


    public BindingListView<MixLogic.MixHistory.Models.Results> BindingListItems
    {
      get
      {
        // Built over the Items getter, so the list exists even if Items was never read before this
        // view is made.
        if (this.Property.BindingListItems == null) this.Property.BindingListItems = new BindingListView<MixLogic.MixHistory.Models.Results>(this.Items);
        // Once made, the view stays tied to the list it was built over.
        return this.Property.BindingListItems;
      }
    } // BindingListItems
  } // MixLogic.MixHistory.Models.Results
} // MixLogic.MixHistory.Models
