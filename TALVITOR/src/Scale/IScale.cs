/*
 * Defines the contract a scale driver meets: the bool methods report success of a scale operation,
 * and ReadWeight stores its result in LastWeightRead rather than returning it.
 */
using System;

namespace Scale
{
    public interface IScale :IDisposable
    {
        void ShowMessage(string msg);
        bool UserPressedNext
        {
            get;
        }
        /// <summary>
        /// Holds the weight from the most recent successful ReadWeight call.
        /// </summary>
        decimal LastWeightRead
        {
            get;
            set;
        }
        bool SupportsKeyboardAndDisplay
        {
            get;
        }
        bool RequiresRemoveCanFromScale
        {
            get;
        }
        bool Tare();
        bool ReadWeight();
        bool SetTargetWeight(string tw,string msg);
        bool AbsoluteTare();
        bool IsConnected();
        string GetLastErrorMessageFromErrorCode(string code);
        bool HideDisplay();
        bool ShowDisplay();
        void DoClose();

    }
}
