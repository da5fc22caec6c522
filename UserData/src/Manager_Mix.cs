using System;
using System.Linq;
using System.Collections.Generic;


namespace UserData {
	// Mix
	public partial class Manager {
		public partial class Mix : MVC.Model, Manager.IMix {
			// Mix (int JobId, string ColorDescription, string PaintSystemNumber, string PaintSystemDescription, string Make, string Model, string OEMCode, string Years, string ColorBookNumber, string StandardFormulaCode, string FormulaCode, string Position, string Notes, string CombinedDescription, string HeaderInformation, string Variant, string Layer, string Version, System.DateTime? RevisionDate, string Solids, string PriceSuffix, string Status, bool IsPrimerClear, decimal LiterAmount, decimal MixAmount, string UnitOfMeasure, decimal GramAmountWasted, decimal LiterAmountWasted, decimal MixCost, decimal MixPrice, decimal WasteCost, decimal CostPerGram, decimal PricePerGram, string RatioDescription, decimal VOCGramsPerLiterRate, decimal VOCGramsPerLiterRateExempt, decimal VOCSprayedGrams, decimal VOCLessExemptSprayedGrams, string MixedBy, System.DateTime? MixDate, string AssignedTo)
			public Mix (
				int JobId = 0,
				string ColorDescription = "",
				string PaintSystemNumber = "",
				string PaintSystemDescription = "",
				string Make = "",
				string Model = "",
				string OEMCode = "",
				string Years = "",
				string ColorBookNumber = "",
				string StandardFormulaCode = "",
				string FormulaCode = "",
				string Position = "",
				string Notes = "",
				string CombinedDescription = "",
				string HeaderInformation = "",
				string Variant = "",
				string Layer = "",
				string Version = "",
				System.DateTime? RevisionDate = null,
				string Solids = "",
				string PriceSuffix = "",
				string Status = "",
				bool IsPrimerClear = false,
				decimal LiterAmount = 0,
				decimal MixAmount = 0,
				string UnitOfMeasure = "",
				decimal GramAmountWasted = 0,
				decimal LiterAmountWasted = 0,
				decimal MixCost = 0,
				decimal MixPrice = 0,
				decimal WasteCost = 0,
				decimal CostPerGram = 0,
				decimal PricePerGram = 0,
				string RatioDescription = "",
				decimal VOCGramsPerLiterRate = 0,
				decimal VOCGramsPerLiterRateExempt = 0,
				decimal VOCSprayedGrams = 0,
				decimal VOCLessExemptSprayedGrams = 0,
				string MixedBy = "",
				System.DateTime? MixDate = null,
				string AssignedTo = "")
			{
				// The constructor only fills Property for a record that has not been saved yet.
				// MixId is never set here, so a new Mix keeps whatever default Property gives it
				// until a database row supplies one.
				this.Property.JobId = JobId;
				this.Property.ColorDescription = ColorDescription;
				this.Property.PaintSystemNumber = PaintSystemNumber;
				this.Property.PaintSystemDescription = PaintSystemDescription;
				this.Property.Make = Make;
				this.Property.Model = Model;
				this.Property.OEMCode = OEMCode;
				this.Property.Years = Years;
				this.Property.ColorBookNumber = ColorBookNumber;
				this.Property.StandardFormulaCode = StandardFormulaCode;
				this.Property.FormulaCode = FormulaCode;
				this.Property.Position = Position;
				this.Property.Notes = Notes;
				this.Property.CombinedDescription = CombinedDescription;
				this.Property.HeaderInformation = HeaderInformation;
				this.Property.Variant = Variant;
				this.Property.Layer = Layer;
				this.Property.Version = Version;
				// A null RevisionDate becomes the current local time, so a new mix always has a
				// revision date. Callers cannot build a mix with no revision date. MixDate below
				// gets no such default and stays null when omitted.
				this.Property.RevisionDate = RevisionDate == null ? DateTime.Now : (System.DateTime)RevisionDate;
				this.Property.Solids = Solids;
				this.Property.PriceSuffix = PriceSuffix;
				this.Property.Status = Status;
				this.Property.IsPrimerClear = IsPrimerClear;
				this.Property.LiterAmount = LiterAmount;
				this.Property.MixAmount = MixAmount;
				this.Property.UnitOfMeasure = UnitOfMeasure;
				this.Property.GramAmountWasted = GramAmountWasted;
				this.Property.LiterAmountWasted = LiterAmountWasted;
				this.Property.MixCost = MixCost;
				this.Property.MixPrice = MixPrice;
				this.Property.WasteCost = WasteCost;
				this.Property.CostPerGram = CostPerGram;
				this.Property.PricePerGram = PricePerGram;
				this.Property.RatioDescription = RatioDescription;
				this.Property.VOCGramsPerLiterRate = VOCGramsPerLiterRate;
				this.Property.VOCGramsPerLiterRateExempt = VOCGramsPerLiterRateExempt;
				this.Property.VOCSprayedGrams = VOCSprayedGrams;
				this.Property.VOCLessExemptSprayedGrams = VOCLessExemptSprayedGrams;
				this.Property.MixedBy = MixedBy;
				// MixDate is passed through unchanged, so null here means the mix has no mix date
				// recorded.
				this.Property.MixDate = MixDate;
				this.Property.AssignedTo = AssignedTo;
			}
			// public static System.Collections.Generic.List<Manager.Mix> Mix.Select(Manager.Mix.SelectParams sp)
			public static System.Collections.Generic.List<Manager.Mix> Select(Manager.Mix.SelectParams sp) {
				// Each search field is copied out of the params object into a local. The list
				// passed to Manager.Select then matches the order used by SelectFirst,
				// SelectWithQuery and Delete. The order counts, not the names: MixId comes first,
				// then the columns in table order, ending with AssignedTo.
				int? MixId = sp.MixId;
				int? JobId = sp.JobId;
				string ColorDescription = sp.ColorDescription;
				string PaintSystemNumber = sp.PaintSystemNumber;
				string PaintSystemDescription = sp.PaintSystemDescription;
				string Make = sp.Make;
				string Model = sp.Model;
				string OEMCode = sp.OEMCode;
				string Years = sp.Years;
				string ColorBookNumber = sp.ColorBookNumber;
				string StandardFormulaCode = sp.StandardFormulaCode;
				string FormulaCode = sp.FormulaCode;
				string Position = sp.Position;
				string Notes = sp.Notes;
				string CombinedDescription = sp.CombinedDescription;
				string HeaderInformation = sp.HeaderInformation;
				string Variant = sp.Variant;
				string Layer = sp.Layer;
				string Version = sp.Version;
				System.DateTime? RevisionDate = sp.RevisionDate;
				string Solids = sp.Solids;
				string PriceSuffix = sp.PriceSuffix;
				string Status = sp.Status;
				bool? IsPrimerClear = sp.IsPrimerClear;
				decimal? LiterAmount = sp.LiterAmount;
				decimal? MixAmount = sp.MixAmount;
				string UnitOfMeasure = sp.UnitOfMeasure;
				decimal? GramAmountWasted = sp.GramAmountWasted;
				decimal? LiterAmountWasted = sp.LiterAmountWasted;
				decimal? MixCost = sp.MixCost;
				decimal? MixPrice = sp.MixPrice;
				decimal? WasteCost = sp.WasteCost;
				decimal? CostPerGram = sp.CostPerGram;
				decimal? PricePerGram = sp.PricePerGram;
				string RatioDescription = sp.RatioDescription;
				decimal? VOCGramsPerLiterRate = sp.VOCGramsPerLiterRate;
				decimal? VOCGramsPerLiterRateExempt = sp.VOCGramsPerLiterRateExempt;
				decimal? VOCSprayedGrams = sp.VOCSprayedGrams;
				decimal? VOCLessExemptSprayedGrams = sp.VOCLessExemptSprayedGrams;
				string MixedBy = sp.MixedBy;
				System.DateTime? MixDate = sp.MixDate;
				string AssignedTo = sp.AssignedTo;
				// All rows are read into memory before any Mix objects are built. A large match
				// therefore holds both the raw rows and the objects at the same time.
				List<object[]> results = Manager.Select (SelectQuery, ColumnTypes, MixId, JobId, ColorDescription, PaintSystemNumber, PaintSystemDescription, Make, Model, OEMCode, Years, ColorBookNumber, StandardFormulaCode, FormulaCode, Position, Notes, CombinedDescription, HeaderInformation, Variant, Layer, Version, RevisionDate, Solids, PriceSuffix, Status, IsPrimerClear, LiterAmount, MixAmount, UnitOfMeasure, GramAmountWasted, LiterAmountWasted, MixCost, MixPrice, WasteCost, CostPerGram, PricePerGram, RatioDescription, VOCGramsPerLiterRate, VOCGramsPerLiterRateExempt, VOCSprayedGrams, VOCLessExemptSprayedGrams, MixedBy, MixDate, AssignedTo);
				// resultRow is the head of a singly linked chain built through Next, and
				// resultRowNext is its tail. With no rows both stay null, and the method returns
				// an empty list, not null.
				Manager.Mix resultRow = null;
				Manager.Mix resultRowNext = null;
				foreach (object[] row in results) {
					// The first row creates the head. Every later row is hung off the tail's Next,
					// so the chain keeps the order the query returned.
					if (resultRowNext == null) {
						resultRow = new Manager.Mix ();
						resultRowNext = resultRow;
					} else {
						resultRowNext.Next = new Manager.Mix ();
						resultRowNext = resultRowNext.Next;
					};
					// Marks the object as loaded from storage rather than newly created. This is
					// set before any field is copied in.
					resultRowNext.IsNewRecord = false;
					// Column positions are fixed, from 0 for MixId through 41 for AssignedTo, and
					// must match the column order of SelectQuery and ColumnTypes. If a column is
					// moved in the query without changing these indexes, the wrong values land in
					// the wrong fields or the casts fail.
					resultRowNext.Property.MixId = (int)row[0];
					resultRowNext.Property.JobId = (int)row[1];
					// Text columns keep a database null as a null string here. This differs from
					// the constructor, where an omitted string becomes an empty one, so loaded
					// records can hold null text fields.
					resultRowNext.Property.ColorDescription = row[2] == null ? null : (string)row[2];
					resultRowNext.Property.PaintSystemNumber = row[3] == null ? null : (string)row[3];
					resultRowNext.Property.PaintSystemDescription = row[4] == null ? null : (string)row[4];
					resultRowNext.Property.Make = row[5] == null ? null : (string)row[5];
					resultRowNext.Property.Model = row[6] == null ? null : (string)row[6];
					resultRowNext.Property.OEMCode = row[7] == null ? null : (string)row[7];
					resultRowNext.Property.Years = row[8] == null ? null : (string)row[8];
					resultRowNext.Property.ColorBookNumber = row[9] == null ? null : (string)row[9];
					resultRowNext.Property.StandardFormulaCode = row[10] == null ? null : (string)row[10];
					resultRowNext.Property.FormulaCode = row[11] == null ? null : (string)row[11];
					resultRowNext.Property.Position = row[12] == null ? null : (string)row[12];
					resultRowNext.Property.Notes = row[13] == null ? null : (string)row[13];
					resultRowNext.Property.CombinedDescription = row[14] == null ? null : (string)row[14];
					resultRowNext.Property.HeaderInformation = row[15] == null ? null : (string)row[15];
					resultRowNext.Property.Variant = row[16] == null ? null : (string)row[16];
					resultRowNext.Property.Layer = row[17] == null ? null : (string)row[17];
					resultRowNext.Property.Version = row[18] == null ? null : (string)row[18];
					// RevisionDate, IsPrimerClear and every decimal column are unboxed without a
					// null check. A null in any of them throws and aborts the whole select. They
					// must also come back as exactly DateTime, bool and decimal, because an
					// unboxing cast does not convert from another numeric type.
					resultRowNext.Property.RevisionDate = (System.DateTime)row[19];
					resultRowNext.Property.Solids = row[20] == null ? null : (string)row[20];
					resultRowNext.Property.PriceSuffix = row[21] == null ? null : (string)row[21];
					resultRowNext.Property.Status = row[22] == null ? null : (string)row[22];
					resultRowNext.Property.IsPrimerClear = (bool)row[23];
					resultRowNext.Property.LiterAmount = (decimal)row[24];
					resultRowNext.Property.MixAmount = (decimal)row[25];
					resultRowNext.Property.UnitOfMeasure = row[26] == null ? null : (string)row[26];
					resultRowNext.Property.GramAmountWasted = (decimal)row[27];
					resultRowNext.Property.LiterAmountWasted = (decimal)row[28];
					resultRowNext.Property.MixCost = (decimal)row[29];
					resultRowNext.Property.MixPrice = (decimal)row[30];
					resultRowNext.Property.WasteCost = (decimal)row[31];
					resultRowNext.Property.CostPerGram = (decimal)row[32];
					resultRowNext.Property.PricePerGram = (decimal)row[33];
					resultRowNext.Property.RatioDescription = row[34] == null ? null : (string)row[34];
					resultRowNext.Property.VOCGramsPerLiterRate = (decimal)row[35];
					resultRowNext.Property.VOCGramsPerLiterRateExempt = (decimal)row[36];
					resultRowNext.Property.VOCSprayedGrams = (decimal)row[37];
					resultRowNext.Property.VOCLessExemptSprayedGrams = (decimal)row[38];
					resultRowNext.Property.MixedBy = row[39] == null ? null : (string)row[39];
					// MixDate is the only date that may be null when loaded, which matches the
					// constructor leaving it null.
					resultRowNext.Property.MixDate = row[40] == null ? null : (System.DateTime?)row[40];
					resultRowNext.Property.AssignedTo = row[41] == null ? null : (string)row[41];
				};
				// The chain is flattened into a list in the same order it was built.
				List<Manager.Mix> result = new List<Manager.Mix>();
				while (resultRow != null) {
					// NeedsCommit is cleared only after every field has been assigned. Whatever
					// the assignments did to it, each returned object therefore starts with no
					// pending changes.
					resultRow.NeedsCommit = false;
					result.Add (resultRow);
					resultRow = resultRow.Next;
				}
				return result;
			}
			// public static Manager.Mix Mix.SelectFirst(System.Nullable<int> MixId = null, System.Nullable<int> JobId = null, String ColorDescription = null, String PaintSystemNumber = null, String PaintSystemDescription = null, String Make = null, String Model = null, String OEMCode = null, String Years = null, String ColorBookNumber = null, String StandardFormulaCode = null, String FormulaCode = null, String Position = null, String Notes = null, String CombinedDescription = null, String HeaderInformation = null, String Variant = null, String Layer = null, String Version = null, System.Nullable<System.DateTime> RevisionDate = null, String Solids = null, String PriceSuffix = null, String Status = null, System.Nullable<bool> IsPrimerClear = null, System.Nullable<decimal> LiterAmount = null, System.Nullable<decimal> MixAmount = null, String UnitOfMeasure = null, System.Nullable<decimal> GramAmountWasted = null, System.Nullable<decimal> LiterAmountWasted = null, System.Nullable<decimal> MixCost = null, System.Nullable<decimal> MixPrice = null, System.Nullable<decimal> WasteCost = null, System.Nullable<decimal> CostPerGram = null, System.Nullable<decimal> PricePerGram = null, String RatioDescription = null, System.Nullable<decimal> VOCGramsPerLiterRate = null, System.Nullable<decimal> VOCGramsPerLiterRateExempt = null, System.Nullable<decimal> VOCSprayedGrams = null, System.Nullable<decimal> VOCLessExemptSprayedGrams = null, String MixedBy = null, System.Nullable<System.DateTime> MixDate = null, String AssignedTo = null)
			public static Manager.Mix SelectFirst(int? MixId = null, int? JobId = null, string ColorDescription = null, string PaintSystemNumber = null, string PaintSystemDescription = null, string Make = null, string Model = null, string OEMCode = null, string Years = null, string ColorBookNumber = null, string StandardFormulaCode = null, string FormulaCode = null, string Position = null, string Notes = null, string CombinedDescription = null, string HeaderInformation = null, string Variant = null, string Layer = null, string Version = null, System.DateTime? RevisionDate = null, string Solids = null, string PriceSuffix = null, string Status = null, bool? IsPrimerClear = null, decimal? LiterAmount = null, decimal? MixAmount = null, string UnitOfMeasure = null, decimal? GramAmountWasted = null, decimal? LiterAmountWasted = null, decimal? MixCost = null, decimal? MixPrice = null, decimal? WasteCost = null, decimal? CostPerGram = null, decimal? PricePerGram = null, string RatioDescription = null, decimal? VOCGramsPerLiterRate = null, decimal? VOCGramsPerLiterRateExempt = null, decimal? VOCSprayedGrams = null, decimal? VOCLessExemptSprayedGrams = null, string MixedBy = null, System.DateTime? MixDate = null, string AssignedTo = null) {
				// This runs the same filtered query as Select, but takes each filter as an
				// optional argument.
				List<object[]> results = Manager.Select (SelectQuery, ColumnTypes, MixId, JobId, ColorDescription, PaintSystemNumber, PaintSystemDescription, Make, Model, OEMCode, Years, ColorBookNumber, StandardFormulaCode, FormulaCode, Position, Notes, CombinedDescription, HeaderInformation, Variant, Layer, Version, RevisionDate, Solids, PriceSuffix, Status, IsPrimerClear, LiterAmount, MixAmount, UnitOfMeasure, GramAmountWasted, LiterAmountWasted, MixCost, MixPrice, WasteCost, CostPerGram, PricePerGram, RatioDescription, VOCGramsPerLiterRate, VOCGramsPerLiterRateExempt, VOCSprayedGrams, VOCLessExemptSprayedGrams, MixedBy, MixDate, AssignedTo);
				Manager.Mix resultRow = null;
				Manager.Mix resultRowNext = null;
				// Every matching row is still turned into an object and linked, even though only
				// the first one is returned. The cost grows with the number of matches, not with
				// one row.
				foreach (object[] row in results) {
					if (resultRowNext == null) {
						resultRow = new Manager.Mix ();
						resultRowNext = resultRow;
					} else {
						resultRowNext.Next = new Manager.Mix ();
						resultRowNext = resultRowNext.Next;
					};
					resultRowNext.IsNewRecord = false;
					resultRowNext.Property.MixId = (int)row[0];
					resultRowNext.Property.JobId = (int)row[1];
					resultRowNext.Property.ColorDescription = row[2] == null ? null : (string)row[2];
					resultRowNext.Property.PaintSystemNumber = row[3] == null ? null : (string)row[3];
					resultRowNext.Property.PaintSystemDescription = row[4] == null ? null : (string)row[4];
					resultRowNext.Property.Make = row[5] == null ? null : (string)row[5];
					resultRowNext.Property.Model = row[6] == null ? null : (string)row[6];
					resultRowNext.Property.OEMCode = row[7] == null ? null : (string)row[7];
					resultRowNext.Property.Years = row[8] == null ? null : (string)row[8];
					resultRowNext.Property.ColorBookNumber = row[9] == null ? null : (string)row[9];
					resultRowNext.Property.StandardFormulaCode = row[10] == null ? null : (string)row[10];
					resultRowNext.Property.FormulaCode = row[11] == null ? null : (string)row[11];
					resultRowNext.Property.Position = row[12] == null ? null : (string)row[12];
					resultRowNext.Property.Notes = row[13] == null ? null : (string)row[13];
					resultRowNext.Property.CombinedDescription = row[14] == null ? null : (string)row[14];
					resultRowNext.Property.HeaderInformation = row[15] == null ? null : (string)row[15];
					resultRowNext.Property.Variant = row[16] == null ? null : (string)row[16];
					resultRowNext.Property.Layer = row[17] == null ? null : (string)row[17];
					resultRowNext.Property.Version = row[18] == null ? null : (string)row[18];
					resultRowNext.Property.RevisionDate = (System.DateTime)row[19];
					resultRowNext.Property.Solids = row[20] == null ? null : (string)row[20];
					resultRowNext.Property.PriceSuffix = row[21] == null ? null : (string)row[21];
					resultRowNext.Property.Status = row[22] == null ? null : (string)row[22];
					resultRowNext.Property.IsPrimerClear = (bool)row[23];
					resultRowNext.Property.LiterAmount = (decimal)row[24];
					resultRowNext.Property.MixAmount = (decimal)row[25];
					resultRowNext.Property.UnitOfMeasure = row[26] == null ? null : (string)row[26];
					resultRowNext.Property.GramAmountWasted = (decimal)row[27];
					resultRowNext.Property.LiterAmountWasted = (decimal)row[28];
					resultRowNext.Property.MixCost = (decimal)row[29];
					resultRowNext.Property.MixPrice = (decimal)row[30];
					resultRowNext.Property.WasteCost = (decimal)row[31];
					resultRowNext.Property.CostPerGram = (decimal)row[32];
					resultRowNext.Property.PricePerGram = (decimal)row[33];
					resultRowNext.Property.RatioDescription = row[34] == null ? null : (string)row[34];
					resultRowNext.Property.VOCGramsPerLiterRate = (decimal)row[35];
					resultRowNext.Property.VOCGramsPerLiterRateExempt = (decimal)row[36];
					resultRowNext.Property.VOCSprayedGrams = (decimal)row[37];
					resultRowNext.Property.VOCLessExemptSprayedGrams = (decimal)row[38];
					resultRowNext.Property.MixedBy = row[39] == null ? null : (string)row[39];
					resultRowNext.Property.MixDate = row[40] == null ? null : (System.DateTime?)row[40];
					resultRowNext.Property.AssignedTo = row[41] == null ? null : (string)row[41];
				};
				// Only the head has NeedsCommit cleared. The rest of the chain stays reachable
				// through Next, but those objects keep whatever NeedsCommit state the assignments
				// left.
				if (resultRow != null)
					resultRow.NeedsCommit = false;
				// Returns null when nothing matches. Otherwise it returns the first row in query
				// order.
				return resultRow;
			}
			// public static System.Collections.Generic.List<Manager.Mix> Mix.SelectWithQuery(String query, System.Nullable<int> MixId = null, System.Nullable<int> JobId = null, String ColorDescription = null, String PaintSystemNumber = null, String PaintSystemDescription = null, String Make = null, String Model = null, String OEMCode = null, String Years = null, String ColorBookNumber = null, String StandardFormulaCode = null, String FormulaCode = null, String Position = null, String Notes = null, String CombinedDescription = null, String HeaderInformation = null, String Variant = null, String Layer = null, String Version = null, System.Nullable<System.DateTime> RevisionDate = null, String Solids = null, String PriceSuffix = null, String Status = null, System.Nullable<bool> IsPrimerClear = null, System.Nullable<decimal> LiterAmount = null, System.Nullable<decimal> MixAmount = null, String UnitOfMeasure = null, System.Nullable<decimal> GramAmountWasted = null, System.Nullable<decimal> LiterAmountWasted = null, System.Nullable<decimal> MixCost = null, System.Nullable<decimal> MixPrice = null, System.Nullable<decimal> WasteCost = null, System.Nullable<decimal> CostPerGram = null, System.Nullable<decimal> PricePerGram = null, String RatioDescription = null, System.Nullable<decimal> VOCGramsPerLiterRate = null, System.Nullable<decimal> VOCGramsPerLiterRateExempt = null, System.Nullable<decimal> VOCSprayedGrams = null, System.Nullable<decimal> VOCLessExemptSprayedGrams = null, String MixedBy = null, System.Nullable<System.DateTime> MixDate = null, String AssignedTo = null)
			public static List<Manager.Mix> SelectWithQuery(string query, int? MixId = null, int? JobId = null, string ColorDescription = null, string PaintSystemNumber = null, string PaintSystemDescription = null, string Make = null, string Model = null, string OEMCode = null, string Years = null, string ColorBookNumber = null, string StandardFormulaCode = null, string FormulaCode = null, string Position = null, string Notes = null, string CombinedDescription = null, string HeaderInformation = null, string Variant = null, string Layer = null, string Version = null, System.DateTime? RevisionDate = null, string Solids = null, string PriceSuffix = null, string Status = null, bool? IsPrimerClear = null, decimal? LiterAmount = null, decimal? MixAmount = null, string UnitOfMeasure = null, decimal? GramAmountWasted = null, decimal? LiterAmountWasted = null, decimal? MixCost = null, decimal? MixPrice = null, decimal? WasteCost = null, decimal? CostPerGram = null, decimal? PricePerGram = null, string RatioDescription = null, decimal? VOCGramsPerLiterRate = null, decimal? VOCGramsPerLiterRateExempt = null, decimal? VOCSprayedGrams = null, decimal? VOCLessExemptSprayedGrams = null, string MixedBy = null, System.DateTime? MixDate = null, string AssignedTo = null) {
				// The caller supplies the SQL text here instead of SelectQuery. The query must
				// still return the same 42 columns in the same order, because the mapping below
				// reads them by position. The filter values are passed in the same order as in
				// Select.
				List<object[]> results = Manager.Select (query, ColumnTypes, MixId, JobId, ColorDescription, PaintSystemNumber, PaintSystemDescription, Make, Model, OEMCode, Years, ColorBookNumber, StandardFormulaCode, FormulaCode, Position, Notes, CombinedDescription, HeaderInformation, Variant, Layer, Version, RevisionDate, Solids, PriceSuffix, Status, IsPrimerClear, LiterAmount, MixAmount, UnitOfMeasure, GramAmountWasted, LiterAmountWasted, MixCost, MixPrice, WasteCost, CostPerGram, PricePerGram, RatioDescription, VOCGramsPerLiterRate, VOCGramsPerLiterRateExempt, VOCSprayedGrams, VOCLessExemptSprayedGrams, MixedBy, MixDate, AssignedTo);
				Manager.Mix resultRow = null;
				Manager.Mix resultRowNext = null;
				foreach (object[] row in results) {
					if (resultRowNext == null) {
						resultRow = new Manager.Mix ();
						resultRowNext = resultRow;
					} else {
						resultRowNext.Next = new Manager.Mix ();
						resultRowNext = resultRowNext.Next;
					};
					// As in the other loaders, the object is marked as loaded from storage before
					// the copying starts at MixId.
					resultRowNext.IsNewRecord = false;
					resultRowNext.Property.MixId = (int)row[0];
					resultRowNext.Property.JobId = (int)row[1];
					resultRowNext.Property.ColorDescription = row[2] == null ? null : (string)row[2];
					resultRowNext.Property.PaintSystemNumber = row[3] == null ? null : (string)row[3];
					resultRowNext.Property.PaintSystemDescription = row[4] == null ? null : (string)row[4];
					resultRowNext.Property.Make = row[5] == null ? null : (string)row[5];
					resultRowNext.Property.Model = row[6] == null ? null : (string)row[6];
					resultRowNext.Property.OEMCode = row[7] == null ? null : (string)row[7];
					resultRowNext.Property.Years = row[8] == null ? null : (string)row[8];
					resultRowNext.Property.ColorBookNumber = row[9] == null ? null : (string)row[9];
					resultRowNext.Property.StandardFormulaCode = row[10] == null ? null : (string)row[10];
					resultRowNext.Property.FormulaCode = row[11] == null ? null : (string)row[11];
					resultRowNext.Property.Position = row[12] == null ? null : (string)row[12];
					resultRowNext.Property.Notes = row[13] == null ? null : (string)row[13];
					resultRowNext.Property.CombinedDescription = row[14] == null ? null : (string)row[14];
					resultRowNext.Property.HeaderInformation = row[15] == null ? null : (string)row[15];
					resultRowNext.Property.Variant = row[16] == null ? null : (string)row[16];
					resultRowNext.Property.Layer = row[17] == null ? null : (string)row[17];
					resultRowNext.Property.Version = row[18] == null ? null : (string)row[18];
					resultRowNext.Property.RevisionDate = (System.DateTime)row[19];
					resultRowNext.Property.Solids = row[20] == null ? null : (string)row[20];
					resultRowNext.Property.PriceSuffix = row[21] == null ? null : (string)row[21];
					resultRowNext.Property.Status = row[22] == null ? null : (string)row[22];
					resultRowNext.Property.IsPrimerClear = (bool)row[23];
					resultRowNext.Property.LiterAmount = (decimal)row[24];
					resultRowNext.Property.MixAmount = (decimal)row[25];
					resultRowNext.Property.UnitOfMeasure = row[26] == null ? null : (string)row[26];
					resultRowNext.Property.GramAmountWasted = (decimal)row[27];
					resultRowNext.Property.LiterAmountWasted = (decimal)row[28];
					resultRowNext.Property.MixCost = (decimal)row[29];
					resultRowNext.Property.MixPrice = (decimal)row[30];
					resultRowNext.Property.WasteCost = (decimal)row[31];
					resultRowNext.Property.CostPerGram = (decimal)row[32];
					resultRowNext.Property.PricePerGram = (decimal)row[33];
					resultRowNext.Property.RatioDescription = row[34] == null ? null : (string)row[34];
					resultRowNext.Property.VOCGramsPerLiterRate = (decimal)row[35];
					resultRowNext.Property.VOCGramsPerLiterRateExempt = (decimal)row[36];
					resultRowNext.Property.VOCSprayedGrams = (decimal)row[37];
					resultRowNext.Property.VOCLessExemptSprayedGrams = (decimal)row[38];
					resultRowNext.Property.MixedBy = row[39] == null ? null : (string)row[39];
					resultRowNext.Property.MixDate = row[40] == null ? null : (System.DateTime?)row[40];
					resultRowNext.Property.AssignedTo = row[41] == null ? null : (string)row[41];
				};
				List<Manager.Mix> result = new List<Manager.Mix>();
				// NeedsCommit is cleared on every object in the result, as in Select.
				while (resultRow != null) {
					resultRow.NeedsCommit = false;
					result.Add (resultRow);
					resultRow = resultRow.Next;
				}
				return result;
			}
			// public static Manager.Mix Mix.SelectOne(int MixId)
			public static Manager.Mix SelectOne(int MixId) {
				// Only MixId is supplied. The nulls fill the remaining 41 filter slots, from JobId
				// to AssignedTo, and their count and position must match the parameter order of
				// SelectQuery.
				List<object[]> results = Manager.Select (SelectQuery, ColumnTypes, MixId,
					null, null, null, null, null, null, null, null, null, null,
					null, null, null, null, null, null, null, null, null, null,
					null, null, null, null, null, null, null, null, null, null,
					null, null, null, null, null, null, null, null, null, null,
					null);
				Manager.Mix resultRow = null;
				Manager.Mix resultRowNext = null;
				// If more than one row matched, all are built and linked, but only the first is
				// returned.
				foreach (object[] row in results) {
					if (resultRowNext == null) {
						resultRow = new Manager.Mix ();
						resultRowNext = resultRow;
					} else {
						resultRowNext.Next = new Manager.Mix ();
						resultRowNext = resultRowNext.Next;
					};
					resultRowNext.IsNewRecord = false;
					resultRowNext.Property.MixId = (int)row[0];
					resultRowNext.Property.JobId = (int)row[1];
					resultRowNext.Property.ColorDescription = row[2] == null ? null : (string)row[2];
					resultRowNext.Property.PaintSystemNumber = row[3] == null ? null : (string)row[3];
					resultRowNext.Property.PaintSystemDescription = row[4] == null ? null : (string)row[4];
					resultRowNext.Property.Make = row[5] == null ? null : (string)row[5];
					resultRowNext.Property.Model = row[6] == null ? null : (string)row[6];
					resultRowNext.Property.OEMCode = row[7] == null ? null : (string)row[7];
					resultRowNext.Property.Years = row[8] == null ? null : (string)row[8];
					resultRowNext.Property.ColorBookNumber = row[9] == null ? null : (string)row[9];
					resultRowNext.Property.StandardFormulaCode = row[10] == null ? null : (string)row[10];
					resultRowNext.Property.FormulaCode = row[11] == null ? null : (string)row[11];
					resultRowNext.Property.Position = row[12] == null ? null : (string)row[12];
					resultRowNext.Property.Notes = row[13] == null ? null : (string)row[13];
					resultRowNext.Property.CombinedDescription = row[14] == null ? null : (string)row[14];
					resultRowNext.Property.HeaderInformation = row[15] == null ? null : (string)row[15];
					resultRowNext.Property.Variant = row[16] == null ? null : (string)row[16];
					resultRowNext.Property.Layer = row[17] == null ? null : (string)row[17];
					resultRowNext.Property.Version = row[18] == null ? null : (string)row[18];
					resultRowNext.Property.RevisionDate = (System.DateTime)row[19];
					resultRowNext.Property.Solids = row[20] == null ? null : (string)row[20];
					resultRowNext.Property.PriceSuffix = row[21] == null ? null : (string)row[21];
					resultRowNext.Property.Status = row[22] == null ? null : (string)row[22];
					resultRowNext.Property.IsPrimerClear = (bool)row[23];
					resultRowNext.Property.LiterAmount = (decimal)row[24];
					resultRowNext.Property.MixAmount = (decimal)row[25];
					resultRowNext.Property.UnitOfMeasure = row[26] == null ? null : (string)row[26];
					resultRowNext.Property.GramAmountWasted = (decimal)row[27];
					resultRowNext.Property.LiterAmountWasted = (decimal)row[28];
					resultRowNext.Property.MixCost = (decimal)row[29];
					resultRowNext.Property.MixPrice = (decimal)row[30];
					resultRowNext.Property.WasteCost = (decimal)row[31];
					resultRowNext.Property.CostPerGram = (decimal)row[32];
					resultRowNext.Property.PricePerGram = (decimal)row[33];
					resultRowNext.Property.RatioDescription = row[34] == null ? null : (string)row[34];
					resultRowNext.Property.VOCGramsPerLiterRate = (decimal)row[35];
					resultRowNext.Property.VOCGramsPerLiterRateExempt = (decimal)row[36];
					resultRowNext.Property.VOCSprayedGrams = (decimal)row[37];
					resultRowNext.Property.VOCLessExemptSprayedGrams = (decimal)row[38];
					resultRowNext.Property.MixedBy = row[39] == null ? null : (string)row[39];
					resultRowNext.Property.MixDate = row[40] == null ? null : (System.DateTime?)row[40];
					resultRowNext.Property.AssignedTo = row[41] == null ? null : (string)row[41];
				};
				// As in SelectFirst, NeedsCommit is cleared on the head only.
				if (resultRow != null)
					resultRow.NeedsCommit = false;
				// Returns null when no mix has this MixId.
				return resultRow;
			}
			// public static int Mix.Delete(int? MixId = null, int? JobId = null, String ColorDescription = null, String PaintSystemNumber = null, String PaintSystemDescription = null, String Make = null, String Model = null, String OEMCode = null, String Years = null, String ColorBookNumber = null, String StandardFormulaCode = null, String FormulaCode = null, String Position = null, String Notes = null, String CombinedDescription = null, String HeaderInformation = null, String Variant = null, String Layer = null, String Version = null, System.DateTime? RevisionDate = null, String Solids = null, String PriceSuffix = null, String Status = null, bool? IsPrimerClear = null, decimal? LiterAmount = null, decimal? MixAmount = null, String UnitOfMeasure = null, decimal? GramAmountWasted = null, decimal? LiterAmountWasted = null, decimal? MixCost = null, decimal? MixPrice = null, decimal? WasteCost = null, decimal? CostPerGram = null, decimal? PricePerGram = null, String RatioDescription = null, decimal? VOCGramsPerLiterRate = null, decimal? VOCGramsPerLiterRateExempt = null, decimal? VOCSprayedGrams = null, decimal? VOCLessExemptSprayedGrams = null, String MixedBy = null, System.DateTime? MixDate = null, String AssignedTo = null)
			public static int Delete(int? MixId = null, int? JobId = null, string ColorDescription = null, string PaintSystemNumber = null, string PaintSystemDescription = null, string Make = null, string Model = null, string OEMCode = null, string Years = null, string ColorBookNumber = null, string StandardFormulaCode = null, string FormulaCode = null, string Position = null, string Notes = null, string CombinedDescription = null, string HeaderInformation = null, string Variant = null, string Layer = null, string Version = null, System.DateTime? RevisionDate = null, string Solids = null, string PriceSuffix = null, string Status = null, bool? IsPrimerClear = null, decimal? LiterAmount = null, decimal? MixAmount = null, string UnitOfMeasure = null, decimal? GramAmountWasted = null, decimal? LiterAmountWasted = null, decimal? MixCost = null, decimal? MixPrice = null, decimal? WasteCost = null, decimal? CostPerGram = null, decimal? PricePerGram = null, string RatioDescription = null, decimal? VOCGramsPerLiterRate = null, decimal? VOCGramsPerLiterRateExempt = null, decimal? VOCSprayedGrams = null, decimal? VOCLessExemptSprayedGrams = null, string MixedBy = null, System.DateTime? MixDate = null, string AssignedTo = null) {
				int deleted = 0;
				// If user wants to delete based upon the Id field, we need to delete the attendent rows from dependent tables.
				if (MixId != null) {
					// Dependent rows are removed before the mix row itself, so no audit, comment,
					// ingredient or usage row is left pointing at a deleted mix. The order among
					// these four calls is not important to this method.
					Manager.AuditMix.Delete (MixId: MixId);
					Manager.MixComment.Delete (MixId: MixId);
					Manager.MixIngredient.Delete (MixId: MixId);
					Manager.ProductUsage.Delete (MixId: MixId);
					// SuggestedQuantity rows are kept, not deleted. Their MixId is set to NULL,
					// which detaches them from the mix.
					Manager.PerformNonQuery (string.Format ("Update [SuggestedQuantity] SET [MixId] = NULL WHERE [MixId] = {0}", MixId));
				} else {
					// Without a MixId, the ids of all mixes that match the other filters are
					// looked up first. Each one then goes through the id-based branch, so the same
					// dependent cleanup happens for every matched mix.
					List<object[]> ids = Manager.Select (IdsQuery, new System.Type[1] { typeof(Int32) }, MixId, JobId, ColorDescription, PaintSystemNumber, PaintSystemDescription, Make, Model, OEMCode, Years, ColorBookNumber, StandardFormulaCode, FormulaCode, Position, Notes, CombinedDescription, HeaderInformation, Variant, Layer, Version, RevisionDate, Solids, PriceSuffix, Status, IsPrimerClear, LiterAmount, MixAmount, UnitOfMeasure, GramAmountWasted, LiterAmountWasted, MixCost, MixPrice, WasteCost, CostPerGram, PricePerGram, RatioDescription, VOCGramsPerLiterRate, VOCGramsPerLiterRateExempt, VOCSprayedGrams, VOCLessExemptSprayedGrams, MixedBy, MixDate, AssignedTo);
					foreach (object[] idrow in ids) {
						// The id column is unboxed as Int32, matching the single column type given
						// to Manager.Select.
						int id = (int)idrow [0];
						// The recursive call also runs its own final Manager.Delete with only that
						// MixId set. Each matched mix row is therefore removed here, one at a
						// time.
						deleted += Delete(MixId: id);
					};
				};
				// This runs for both branches. In the filtered case, the rows it targets have
				// usually already been removed by the recursive calls above, whose counts are
				// added to the returned count.
				return deleted + Manager.Delete (DeleteQuery, MixId, JobId, ColorDescription, PaintSystemNumber, PaintSystemDescription, Make, Model, OEMCode, Years, ColorBookNumber, StandardFormulaCode, FormulaCode, Position, Notes, CombinedDescription, HeaderInformation, Variant, Layer, Version, RevisionDate, Solids, PriceSuffix, Status, IsPrimerClear, LiterAmount, MixAmount, UnitOfMeasure, GramAmountWasted, LiterAmountWasted, MixCost, MixPrice, WasteCost, CostPerGram, PricePerGram, RatioDescription, VOCGramsPerLiterRate, VOCGramsPerLiterRateExempt, VOCSprayedGrams, VOCLessExemptSprayedGrams, MixedBy, MixDate, AssignedTo);
			}
			// public static int Mix.Insert(System.Nullable<int> JobId = null, String ColorDescription = null, String PaintSystemNumber = null, String PaintSystemDescription = null, String Make = null, String Model = null, String OEMCode = null, String Years = null, String ColorBookNumber = null, String StandardFormulaCode = null, String FormulaCode = null, String Position = null, String Notes = null, String CombinedDescription = null, String HeaderInformation = null, String Variant = null, String Layer = null, String Version = null, System.Nullable<System.DateTime> RevisionDate = null, String Solids = null, String PriceSuffix = null, String Status = null, System.Nullable<bool> IsPrimerClear = null, System.Nullable<decimal> LiterAmount = null, System.Nullable<decimal> MixAmount = null, String UnitOfMeasure = null, System.Nullable<decimal> GramAmountWasted = null, System.Nullable<decimal> LiterAmountWasted = null, System.Nullable<decimal> MixCost = null, System.Nullable<decimal> MixPrice = null, System.Nullable<decimal> WasteCost = null, System.Nullable<decimal> CostPerGram = null, System.Nullable<decimal> PricePerGram = null, String RatioDescription = null, System.Nullable<decimal> VOCGramsPerLiterRate = null, System.Nullable<decimal> VOCGramsPerLiterRateExempt = null, System.Nullable<decimal> VOCSprayedGrams = null, System.Nullable<decimal> VOCLessExemptSprayedGrams = null, String MixedBy = null, System.Nullable<System.DateTime> MixDate = null, String AssignedTo = null)
			public static int Insert(int? JobId = null, string ColorDescription = null, string PaintSystemNumber = null, string PaintSystemDescription = null, string Make = null, string Model = null, string OEMCode = null, string Years = null, string ColorBookNumber = null, string StandardFormulaCode = null, string FormulaCode = null, string Position = null, string Notes = null, string CombinedDescription = null, string HeaderInformation = null, string Variant = null, string Layer = null, string Version = null, System.DateTime? RevisionDate = null, string Solids = null, string PriceSuffix = null, string Status = null, bool? IsPrimerClear = null, decimal? LiterAmount = null, decimal? MixAmount = null, string UnitOfMeasure = null, decimal? GramAmountWasted = null, decimal? LiterAmountWasted = null, decimal? MixCost = null, decimal? MixPrice = null, decimal? WasteCost = null, decimal? CostPerGram = null, decimal? PricePerGram = null, string RatioDescription = null, decimal? VOCGramsPerLiterRate = null, decimal? VOCGramsPerLiterRateExempt = null, decimal? VOCSprayedGrams = null, decimal? VOCLessExemptSprayedGrams = null, string MixedBy = null, System.DateTime? MixDate = null, string AssignedTo = null) {
				// MixId is not among the inserted values, so it is left to the database. The value
				// returned is whatever Manager.Insert reports for InsertQuery. Unlike the
				// constructor, an omitted RevisionDate is passed as null here, with no default
				// time filled in.
				return Manager.Insert (InsertQuery, JobId, ColorDescription, PaintSystemNumber, PaintSystemDescription, Make, Model, OEMCode, Years, ColorBookNumber, StandardFormulaCode, FormulaCode, Position, Notes, CombinedDescription, HeaderInformation, Variant, Layer, Version, RevisionDate, Solids, PriceSuffix, Status, IsPrimerClear, LiterAmount, MixAmount, UnitOfMeasure, GramAmountWasted, LiterAmountWasted, MixCost, MixPrice, WasteCost, CostPerGram, PricePerGram, RatioDescription, VOCGramsPerLiterRate, VOCGramsPerLiterRateExempt, VOCSprayedGrams, VOCLessExemptSprayedGrams, MixedBy, MixDate, AssignedTo);
			}
		}
	}
}
