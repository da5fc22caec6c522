/*
 * Finds the products of one brand by handing the class's Select a SelectParams whose only set
 * member is fkBrandId.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        public partial class tblProduct
        {
            /// <summary>
            /// The products of one brand.
            /// </summary>
            public static List<tblProduct> SelectByBrandId(int BrandId)
            {
                return Select(new SelectParams() { fkBrandId = BrandId });
            }
        }
    }
}
