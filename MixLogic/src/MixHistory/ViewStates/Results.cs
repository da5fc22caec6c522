/*
 * Bit flags for which actions the results screen allows; each flag is a distinct bit, so flags
 * combine with bitwise OR into one ulong and are tested with AND.
 */
namespace MixLogic.MixHistory.ViewStates
{
  class Results
  {
    /// <summary>
    /// No bits set, so no action is allowed.
    /// </summary>
    public const ulong None = 0x0000000000000000;

    public const ulong CanPrintMixSheet = 0x0000000000000001;

    public const ulong CanPrintLabel = 0x0000000000000002;
    
    public const ulong CanMixNow = 0x0000000000000004;
    
    public const ulong CanMakeRTS = 0x0000000000000008;

    public const ulong CanCopyMix = 0x0000000000000010;

    public const ulong CanSaveAsCustomMix = 0x0000000000000020;

    public const ulong CanAssignToADifferentRepairOrder = 0x0000000000000040;

    public const ulong CanViewDetails = 0x0000000000000080;

    /// <summary>
    /// The highest bit used here.
    /// </summary>
    public const ulong CanOpenRepairOrder = 0x0000000000000100;
  }
} // MixLogic.MixHistory.ViewStates
