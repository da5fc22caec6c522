/*
 * Holds one extra description of a custom color, and also acts as the container for all of them.
 * LoadColorDescriptions fills Items, BindingListItems wraps that same list for binding, and
 * SaveCustomColorDescription reads each row's Delete flag to decide between deleting it and saving
 * it.
 */
using System;
using System.Collections.Generic;

namespace MixLogic.CustomColor.Models
{
  [Serializable]
  public class EditCustomColor_Description : MVC.Model
  {
    [Serializable]
    class Properties
    {
      public List<EditCustomColor_Description> Items;
      /// <summary>
      /// Not serialized; after deserialization it is null until the getter rebuilds it over Items.
      /// </summary>
      [NonSerializedAttribute]
      public Equin.ApplicationFramework.BindingListView<EditCustomColor_Description> BindingListItems;
      public Int32 DatabaseId = 0;
      public String ColorDescription = String.Empty;
	  /// <summary>
	  /// True makes SaveCustomColorDescription delete the stored row; a row with DatabaseId 0 is
	  /// just skipped.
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

    public String ColorDescription
    {
      get { return Property.ColorDescription; }
      set 
      {
        Property.ColorDescription = value;
        OnPropertyChanged("ColorDescription");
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

    public List<EditCustomColor_Description> Items
    {
      get
      {
        if (Property.Items == null) Property.Items = new List<EditCustomColor_Description>();
        return Property.Items;
      }
    }

    public Equin.ApplicationFramework.BindingListView<EditCustomColor_Description> BindingListItems
    {
      get
      {
        // Built over Items, which creates the list when it does not exist yet.
        if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<EditCustomColor_Description>(Items);
        return Property.BindingListItems;
      }
    }

    private Properties Property = new Properties();
  }
}
