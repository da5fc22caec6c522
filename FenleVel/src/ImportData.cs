/*
 * Builds one work-order record from a pipe-delimited line of text, from the first line of a file,
 * or by copying properties from another object by name. The string and file constructors both go
 * through Init, which fills the public properties only when the line has enough fields and
 * collects any further three-field colour groups into AdditionalColors. Every public property
 * reads and writes a private Properties instance, so setting a property and parsing a line change
 * the same storage.
 */
using System.Collections.Generic;
using System.IO;

namespace FenleVel
{
	public class ImportData
	{
		/// <summary>
		/// Filled only by Init, one entry per complete three-field group that follows the colour
		/// quantity field; it stays empty when a line has exactly sixteen fields.
		/// </summary>
		internal List<AdditionalColor> AdditionalColors = new List<AdditionalColor>();
		/// <summary>
		/// One extra colour taken from a line, with a quantity that stays 0 when its text does not
		/// parse as a decimal.
		/// </summary>
		internal class AdditionalColor
		{
			public string Description;
			public string ColorFamily;
			public decimal Quantity = 0.0M;
		}
		/// <summary>
		/// Zero-based positions of each value in the pipe-split line; the extra colour groups begin
		/// right after the last of these.
		/// </summary>
		const int LORRETORIdIndex = 0;
		const int WorkOrderNumberIndex = 1;
		const int WorkProviderIndex = 2;
		const int VehicleMakeIndex = 3;
		const int VehicleModelIndex = 4;
		const int VehicleYearIndex = 5;
		const int VehicleLicenseIndex = 6;
		const int VINIndex = 7;
		const int CustomerIndex = 8;
		const int NumberOfPanelsIndex = 9;
		const int ClearcoatQuantityIndex = 10;
		const int PrimerQuantityIndex = 11;
		const int DescriptionIndex = 12;
		const int ColorFamilyIndex = 13;
		const int ColorCodeIndex = 14;
		const int ColorQuantityIndex = 15;
		/// <summary>
		/// Init requires more fields than this index, so a line needs at least sixteen fields
		/// before any value is read.
		/// </summary>
		const int LastPositionIndex = ColorQuantityIndex;

		/// <summary>
		/// Holds the values behind the public properties; strings start empty and numbers start at
		/// zero, and those defaults remain when a line is too short or a number fails to parse.
		/// </summary>
		class Properties
		{
			public string LORRETORId = string.Empty;
			public string WorkOrderNumber = string.Empty;
			public string WorkProvider = string.Empty;
			public string VehicleMake = string.Empty;
			public string VehicleModel = string.Empty;
			public string VehicleYear = string.Empty;
			public string VehicleLicense = string.Empty;
			public string VIN = string.Empty;
			public string Customer = string.Empty;
			public int NumberOfPanels = 0;
			public decimal ClearcoatQuantity = 0.0M;
			public decimal PrimerQuantity = 0.0M;
			public string Description = string.Empty;
			public string ColorFamily = string.Empty;
			public string ColorCode = string.Empty;
			public decimal ColorQuantity = 0.0M;
		}
		/// <summary>
		/// Shared store for every public property; replacing this instance would reset all sixteen
		/// values at once.
		/// </summary>
		ImportData.Properties Property = new ImportData.Properties();

		/// <summary>
		/// The line is parsed as described in Init; a short line leaves the object with its
		/// defaults and no exception.
		/// </summary>
		public ImportData(string g)
		{
			Init(g);
		}


		/// <summary>
		/// Copies each public property of this object's runtime type from the property of the same
		/// name on o, so o must expose every such name with a readable, assignable value;
		/// AdditionalColors is a field and is not copied.
		/// </summary>
		public ImportData(object o)
		{
			foreach (System.Reflection.PropertyInfo p in GetType().GetProperties())
			{
				p.SetValue(this, o.GetType().GetProperty(p.Name).GetValue(o, null), null);
			}
		}


		/// <summary>
		/// Only the first line of the file is parsed; any later lines are ignored.
		/// </summary>
		public ImportData(FileInfo fi)
		{
			using (StreamReader r = new StreamReader(fi.FullName))
			{
				string result = r.ReadLine();
				r.Close();

				Init(result);
			}
		}

		/// <summary>
		/// Leaves every value at the defaults set in Properties and AdditionalColors empty.
		/// </summary>
		public ImportData()
		{
		}

