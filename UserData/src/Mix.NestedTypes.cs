using System;
using MVC;
using Equin.ApplicationFramework;
using System.Collections.Generic;

namespace UserData
{
    /// <summary>
    /// A class which contains the Manager for the Mix out to SQLite.
    /// </summary>
    public partial class Manager
    {
        /// <summary>
        /// A class to contain all instances of Mix and information about them.
        /// </summary>
        public partial class Mix:Model, IMix
        {
            #region VOC Calc Method
            /// <summary>
            /// Units of measure for VOC calculations.
            /// </summary>
            public enum VOCCalcUOM
            {
                PoundsPerGallon,
                GramsPerLiter,
                // Names MixLogic uses for the same units.
                lbs_Gal = PoundsPerGallon, grams_Liter = GramsPerLiter, USDecimalWeight = GramsPerLiter
            }
            #endregion
            #region Class public static data and methods
            #region Mix status values
            /// <summary>
            /// Each value is fixed by its number, so an existing member must never be renumbered or
            /// reused.
            /// </summary>
            public  enum eMixStatus
            {
                NotMixed = 0,                  // Mix has not been prepared and will not be
                InProcess = 1,                 // Mix id in process of being prepared
                ColorComplete = 2,             // Color mixing done, but not quality tested.
                Complete = 3,                  // Mix is complete
                Cancelled = 4,                 // Mix was started but was cancelled
                // Names MixLogic uses for the same states.
                Unknown = NotMixed, Init = NotMixed, New = NotMixed,
                Partial = InProcess, Incomplete = InProcess, IncompleteWithTarget = InProcess, UnFinished = InProcess, Sent = InProcess, UploadedToPCMix = InProcess,
                Completed = Complete, Mixed = Complete, Finished = Complete,
                Canceled = Cancelled
            }
            #endregion
            #endregion
            #region Class Members - each contains a mirror of the table columns
            private partial class Properties
            {
                /// <summary>
                /// Null means the Mix has not been written to SQLite yet and has no identity.
                /// </summary>
                public int? MixId = null;
                public string ColorDescription = string.Empty;
                public string PaintSystemNumber = string.Empty;
                public string PaintSystemDescription = string.Empty;
                public string Make = string.Empty;
                public string Model = string.Empty;
                public string OEMCode = string.Empty;
                public string Years = string.Empty;
                public string ColorBookNumber = string.Empty;
                public string StandardFormulaCode = string.Empty;
                public string FormulaCode = string.Empty;
                public string Position = string.Empty;
                public string Notes = string.Empty;
                public string CombinedDescription = string.Empty;
                public string HeaderInformation = string.Empty;
                public string Variant = string.Empty;
                public string Layer = string.Empty;
                public string Version = string.Empty;
                /// <summary>
                /// A new Mix takes the local time at which the instance is created, not the time it
                /// is committed.
                /// </summary>
                public DateTime RevisionDate = DateTime.Now;
                public string Solids = string.Empty;
                public string PriceSuffix = string.Empty;
                public string Status = string.Empty;
                public string UnitOfMeasure = string.Empty;
                public string RatioDescription = string.Empty;
                public string MixedBy = string.Empty;
                /// <summary>
                /// Null means no mix date has been recorded.
                /// </summary>
                public DateTime? MixDate = null;
                public string AssignedTo = string.Empty;
            }

            /// <summary>
            /// Related records of the Mix.
            /// </summary>
            [Serializable]
            private class Relations
            {
                /// <summary>
                /// A null relation list is one that has not been loaded yet, which is not the same
                /// as an empty list.
                /// </summary>
                public List<AuditMix> AuditMixs = null;
                public List<MixComment> MixComments = null;
                public List<MixIngredient> MixIngredients = null;
                public List<ProductUsage> ProductUsages = null;
                public List<SuggestedQuantity> SuggestedQuantitys = null;
                /// <summary>
                /// A null Job means the Job has not been loaded yet.
                /// </summary>
                public Job Job = null;
            }

            /// <summary>
            /// A class for containing select parameters for a Mix. Any parameter
            /// that is non null will be specified in the Select. You may specify as many
            /// parameters as needed. The parameters are structured to provide easy comparison 
            /// to the specified table.
            /// </summary>
            public new class SelectParams
            {
                /// <summary>
                /// A null field is left out of the filter. Setting MixId = 5 with everything else
                /// null matches only the row whose MixId is 5.
                /// </summary>
                public int? MixId = null;
                public int? JobId = null;
                public string ColorDescription = null;
                public string PaintSystemNumber = null;
                public string PaintSystemDescription = null;
                public string Make = null;
                public string Model = null;
                public string OEMCode = null;
                public string Years = null;
                public string ColorBookNumber = null;
                public string StandardFormulaCode = null;
                public string FormulaCode = null;
                public string Position = null;
                public string Notes = null;
                public string CombinedDescription = null;
                public string HeaderInformation = null;
                public string Variant = null;
                public string Layer = null;
                public string Version = null;
                public DateTime? RevisionDate = null;
                public string Solids = null;
                public string PriceSuffix = null;
                public string Status = null;
                /// <summary>
                /// IsPrimerClear, the amounts, the costs and the VOC fields can be filtered here
                /// but have no mirror in Properties.
                /// </summary>
                public bool? IsPrimerClear = null;
                public decimal? LiterAmount = null;
                public decimal? MixAmount = null;
                public string UnitOfMeasure = null;
                public decimal? GramAmountWasted = null;
                public decimal? LiterAmountWasted = null;
                public decimal? MixCost = null;
                public decimal? MixPrice = null;
                public decimal? WasteCost = null;
                public decimal? CostPerGram = null;
                public decimal? PricePerGram = null;
                public string RatioDescription = null;
                public decimal? VOCGramsPerLiterRate = null;
                public decimal? VOCGramsPerLiterRateExempt = null;
                public decimal? VOCSprayedGrams = null;
                public decimal? VOCLessExemptSprayedGrams = null;
                public string MixedBy = null;
                public DateTime? MixDate = null;
                public string AssignedTo = null;
            }
            #endregion
        }
    }
}
