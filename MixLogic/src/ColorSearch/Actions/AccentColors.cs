/*
 * Integer action identifiers that each view raises and its controller switches on, one class per
 * screen. The Variants controller, for example, switches on Actions.Variants.Select and
 * SolidsChanged. Values only need to be unique within their own class, and Cancel is -1 in every
 * class that defines it.
 */
namespace MixLogic.ColorSearch.Actions
{
  class AccentColors
  {
    public const int Cancel = -1;
    public const int Select = 1;
  }


  /// <summary>
  /// Besides Select and Cancel, this screen can Skip the choice and set or clear a default ratio.
  /// </summary>
  class ColorSearchRatioSelector
  {
    public const int Cancel = -1;
    public const int Select = 1;
    public const int Skip = 2;
    public const int SelectDefaultRatio = 3;
    public const int ClearDefaultRatio = 4;
  }


  /// <summary>
  /// This class has no Cancel value, so this screen can only select or skip.
  /// </summary>
  class CriteriaSelect
  {
    public const int Select = 1;
    public const int Skip = 2;
  }


  /// <summary>
  /// The values run from 1 to 13 with no gaps, so a new action should take the next unused number.
  /// </summary>
  class MixAmount
  {
    public const int Cancel = -1;
    public const int PrintMixSheet = 1;
    public const int PrintMixLabel = 2;
    public const int MixNow = 3;
    public const int CreateJob = 4;
    public const int AddToJob = 5;
    public const int MakeSprayable = 6;
    public const int MakeNonSprayable = 7;
    public const int UOMChanged = 8;
    public const int CreateCustom = 9;
    public const int SaveAsMixed = 10;
    public const int ApplyChanges = 11;
    public const int CancelChanges = 12;
    public const int ChangeRTS = 13;
  }


  class SearchForm
  {
    public const int Cancel = -1;
    public const int Search = 1;
    public const int Clear = 2;
    public const int ManufacturerChanged = 3;
    public const int OwnerColorCodeChanged = 4;
    public const int ColorDescriptionChanged = 5;
    public const int LocationChanged = 6;
    public const int FormulaCodeChanged = 7;
    public const int NavigatorNumberChanged = 8;
    public const int OwnerColorCode_1Changed = 9;
    public const int PaintSystemChanged = 10;
  }


  class UsageResults
  {
    public const int Cancel = -1;
    public const int Select = 1;
    public const int AccentColors = 2;
    public const int ShowHideDetails = 3;
    public const int Save = 4;
    public const int CheckForChanges = 5;
    public const int RegionNameChanged = 6;

    /// <summary>
    /// These view adjustments start at 0 and share numbers with the outer UsageResults actions (1
    /// is both Select and ShowAccentButton), so which set applies depends on where the value is
    /// used.
    /// </summary>
    public class ViewAdjusts
    {
      public const int HideAccentButton = 0;
      public const int ShowAccentButton = 1;
      public const int ShowHideColumns = 2;
      public const int SelectSaveState = 3;
    }
  }


  /// <summary>
  /// In Controllers.Variants, any action that HandleStandardAction does not take, other than Select
  /// and SolidsChanged, falls to the default branch, which closes the view.
  /// </summary>
  class Variants
  {
    public const int Cancel = -1;
    public const int Select = 1;
    public const int Compare = 2;
    public const int SolidsChanged = 3;
  }
}