		/// <summary>
		/// Splits on '|' and assigns by the fixed index constants; numeric fields use TryParse in
		/// the current culture, so a value like "abc" leaves the earlier value (zero on a new
		/// object) unchanged instead of throwing.
		/// </summary>
		private void Init(string g)
		{
			string[] fields = g.Split('|');
			// With fifteen or fewer fields nothing at all is assigned, not even the text fields
			// that are present.
			if (fields.Length > LastPositionIndex)
			{
				this.LORRETORId = fields[LORRETORIdIndex];
				this.WorkOrderNumber = fields[WorkOrderNumberIndex];
				this.WorkProvider = fields[WorkProviderIndex];
				this.VehicleMake = fields[VehicleMakeIndex];
				this.VehicleModel = fields[VehicleModelIndex];
				this.VehicleYear = fields[VehicleYearIndex];
				this.VehicleLicense = fields[VehicleLicenseIndex];
				this.VIN = fields[VINIndex];
				this.Customer = fields[CustomerIndex];
				int numPanels = 0;
				// The parsed value is copied only on success, because TryParse sets its out value
				// to zero when it fails.
				if (int.TryParse(fields[NumberOfPanelsIndex], out numPanels))
				{
					this.NumberOfPanels = numPanels;
				}
				decimal amt = 0.0M;
				if (decimal.TryParse(fields[ClearcoatQuantityIndex], out amt))
				{
					this.ClearcoatQuantity = amt;
				}
				if (decimal.TryParse(fields[PrimerQuantityIndex], out amt))
				{
					this.PrimerQuantity = amt;
				}
				if (decimal.TryParse(fields[ColorQuantityIndex], out amt))
				{
					this.ColorQuantity = amt;
				}
				this.Description = fields[DescriptionIndex];
				this.ColorFamily = fields[ColorFamilyIndex];
				this.ColorCode = fields[ColorCodeIndex];

				// The first extra group starts just after the colour quantity position.
				// A group is only added when all three of its
				// fields exist; trailing leftovers are dropped.
				if (fields.Length > LastPositionIndex)
				{
					// Example: a line of 22 fields gives groups at 16–18 and 19–21, and the loop
					// stops at i = 22 because 25 exceeds 22.
					for (int i = LastPositionIndex + 1; i + 3 <= fields.Length; i += 3)
					{
						AdditionalColor ac = new AdditionalColor();
						ac.Description = fields[i];
						ac.ColorFamily = fields[i + 1];
						if (decimal.TryParse(fields[i + 2], out amt))
						{
							ac.Quantity = amt;
						}
						AdditionalColors.Add(ac);
					}
				}
			}
		}


		/// <summary>
		/// Each property below only forwards to the matching field of Property, with no checks or
		/// conversion.
		/// </summary>
		public string LORRETORId
		{
			get { return Property.LORRETORId; }
			set { Property.LORRETORId = value; }
		}

		public string WorkOrderNumber
		{
			get { return Property.WorkOrderNumber; }
			set { Property.WorkOrderNumber = value; }
		}
		public string WorkProvider
		{
			get { return Property.WorkProvider; }
			set { Property.WorkProvider = value; }
		}
		public string VehicleMake
		{
			get { return Property.VehicleMake; }
			set { Property.VehicleMake = value; }
		}
		public string VehicleModel
		{
			get { return Property.VehicleModel; }
			set { Property.VehicleModel = value; }
		}
		public string VehicleYear
		{
			get { return Property.VehicleYear; }
			set { Property.VehicleYear = value; }
		}
		public string VehicleLicense
		{
			get { return Property.VehicleLicense; }
			set { Property.VehicleLicense = value; }
		}
		public string VIN
		{
			get { return Property.VIN; }
			set { Property.VIN = value; }
		}
		public string Customer
		{
			get { return Property.Customer; }
			set { Property.Customer = value; }
		}
		public int NumberOfPanels
		{
			get { return Property.NumberOfPanels; }
			set { Property.NumberOfPanels = value; }
		}
		public decimal ClearcoatQuantity
		{
			get { return Property.ClearcoatQuantity; }
			set { Property.ClearcoatQuantity = value; }
		}
		public decimal PrimerQuantity
		{
			get { return Property.PrimerQuantity; }
			set { Property.PrimerQuantity = value; }
		}
		public string Description
		{
			get { return Property.Description; }
			set { Property.Description = value; }
		}
		public string ColorFamily
		{
			get { return Property.ColorFamily; }
			set { Property.ColorFamily = value; }
		}
		public string ColorCode
		{
			get { return Property.ColorCode; }
			set { Property.ColorCode = value; }
		}
		public decimal ColorQuantity
		{
			get { return Property.ColorQuantity; }
			set { Property.ColorQuantity = value; }
		}

	}
}
