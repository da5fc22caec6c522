/*
 * Runs a multi-column search over mix history records and turns each returned row into a
 * SearchMixHistory object. Callers give filter values either in a SelectParams object or as
 * optional named arguments. Those values go to Manager.Select as a forty-one-slot array together
 * with a query and ColumnTypes. Each returned row is then unpacked by position into a private
 * Properties object, and the results are chained through Next in read order. The readers return
 * either the whole chain as a List or only its head. One fixed positional layout of forty-one
 * columns is shared by the filter arguments, ColumnTypes, the row casts and Properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;
using Equin.ApplicationFramework;
using MVC;
namespace UserData
{
	public partial class Manager : MVC.Manager
	{
		public partial class SearchMixHistory : Model, ISearchMixHistory
		{
			/// <summary>
			/// One nullable field per search column, declared in the same order as the argument
			/// slots and row positions; a field left null adds no filter for that column. Example:
			/// setting only MixedBy and MixDate sends an array whose slots 36 and 37 are filled and
			/// whose other thirty-nine are null.
			/// </summary>
			public class SelectParams {
				public int? MixId = null;
				public int? OwnerId = null;
				public string Owner_CompanyName = null;
				public string Owner_FirstName = null;
				public string Owner_LastNmae = null;
				public int? JobId = null;
				public DateTime? Job_CreateDate = null;
				public DateTime? Job_CloseDate = null;
				public string Job_RepairOrderNumber = null;
				public string ColorDescription = null;
				public string PaintSystemNumber = null;
				public string PaintSystemDescription = null;
				public string Make = null;
				public string Model = null;
				public string OEMCode = null;
				public string Years = null;
				public string ColorBookNumber = null;
				public string FormulaCode = null;
				public string Position = null;
				public string HeaderInformation = null;
				public string Variant = null;
				public string Layer = null;
				public string Solids = null;
				public string PriceSuffix = null;
				public string Status = null;
				public bool? IsPrimerClear = null;
				public decimal? LiterAmount = null;
				public decimal? MixAmount = null;
				public string UnitOfMeasure = null;
				public decimal? MixCost = null;
				public decimal? MixPrice = null;
				public string RatioDescription = null;
				public decimal? VOCGramsPerLiterRate = null;
				public decimal? VOCGramsPerLiterRateExempt = null;
				public decimal? VOCSprayedGrams = null;
				public decimal? VOCLessExemptSprayedGrams = null;
				public string MixedBy = null;
				public DateTime? MixDate = null;
				public string AssignedTo = null;
				/// <summary>
				/// DateFrom and DateTo sit in slots 39 and 40 like any other filter and are read
				/// back from row positions 39 and 40 as well.
				/// </summary>
				public DateTime? DateFrom = null;
				public DateTime? DateTo = null;
			}
			/// <summary>
			/// Copies every SelectParams field into a local, in declaration order, before building
			/// the argument array.
			/// </summary>
			public static List<SearchMixHistory> Select(SelectParams sp)
			{
				var _MixId = sp.MixId;
				var _OwnerId = sp.OwnerId;
				var _Owner_CompanyName = sp.Owner_CompanyName;
				var _Owner_FirstName = sp.Owner_FirstName;
				var _Owner_LastNmae = sp.Owner_LastNmae;
				var _JobId = sp.JobId;
				var _Job_CreateDate = sp.Job_CreateDate;
				var _Job_CloseDate = sp.Job_CloseDate;
				var _Job_RepairOrderNumber = sp.Job_RepairOrderNumber;
				var _ColorDescription = sp.ColorDescription;
				var _PaintSystemNumber = sp.PaintSystemNumber;
				var _PaintSystemDescription = sp.PaintSystemDescription;
				var _Make = sp.Make;
				var _Model = sp.Model;
				var _OEMCode = sp.OEMCode;
				var _Years = sp.Years;
				var _ColorBookNumber = sp.ColorBookNumber;
				var _FormulaCode = sp.FormulaCode;
				var _Position = sp.Position;
				var _HeaderInformation = sp.HeaderInformation;
				var _Variant = sp.Variant;
				var _Layer = sp.Layer;
				var _Solids = sp.Solids;
				var _PriceSuffix = sp.PriceSuffix;
				var _Status = sp.Status;
				var _IsPrimerClear = sp.IsPrimerClear;
				var _LiterAmount = sp.LiterAmount;
				var _MixAmount = sp.MixAmount;
				var _UnitOfMeasure = sp.UnitOfMeasure;
				var _MixCost = sp.MixCost;
				var _MixPrice = sp.MixPrice;
				var _RatioDescription = sp.RatioDescription;
				var _VOCGramsPerLiterRate = sp.VOCGramsPerLiterRate;
				var _VOCGramsPerLiterRateExempt = sp.VOCGramsPerLiterRateExempt;
				var _VOCSprayedGrams = sp.VOCSprayedGrams;
				var _VOCLessExemptSprayedGrams = sp.VOCLessExemptSprayedGrams;
				var _MixedBy = sp.MixedBy;
				var _MixDate = sp.MixDate;
				var _AssignedTo = sp.AssignedTo;
				var _DateFrom = sp.DateFrom;
				var _DateTo = sp.DateTo;
				// The array order is the positional contract with the query placeholders: moving
				// or inserting a value here shifts every later filter onto the wrong column.
				List<object[]> list = Manager.Select(SelectQuery, ColumnTypes, new object [] {
				_MixId,_OwnerId,_Owner_CompanyName,_Owner_FirstName,_Owner_LastNmae,_JobId,_Job_CreateDate,_Job_CloseDate,_Job_RepairOrderNumber,_ColorDescription,_PaintSystemNumber,_PaintSystemDescription,_Make,_Model,_OEMCode,_Years,_ColorBookNumber,_FormulaCode,_Position,_HeaderInformation,_Variant,_Layer,_Solids,_PriceSuffix,_Status,_IsPrimerClear,_LiterAmount,_MixAmount,_UnitOfMeasure,_MixCost,_MixPrice,_RatioDescription,_VOCGramsPerLiterRate,_VOCGramsPerLiterRateExempt,_VOCSprayedGrams,_VOCLessExemptSprayedGrams,_MixedBy,_MixDate,_AssignedTo,_DateFrom,_DateTo});
				SearchMixHistory f = null, last = null;
				foreach (object[] record in list) {
					// The first row becomes head and tail; later rows are linked through the
					// tail's Next, preserving the order in which the query returned them.
					if (last == null) f = last = new SearchMixHistory(); else last = last.Next = new SearchMixHistory();
					// Each cast unboxes a fixed position; a value whose boxed type differs from
					// the cast, such as a long where int is expected, throws InvalidCastException.
					last.Property.MixId = (int)record[0];
					last.Property.OwnerId = (int)record[1];
					last.Property.Owner_CompanyName = (string)record[2];
					last.Property.Owner_FirstName = (string)record[3];
					last.Property.Owner_LastNmae = (string)record[4];
					last.Property.JobId = (int)record[5];
					// Casts to non-nullable types at positions 0, 1, 5, 6, 25, 26, 27, 29, 30 and
					// 32 to 35 need a non-null value, since unboxing null to a value type throws;
					// string positions accept null directly.
					last.Property.Job_CreateDate = (DateTime)record[6];
					// Casting to DateTime? lets a null close date through as null, as do positions
					// 37, 39 and 40.
					last.Property.Job_CloseDate = (DateTime?)record[7];
					last.Property.Job_RepairOrderNumber = (string)record[8];
					last.Property.ColorDescription = (string)record[9];
					last.Property.PaintSystemNumber = (string)record[10];
					last.Property.PaintSystemDescription = (string)record[11];
					last.Property.Make = (string)record[12];
					last.Property.Model = (string)record[13];
					last.Property.OEMCode = (string)record[14];
					last.Property.Years = (string)record[15];
					last.Property.ColorBookNumber = (string)record[16];
					last.Property.FormulaCode = (string)record[17];
					last.Property.Position = (string)record[18];
					last.Property.HeaderInformation = (string)record[19];
					last.Property.Variant = (string)record[20];
					last.Property.Layer = (string)record[21];
					last.Property.Solids = (string)record[22];
					last.Property.PriceSuffix = (string)record[23];
					last.Property.Status = (string)record[24];
					// The flag and the amount, cost, price and VOC columns that follow are read as
					// plain bool and decimal, matching typeof(bool) and typeof(decimal) at those
					// slots in ColumnTypes.
					last.Property.IsPrimerClear = (bool)record[25];
					last.Property.LiterAmount = (decimal)record[26];
					last.Property.MixAmount = (decimal)record[27];
					last.Property.UnitOfMeasure = (string)record[28];
					last.Property.MixCost = (decimal)record[29];
					last.Property.MixPrice = (decimal)record[30];
					last.Property.RatioDescription = (string)record[31];
					last.Property.VOCGramsPerLiterRate = (decimal)record[32];
					last.Property.VOCGramsPerLiterRateExempt = (decimal)record[33];
					last.Property.VOCSprayedGrams = (decimal)record[34];
					last.Property.VOCLessExemptSprayedGrams = (decimal)record[35];
					last.Property.MixedBy = (string)record[36];
					last.Property.MixDate = (DateTime?)record[37];
					last.Property.AssignedTo = (string)record[38];
					last.Property.DateFrom = (DateTime?)record[39];
					last.Property.DateTo = (DateTime?)record[40];
				}
				List<SearchMixHistory> result = new List<SearchMixHistory>();
				// Walks the chain from the head and copies each item into a List in the same
				// order; the Next links stay set on the returned objects.
				for (; f != null; f = f.Next) result.Add(f);
				return result;
			}
			/// <summary>
			/// Takes the forty-one filters as optional named arguments instead of a SelectParams,
			/// in the same slot order. Example: SelectFirst(JobId: 12) sends an array whose slot 5
			/// holds 12 and whose other slots hold null.
			/// </summary>
			public static SearchMixHistory SelectFirst(int? MixId = null,int? OwnerId = null,string Owner_CompanyName = null,string Owner_FirstName = null,string Owner_LastNmae = null,int? JobId = null,DateTime? Job_CreateDate = null,DateTime? Job_CloseDate = null,string Job_RepairOrderNumber = null,string ColorDescription = null,string PaintSystemNumber = null,string PaintSystemDescription = null,string Make = null,string Model = null,string OEMCode = null,string Years = null,string ColorBookNumber = null,string FormulaCode = null,string Position = null,string HeaderInformation = null,string Variant = null,string Layer = null,string Solids = null,string PriceSuffix = null,string Status = null,bool? IsPrimerClear = null,decimal? LiterAmount = null,decimal? MixAmount = null,string UnitOfMeasure = null,decimal? MixCost = null,decimal? MixPrice = null,string RatioDescription = null,decimal? VOCGramsPerLiterRate = null,decimal? VOCGramsPerLiterRateExempt = null,decimal? VOCSprayedGrams = null,decimal? VOCLessExemptSprayedGrams = null,string MixedBy = null,DateTime? MixDate = null,string AssignedTo = null,DateTime? DateFrom = null,DateTime? DateTo = null)
			{
				List<object[]> list = Manager.Select(SelectQuery, ColumnTypes, new object [] {
				MixId,OwnerId,Owner_CompanyName,Owner_FirstName,Owner_LastNmae,JobId,Job_CreateDate,Job_CloseDate,Job_RepairOrderNumber,ColorDescription,PaintSystemNumber,PaintSystemDescription,Make,Model,OEMCode,Years,ColorBookNumber,FormulaCode,Position,HeaderInformation,Variant,Layer,Solids,PriceSuffix,Status,IsPrimerClear,LiterAmount,MixAmount,UnitOfMeasure,MixCost,MixPrice,RatioDescription,VOCGramsPerLiterRate,VOCGramsPerLiterRateExempt,VOCSprayedGrams,VOCLessExemptSprayedGrams,MixedBy,MixDate,AssignedTo,DateFrom,DateTo});
				SearchMixHistory f = null, last = null;
				foreach (object[] record in list) {
					if (last == null) f = last = new SearchMixHistory(); else last = last.Next = new SearchMixHistory();
					last.Property.MixId = (int)record[0];
					last.Property.OwnerId = (int)record[1];
					last.Property.Owner_CompanyName = (string)record[2];
					last.Property.Owner_FirstName = (string)record[3];
					last.Property.Owner_LastNmae = (string)record[4];
					last.Property.JobId = (int)record[5];
					last.Property.Job_CreateDate = (DateTime)record[6];
					last.Property.Job_CloseDate = (DateTime?)record[7];
					last.Property.Job_RepairOrderNumber = (string)record[8];
					last.Property.ColorDescription = (string)record[9];
					last.Property.PaintSystemNumber = (string)record[10];
					last.Property.PaintSystemDescription = (string)record[11];
					last.Property.Make = (string)record[12];
					last.Property.Model = (string)record[13];
					last.Property.OEMCode = (string)record[14];
					last.Property.Years = (string)record[15];
					last.Property.ColorBookNumber = (string)record[16];
					last.Property.FormulaCode = (string)record[17];
					last.Property.Position = (string)record[18];
					last.Property.HeaderInformation = (string)record[19];
					last.Property.Variant = (string)record[20];
					last.Property.Layer = (string)record[21];
					last.Property.Solids = (string)record[22];
					last.Property.PriceSuffix = (string)record[23];
					last.Property.Status = (string)record[24];
					last.Property.IsPrimerClear = (bool)record[25];
					last.Property.LiterAmount = (decimal)record[26];
					last.Property.MixAmount = (decimal)record[27];
					last.Property.UnitOfMeasure = (string)record[28];
					last.Property.MixCost = (decimal)record[29];
					last.Property.MixPrice = (decimal)record[30];
					last.Property.RatioDescription = (string)record[31];
					last.Property.VOCGramsPerLiterRate = (decimal)record[32];
					last.Property.VOCGramsPerLiterRateExempt = (decimal)record[33];
					last.Property.VOCSprayedGrams = (decimal)record[34];
					last.Property.VOCLessExemptSprayedGrams = (decimal)record[35];
					last.Property.MixedBy = (string)record[36];
					last.Property.MixDate = (DateTime?)record[37];
					last.Property.AssignedTo = (string)record[38];
					last.Property.DateFrom = (DateTime?)record[39];
					last.Property.DateTo = (DateTime?)record[40];
				}
				// Every matching row has already been materialised and linked; only the head is
				// returned, and the rest stay reachable through its Next. With no rows the result
				// is null.
				if (f != null) return f;
				return null;
			}
			/// <summary>
			/// Runs a caller-supplied query with the same forty-one arguments and the same row
			/// unpacking, so that query must use the same placeholder numbering and return exactly
			/// this column order and types.
			/// </summary>
			public static List<SearchMixHistory> SelectWithQuery(string query, int? MixId = null,int? OwnerId = null,string Owner_CompanyName = null,string Owner_FirstName = null,string Owner_LastNmae = null,int? JobId = null,DateTime? Job_CreateDate = null,DateTime? Job_CloseDate = null,string Job_RepairOrderNumber = null,string ColorDescription = null,string PaintSystemNumber = null,string PaintSystemDescription = null,string Make = null,string Model = null,string OEMCode = null,string Years = null,string ColorBookNumber = null,string FormulaCode = null,string Position = null,string HeaderInformation = null,string Variant = null,string Layer = null,string Solids = null,string PriceSuffix = null,string Status = null,bool? IsPrimerClear = null,decimal? LiterAmount = null,decimal? MixAmount = null,string UnitOfMeasure = null,decimal? MixCost = null,decimal? MixPrice = null,string RatioDescription = null,decimal? VOCGramsPerLiterRate = null,decimal? VOCGramsPerLiterRateExempt = null,decimal? VOCSprayedGrams = null,decimal? VOCLessExemptSprayedGrams = null,string MixedBy = null,DateTime? MixDate = null,string AssignedTo = null,DateTime? DateFrom = null,DateTime? DateTo = null)
			{
				List<object[]> list = Manager.Select(query, ColumnTypes, new object [] {
				MixId,OwnerId,Owner_CompanyName,Owner_FirstName,Owner_LastNmae,JobId,Job_CreateDate,Job_CloseDate,Job_RepairOrderNumber,ColorDescription,PaintSystemNumber,PaintSystemDescription,Make,Model,OEMCode,Years,ColorBookNumber,FormulaCode,Position,HeaderInformation,Variant,Layer,Solids,PriceSuffix,Status,IsPrimerClear,LiterAmount,MixAmount,UnitOfMeasure,MixCost,MixPrice,RatioDescription,VOCGramsPerLiterRate,VOCGramsPerLiterRateExempt,VOCSprayedGrams,VOCLessExemptSprayedGrams,MixedBy,MixDate,AssignedTo,DateFrom,DateTo});
				SearchMixHistory f = null, last = null;
				foreach (object[] record in list) {
					if (last == null) f = last = new SearchMixHistory(); else last = last.Next = new SearchMixHistory();
					last.Property.MixId = (int)record[0];
					last.Property.OwnerId = (int)record[1];
					last.Property.Owner_CompanyName = (string)record[2];
					last.Property.Owner_FirstName = (string)record[3];
					last.Property.Owner_LastNmae = (string)record[4];
					last.Property.JobId = (int)record[5];
					last.Property.Job_CreateDate = (DateTime)record[6];
					last.Property.Job_CloseDate = (DateTime?)record[7];
					last.Property.Job_RepairOrderNumber = (string)record[8];
					last.Property.ColorDescription = (string)record[9];
					last.Property.PaintSystemNumber = (string)record[10];
					last.Property.PaintSystemDescription = (string)record[11];
					last.Property.Make = (string)record[12];
					last.Property.Model = (string)record[13];
					last.Property.OEMCode = (string)record[14];
					last.Property.Years = (string)record[15];
					last.Property.ColorBookNumber = (string)record[16];
					last.Property.FormulaCode = (string)record[17];
					last.Property.Position = (string)record[18];
					last.Property.HeaderInformation = (string)record[19];
					last.Property.Variant = (string)record[20];
					last.Property.Layer = (string)record[21];
					last.Property.Solids = (string)record[22];
					last.Property.PriceSuffix = (string)record[23];
					last.Property.Status = (string)record[24];
					last.Property.IsPrimerClear = (bool)record[25];
					last.Property.LiterAmount = (decimal)record[26];
					last.Property.MixAmount = (decimal)record[27];
					last.Property.UnitOfMeasure = (string)record[28];
					last.Property.MixCost = (decimal)record[29];
					last.Property.MixPrice = (decimal)record[30];
					last.Property.RatioDescription = (string)record[31];
					last.Property.VOCGramsPerLiterRate = (decimal)record[32];
					last.Property.VOCGramsPerLiterRateExempt = (decimal)record[33];
					last.Property.VOCSprayedGrams = (decimal)record[34];
					last.Property.VOCLessExemptSprayedGrams = (decimal)record[35];
					last.Property.MixedBy = (string)record[36];
					last.Property.MixDate = (DateTime?)record[37];
					last.Property.AssignedTo = (string)record[38];
					last.Property.DateFrom = (DateTime?)record[39];
					last.Property.DateTo = (DateTime?)record[40];
				}
				List<SearchMixHistory> result = new List<SearchMixHistory>();
				for (; f != null; f = f.Next) result.Add(f);
				return result;
			}
			/// <summary>
			/// Forty-one entries, one per row position, in the order the casts below read them;
			/// Manager.Select receives these with every query. Changing a column's type here
			/// without changing its cast, or the reverse, leaves the two describing different
			/// shapes.
			/// </summary>
			private static Type[] ColumnTypes = new Type[]{ typeof(int),typeof(int),typeof(string),typeof(string),typeof(string),typeof(int),typeof(DateTime),typeof(DateTime?),typeof(string),typeof(string),typeof(string),typeof(string),typeof(string),typeof(string),typeof(string),typeof(string),typeof(string),typeof(string),typeof(string),typeof(string),typeof(string),typeof(string),typeof(string),typeof(string),typeof(string),typeof(bool),typeof(decimal),typeof(decimal),typeof(string),typeof(decimal),typeof(decimal),typeof(string),typeof(decimal),typeof(decimal),typeof(decimal),typeof(decimal),typeof(string),typeof(DateTime?),typeof(string),typeof(DateTime?),typeof(DateTime?) };
			/// <summary>
			/// Holds one row's values; the list and view fields are NonSerialized, so serialising a
			/// SearchMixHistory carries only the column values.
			/// </summary>
			[Serializable]
			private class Properties
			{
				[NonSerialized]
				public List<SearchMixHistory> Items = null;
				[NonSerialized]
				public BindingListView<SearchMixHistory> BindingListItems = null;
				
				/// <summary>
				/// Value-type columns start at zero or false and string columns at empty text, so
				/// an object built in code but never loaded shows neutral values rather than nulls.
				/// </summary>
				public int MixId = 0;
				public int OwnerId = 0;
				public string Owner_CompanyName = string.Empty;
				public string Owner_FirstName = string.Empty;
				public string Owner_LastNmae = string.Empty;
				public int JobId = 0;
				/// <summary>
				/// DateTime.Now is evaluated when each Properties instance is created, so unloaded
				/// objects carry their construction time; loaded rows overwrite it from position 6.
				/// </summary>
				public DateTime Job_CreateDate = DateTime.Now;
				public DateTime? Job_CloseDate = null;
				public string Job_RepairOrderNumber = string.Empty;
				public string ColorDescription = string.Empty;
				public string PaintSystemNumber = string.Empty;
				public string PaintSystemDescription = string.Empty;
				public string Make = string.Empty;
				public string Model = string.Empty;
				public string OEMCode = string.Empty;
				public string Years = string.Empty;
				public string ColorBookNumber = string.Empty;
				public string FormulaCode = string.Empty;
				public string Position = string.Empty;
				public string HeaderInformation = string.Empty;
				public string Variant = string.Empty;
				public string Layer = string.Empty;
				public string Solids = string.Empty;
				public string PriceSuffix = string.Empty;
				public string Status = string.Empty;
				public bool IsPrimerClear = false;
				public decimal LiterAmount = 0;
				public decimal MixAmount = 0;
				public string UnitOfMeasure = string.Empty;
				public decimal MixCost = 0;
				public decimal MixPrice = 0;
				public string RatioDescription = string.Empty;
				public decimal VOCGramsPerLiterRate = 0;
				public decimal VOCGramsPerLiterRateExempt = 0;
				public decimal VOCSprayedGrams = 0;
				public decimal VOCLessExemptSprayedGrams = 0;
				public string MixedBy = string.Empty;
				/// <summary>
				/// Only these date fields and Job_CloseDate are nullable here, matching the
				/// DateTime? entries in ColumnTypes; every other value-type field always holds a
				/// value.
				/// </summary>
				public DateTime? MixDate = null;
				public string AssignedTo = string.Empty;
				public DateTime? DateFrom = null;
				public DateTime? DateTo = null;
			}
		}
	}
}
