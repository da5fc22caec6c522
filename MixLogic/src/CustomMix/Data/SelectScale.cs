/*
 * Builds the scale choices for the custom-mix flow from the Scale records whose workstation
 * matches ProgramEnvironment.WorkStationName.
 */
using System.Collections.Generic;
using System.Linq;
using ConfigurationSettings;

namespace MixLogic.CustomMix.Data
{
    internal class SelectScale
    {
        public static List<Models.SelectScale> GetScales()
        {
            List<Models.SelectScale> Items = new List<Models.SelectScale>();

            UserData.Manager.Scale.SelectParams selectParams = new UserData.Manager.Scale.SelectParams();
            selectParams.Workstation = ProgramEnvironment.WorkStationName;

            foreach (UserData.Manager.Scale scale in UserData.Manager.Scale.Select(selectParams))
            {
                // Copies the fields the controller later passes to the mixing program; DatabaseId
                // stays at its default of 0.
                Models.SelectScale selectScale = new Models.SelectScale()
                {
                    Communications = scale.Communications,
                    InterfaceClass = scale.InterfaceClass,
                    MaximumGramWeight = scale.MaximumGramWeight,
                    Model = scale.Model,
                    Params = scale.Params,
                    ScaleDescription = scale.ScaleDescription
                };

                Items.Add(selectScale);
            }

            // An empty list comes back when no scale is configured for the workstation.
            return (Items);
        }
    }
}
