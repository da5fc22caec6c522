/*
 * Holds the action id that the notification view raises when OK is pressed.
 */
namespace MixLogic.Notification.Actions
{
    class Message
    {
        public const int OK = 1;
    }
}
