/*
 * Supplies the fixed list of grey-shade color codes offered for selection. Each call builds a new
 * list of six model objects, then fills every item's combined text from its code and description
 * so that a grid can show both in one column.
 */
using System.Collections.Generic;

namespace MixLogic.GreyShades.Data
{
    class SelectColorCode
    {
        public static List<Models.SelectColorCode> GetAllColorCodes()
        {
            List<Models.SelectColorCode> listItems = new List<Models.SelectColorCode>();

            listItems.Add(new Models.SelectColorCode()
            {
                OwnerColorCode = "GS901",
                ColorDescription = "GREY SHADE: BLACK"
            });
            listItems.Add(new Models.SelectColorCode()
            {
                OwnerColorCode = "GS903",
                ColorDescription = "GREY SHADE: WHITE"
            });
            listItems.Add(new Models.SelectColorCode()
            {
                OwnerColorCode = "GS905",
                ColorDescription = "GREY SHADE: LIGHT GREY"
            });
            listItems.Add(new Models.SelectColorCode()
            {
                OwnerColorCode = "GS906",
                ColorDescription = "GREY SHADE: GREY"
            });
            listItems.Add(new Models.SelectColorCode()
            {
                OwnerColorCode = "GS907",
                ColorDescription = "GREY SHADE: MID GREY"
            });
            listItems.Add(new Models.SelectColorCode()
            {
                OwnerColorCode = "GS908",
                ColorDescription = "GREY SHADE: DARK GREY"
            });

            // Runs after all entries are added so each one gets its combined text. For example,
            // "GS901" and "GREY SHADE: BLACK" give "GS901 GREY SHADE: BLACK".
            foreach (Models.SelectColorCode item in listItems)
            {
                item.CombinedDescription = item.OwnerColorCode + " " + item.ColorDescription;
            }

            return listItems;
        }
    }
}
