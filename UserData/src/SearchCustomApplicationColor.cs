/*
 * Runs a caller-supplied SQL query and turns each returned row into a SearchCustomApplicationColor
 * holding one custom color application record, with its vehicle, paint system, formula and
 * customer fields. SelectWithQuery passes the query, the ColumnTypes array and twenty-five filter
 * values, in a fixed order, to Manager.Select. It reads each row by position into the nested
 * Properties object, links the new objects through Next, then copies the chain into a List in row
 * order. The caller's query decides which of the values it uses, and it must return its columns in
 * the order the casts expect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using System.Data;

namespace UserData
{
	public partial class Manager 
	{		
		// BEGIN SearchCustomApplicationColor
		public partial class SearchCustomApplicationColor : MVC.Model, ISearchCustomApplicationColor
		{
			#region Data
			// All data is defined in the Properties serialized class.
			[Serializable]
			class Properties
			{
				// ReadOnly Data -- only a 'get' method is available
				[NonSerialized] public List<SearchCustomApplicationColor> Items;
				/// <summary>
				/// Items and BindingListItems are marked NonSerialized, so serializing an instance
				/// writes only the read/write fields below, and a deserialized copy starts with
				/// both as null.
				/// </summary>
				[NonSerialized] public Equin.ApplicationFramework.BindingListView<SearchCustomApplicationColor> BindingListItems;
				
				// Read/Write Data
				public int CustomColorApplicationId = 0;
				public string Make = string.Empty;
				public string Model = string.Empty;
				public string OEMCode = string.Empty;
				public string ColorDescription = string.Empty;
				public int StartYear = 0;
				public int EndYear = 0;
				public string Usage = string.Empty;
				public string ColorFamily = string.Empty;
				public string Layer = string.Empty;
				public string LayerDescription = string.Empty;
				/// <summary>
				/// Unlike the other string fields, SprayoutCardNumber starts as null, so a new
				/// instance reports null for it until a row or a setter assigns a value.
				/// </summary>
				public string SprayoutCardNumber = null;
				public string PaintSystemNumber = string.Empty;
				public string PaintSystemDescription = string.Empty;
				public string FormulaNumber = string.Empty;
				public string FormulaPrefix = string.Empty;
				public string FormulaSuffix = string.Empty;
				public int CustomColorId = 0;
				public string VehicleInfo = string.Empty;
				public int ApplicationToColorId = 0;
				public int CustomColorDescriptionId = 0;
				public string Customer = string.Empty;
				public string AlternateOEMCode = string.Empty;
				public string ApplicationLocation = string.Empty;
				public string Notes = string.Empty;
				public string ImportNotes = string.Empty;
				/// <summary>
				/// RevisionDate is nullable and is filled from row index 25; neither SelectParams
				/// nor the SelectWithQuery arguments have a filter for it.
				/// </summary>
				public DateTime? RevisionDate = null;
			} //End of internal Properties class

			#endregion Data
			
			#region Query Methods
			/// <summary>
			/// Every field defaults to null, the same default the SelectWithQuery arguments use.
			/// </summary>
			public class SelectParams
			{
				public int? CustomColorApplicationId = null;
				public string Make = null; 
				public string Model = null; 
				public string OEMCode = null; 
				public string ColorDescription = null; 
				public int? StartYear = null;
				public int? EndYear = null;
				public string Usage = null; 
				public string ColorFamily = null; 
				public string Layer = null; 
				public string LayerDescription = null; 
				public string SprayoutCardNumber = null; 
				public string PaintSystemNumber = null; 
				public string PaintSystemDescription = null; 
				public string FormulaNumber = null; 
				public string FormulaPrefix = null; 
				public string FormulaSuffix = null; 
				public int? CustomColorId = null;
				public string VehicleInfo = null; 
				public int? ApplicationToColorId = null;
				public int? CustomColorDescriptionId = null;
				public string Customer = null; 
				public string AlternateOEMCode = null; 
				public string ApplicationLocation = null; 
				public string Notes = null; 
			}
			
			#region Select Methods

			private static Type[] ColumnTypesJalroZa = new Type[]{
				typeof(int),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(int),
				typeof(int),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(int),
				typeof(string),
				typeof(int),
				typeof(int),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(DateTime?),
				typeof(string)
			};

			/// <summary>
			/// Gives the expected type of each result column by position: 0, 5, 6, 17, 19 and 20
			/// are ints, 25 is a nullable DateTime, and the rest are strings. The casts in
			/// SelectWithQuery use the same positions, so reordering one without the other breaks
			/// the mapping.
			/// </summary>
			private static Type[] ColumnTypes = new Type[]{
				typeof(int),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(int),
				typeof(int),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(int),
				typeof(string),
				typeof(int),
				typeof(int),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(DateTime?),
			};

			/// <summary>
			/// The filter values go to Manager.Select in the same order as these parameters, and an
			/// argument left at null is still passed, as a null value. The queries elsewhere in
			/// this document refer to such values by position as {0}, {1} and so on.
			/// </summary>
			public static List<SearchCustomApplicationColor> SelectWithQuery(
				string query,
					int? CustomColorApplicationId = null, 
					string Make = null, 
					string Model = null, 
					string OEMCode = null, 
					string ColorDescription = null, 
					int? StartYear = null,
					int? EndYear = null,
					string Usage = null, 
					string ColorFamily = null, 
					string Layer = null, 
					string LayerDescription = null, 
					string SprayoutCardNumber = null, 
					string PaintSystemNumber = null, 
					string PaintSystemDescription = null, 
					string FormulaNumber = null, 
					string FormulaPrefix = null, 
					string FormulaSuffix = null, 
					int? CustomColorId = null,
					string VehicleInfo = null, 
					int? ApplicationToColorId = null,
					int? CustomColorDescriptionId = null,
					string Customer = null, 
					string AlternateOEMCode = null, 
					string ApplicationLocation = null, 
					string Notes = null 
				)
			{
				List<object[]> rows = Manager.Select(
					query,
					ColumnTypes,
					new object[]{
						CustomColorApplicationId,
						Make,
						Model,
						OEMCode,
						ColorDescription,
						StartYear,
						EndYear,
						Usage,
						ColorFamily,
						Layer,
						LayerDescription,
						SprayoutCardNumber,
						PaintSystemNumber,
						PaintSystemDescription,
						FormulaNumber,
						FormulaPrefix,
						FormulaSuffix,
						CustomColorId,
						VehicleInfo,
						ApplicationToColorId,
						CustomColorDescriptionId,
						Customer,
						AlternateOEMCode,
						ApplicationLocation,
						Notes
					}
				);

				// first keeps the head of the chain and last keeps its tail. For rows A, B and C,
				// the loop leaves first=A, A.Next=B, B.Next=C and last=C. With no rows both stay
				// null, and the method returns an empty list.
				SearchCustomApplicationColor first = null;
				SearchCustomApplicationColor last = null;
				foreach(object[] row in rows)
				{
					if (last == null)
					{
						first = new SearchCustomApplicationColor();
						last = first;
					}
					else
					{
						last.Next = new SearchCustomApplicationColor();
						last = last.Next;
					}
					// Each cast must match the runtime type of its cell. Unboxing a null, or a
					// value of another type, into Int32 throws, while a null string cell simply
					// becomes a null property value.
					last.Property.CustomColorApplicationId = (Int32)row[0];
					last.Property.Make = (String)row[1];
					last.Property.Model = (String)row[2];
					last.Property.OEMCode = (String)row[3];
					last.Property.ColorDescription = (String)row[4];
					last.Property.StartYear = (Int32)row[5];
					last.Property.EndYear = (Int32)row[6];
					last.Property.Usage = (String)row[7];
					last.Property.ColorFamily = (String)row[8];
					last.Property.Layer = (String)row[9];
					last.Property.LayerDescription = (String)row[10];
					last.Property.SprayoutCardNumber = (String)row[11];
					last.Property.PaintSystemNumber = (String)row[12];
					last.Property.PaintSystemDescription = (String)row[13];
					last.Property.FormulaNumber = (String)row[14];
					last.Property.FormulaPrefix = (String)row[15];
					last.Property.FormulaSuffix = (String)row[16];
					last.Property.CustomColorId = (Int32)row[17];
					last.Property.VehicleInfo = (String)row[18];
					last.Property.ApplicationToColorId = (Int32)row[19];
					last.Property.CustomColorDescriptionId = (Int32)row[20];
					last.Property.Customer = (String)row[21];
					last.Property.AlternateOEMCode = (String)row[22];
					last.Property.ApplicationLocation = (String)row[23];
					last.Property.Notes = (String)row[24];
					// Index 25 is the last column ColumnTypes describes. Nothing here reads the
					// extra column in ColumnTypesJalroZa.
					last.Property.RevisionDate = (DateTime?)row[25];
				}

				List<SearchCustomApplicationColor> list = new List<SearchCustomApplicationColor>();
				// Walks the chain from its head by moving the local first along Next, so the list
				// keeps the row order; the Next links stay set on the returned objects.
				for (; first != null; first = first.Next)
				{
					list.Add(first);
				}
				return list;
			}

			#endregion Select Methods
			#endregion Query Methods

		}
		// END SearchCustomApplicationColor
	}

}
