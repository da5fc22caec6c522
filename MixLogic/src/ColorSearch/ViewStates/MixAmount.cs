/*
 * Bit flags for a view state held in a ulong; each is a distinct power of two, so flags combine
 * with bitwise OR, e.g. CanMixNow | ForMultiStage = 0x90, and None (0) means none set.
 */
namespace MixLogic.ColorSearch.ViewStates
{
	public class MixAmount
	{
		public const ulong None = 0;
		public const ulong BeforeJob = 1;
		public const ulong CanSaveAsCustom = 2;
		public const ulong CanCreateRepairOrder = 4;
		public const ulong CanAssignToRepairORder = 8;
		public const ulong CanMixNow = 0x10;
		public const ulong RepairOrderNumberRequired = 0x20;
		public const ulong CanChangeRTS = 0x40;
        public const ulong ForMultiStage = 0x80;
	}
}
