/*
 * Holds one permit number, set by the constructor and settable afterwards.
 */
namespace MixLogic.Reports.ao
{
    class SprayBooth
    {
        public string PermitNumber { get; set; }
        public SprayBooth(string PermitNumber)
        {
            this.PermitNumber = PermitNumber;
        }
    }
}
