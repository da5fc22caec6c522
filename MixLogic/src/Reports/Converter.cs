/*
 * Declares an empty class in the reports namespace; it has only a parameterless constructor and
 * holds no state.
 */
using System;
using static UserData.Manager;
using ConfigurationSettings;
using System.Windows.Forms;
using MixLogicData;
using System.Drawing.Printing;

namespace MixLogic.Reports
{
    class Converter
    {
        public Converter()
        {
        }
    }
}
