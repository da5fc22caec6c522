/*
 * Declares the parts of the TemplateProduct model nested in Manager: a nullable id field,
 * references to a related Template and Product, and a parameter object for filtering by
 * template-product id, template, product and quantity.
 */
using System;
using MVC;

namespace UserData
{
    public partial class Manager
    {

	    public partial class TemplateProduct : Model, ITemplateProduct
	    {

            #region Base

            #endregion Base

            #region Properties

                #region Collections

                #endregion Collections

                #region Value

                #endregion Value

                partial class Properties
                {
                    public int? TemplateProductId = null;
                }

            #endregion Properties

            #region Relations

                [Serializable]
                class Relations
                {
                    public Template Template = null;
                    public Product Product = null;
                }

            #endregion Relations

            #region Selection

	            /// <summary>
	            /// Every field starts null, so a new instance sets no criterion until the caller
	            /// fills one in.
	            /// </summary>
	            public class SelectParams
	            {
                    public int? TemplateProductId = null;
                    public int? TemplateId = null;
                    public int? ProductId = null;
                    public decimal? Quantity = null;
                }
		
            #endregion Selection

        }
    }
}
