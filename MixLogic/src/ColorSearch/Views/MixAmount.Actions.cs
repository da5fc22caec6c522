/*
 * Gives the view a second set of names for its action codes. Each name is bound at compile time to
 * a constant in Actions.MixAmount, so the numbers always follow that class.
 */
namespace MixLogic.ColorSearch.Views
{
    public partial class MixAmount
    {
        // The names the controller reads the view's action codes under (Actions.MixAmount).
        public const int AMOUNT_PRINTSHEET = Actions.MixAmount.PrintMixSheet;
        public const int AMOUNT_PRINTLABEL = Actions.MixAmount.PrintMixLabel;
        public const int AMOUNT_MIXNOW = Actions.MixAmount.MixNow;
        /// <summary>
        /// From here on, a name can differ from the code it holds; this one holds CreateJob. Only
        /// the constant on the right decides the value.
        /// </summary>
        public const int AMOUNT_SAVEASFAVORITE = Actions.MixAmount.CreateJob;
        public const int AMOUNT_PRINTAUDIT = Actions.MixAmount.AddToJob;
        public const int AMOUNT_UPDATEINGREDIENTS = Actions.MixAmount.UOMChanged;
        public const int AMOUNT_CREATECUSTOMCOLOR = Actions.MixAmount.CreateCustom;
        public const int AMOUNT_SAVETHISASHIDDENMESSAGE = Actions.MixAmount.ApplyChanges;
        public const int AMOUNT_CANCELSAVETHISASHIDDENMESSAGE = Actions.MixAmount.CancelChanges;
        public const int AMOUNT_CALLERSID_CHANGED = Actions.MixAmount.ChangeRTS;
    }
}
