/*
 * Declares seven interfaces of identical shape, one for each status or type kind named in the
 * interface, each with an int fkCreatedByAccountId and a nullable int LastSequence. They share no
 * base interface, so code must handle each one separately even though their members match.
 */
using Equin.ApplicationFramework;
using MVC;

namespace InventoryData
{
    partial class Manager
    {
        #region Interface
        /// <summary>
        /// LastSequence is int?, so an implementation can report no sequence at all as null rather
        /// than as 0.
        /// </summary>
        public interface ILastAuditStatusSequence
        {
            int fkCreatedByAccountId { get; set; }
            int? LastSequence { get; set; }
        }
        public interface ILastEmployeeStatusSequence
        {
            int fkCreatedByAccountId { get; set; }
            int? LastSequence { get; set; }
        }
        public interface ILastEmployeeTypeSequence
        {
            int fkCreatedByAccountId { get; set; }
            int? LastSequence { get; set; }
        }
        public interface ILastInventoryItemStatusSequence
        {
            int fkCreatedByAccountId { get; set; }
            int? LastSequence { get; set; }
        }
        public interface ILastJobStatusSequence
        {
            int fkCreatedByAccountId { get; set; }
            int? LastSequence { get; set; }
        }
        public interface ILastProductStatusSequence
        {
            int fkCreatedByAccountId { get; set; }
            int? LastSequence { get; set; }
        }
        public interface ILastPurchaseOrderStatusSequence
        {
            int fkCreatedByAccountId { get; set; }
            int? LastSequence { get; set; }
        }
        #endregion Interface
    }
}
