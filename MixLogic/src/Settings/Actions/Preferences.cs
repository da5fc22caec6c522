/*
 * Holds one integer constant, SelectedMeasuresChanged, equal to 1.
 */
using System.Linq.Expressions;
using MVC;
using MixLogic.Settings.Models;

namespace MixLogic.Settings.Actions
{
    class Preferences
    {
        public const int SelectedMeasuresChanged    = 1;
    }
}
