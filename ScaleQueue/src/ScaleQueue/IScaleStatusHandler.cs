/*
 * Callbacks the scale controller uses to report errors and user-initiated closes.
 */
namespace ScaleQueue
{
    public interface IScaleStatusHandler
    {
        void ScaleError(string message);

        void ScaleClosedByUser(string message);
    }
}
