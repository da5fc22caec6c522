/*
 * Holds one vehicle application of a custom color, and also serves as the container for a whole
 * set of them. The loader in EditCustomColor makes one instance whose own fields stay at their
 * defaults and fills its Items with one instance per stored application. Each property reads and
 * writes the private Properties object and raises a change notice through OnPropertyChanged, using
 * the property's own name. BindingListItems wraps the same Items list for data binding. Rows
 * flagged with Delete are removed from the database by SaveCustomColorApplication rather than
 * written.
 */
using System;
using System.Collections.Generic;

namespace MixLogic.CustomColor.Models
{
  [Serializable]
  public class EditCustomColor_Application : MVC.Model
  {
    /// <summary>
    /// Keeps every value in one serializable object, so the public properties hold no state of
    /// their own and only forward to it.
    /// </summary>
    [Serializable]
    class Properties
    {
      public List<EditCustomColor_Application> Items;
      /// <summary>
      /// The view is left out of serialization, so after deserialization this field is null and the
      /// BindingListItems getter builds a new view over the deserialized Items.
      /// </summary>
      [NonSerializedAttribute]
      public Equin.ApplicationFramework.BindingListView<EditCustomColor_Application> BindingListItems;
      /// <summary>
      /// Zero means the application has not been stored yet; SaveCustomColorApplication then sends
      /// a null id and creates the color-to-application link after committing.
      /// </summary>
      public Int32 DatabaseId = 0;
      public String AlternateOEMCode = String.Empty;
      public String ApplicationLocation = String.Empty;
      public String ColorDescription = String.Empty;
      public String ColorFamily = String.Empty;
      public String Customer = String.Empty;
      public Int32 EndYear = 0;
      public String Make = String.Empty;
      public String Model = String.Empty;
      public String OEMCode = String.Empty;
      public Int32 StartYear = 0;
      public String Usage = String.Empty;
      public String VehicleInfo = String.Empty;
      /// <summary>
      /// When true, SaveCustomColorApplication deletes the stored row and its link to the color (or
      /// skips it if DatabaseId is 0) instead of saving it.
      /// </summary>
      public Boolean Delete = false;
    }

    public Int32 DatabaseId
    {
      get { return Property.DatabaseId; }
      set 
      {
        Property.DatabaseId = value;
        OnPropertyChanged("DatabaseId");
      }
    }

    public String AlternateOEMCode
    {
      get { return Property.AlternateOEMCode; }
      set 
      {
        Property.AlternateOEMCode = value;
        OnPropertyChanged("AlternateOEMCode");
      }
    }

    public String ApplicationLocation
    {
      get { return Property.ApplicationLocation; }
      set 
      {
        Property.ApplicationLocation = value;
        OnPropertyChanged("ApplicationLocation");
      }
    }

    public String ColorDescription
    {
      get { return Property.ColorDescription; }
      set 
      {
        Property.ColorDescription = value;
        OnPropertyChanged("ColorDescription");
      }
    }

    public String ColorFamily
    {
      get { return Property.ColorFamily; }
      set 
      {
        Property.ColorFamily = value;
        OnPropertyChanged("ColorFamily");
      }
    }

    public String Customer
    {
      get { return Property.Customer; }
      set 
      {
        Property.Customer = value;
        OnPropertyChanged("Customer");
      }
    }

    public Int32 EndYear
    {
      get { return Property.EndYear; }
      set 
      {
        Property.EndYear = value;
        OnPropertyChanged("EndYear");
      }
    }

    public String Make
    {
      get { return Property.Make; }
      set 
      {
        Property.Make = value;
        OnPropertyChanged("Make");
      }
    }

    public String Model
    {
      get { return Property.Model; }
      set 
      {
        Property.Model = value;
        OnPropertyChanged("Model");
      }
    }

    public String OEMCode
    {
      get { return Property.OEMCode; }
      set 
      {
        Property.OEMCode = value;
        OnPropertyChanged("OEMCode");
      }
    }

    public Int32 StartYear
    {
      get { return Property.StartYear; }
      set 
      {
        Property.StartYear = value;
        OnPropertyChanged("StartYear");
      }
    }

    public String Usage
    {
      get { return Property.Usage; }
      set 
      {
        Property.Usage = value;
        OnPropertyChanged("Usage");
      }
    }

    public String VehicleInfo
    {
      get { return Property.VehicleInfo; }
      set 
      {
        Property.VehicleInfo = value;
        OnPropertyChanged("VehicleInfo");
      }
    }

    public Boolean Delete
    {
      get { return Property.Delete; }
      set
      {
        Property.Delete = value;
        OnPropertyChanged("Delete");
      }
    }

    /// <summary>
    /// Creates the list on first read, so callers can add to it without a null check; the same list
    /// instance is returned every time.
    /// </summary>
    public List<EditCustomColor_Application> Items
    {
      get
      {
        if (Property.Items == null) Property.Items = new List<EditCustomColor_Application>();
        return Property.Items;
      }
    }

    /// <summary>
    /// The view is built once and cached, so it stays over the list that existed when it was first
    /// read.
    /// </summary>
    public Equin.ApplicationFramework.BindingListView<EditCustomColor_Application> BindingListItems
    {
      get
      {
        // Wraps the list returned by Items, which creates it on first access.
        if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<EditCustomColor_Application>(Items);
        return Property.BindingListItems;
      }
    }

    private Properties Property = new Properties();
  }
}
