/*
 * Loads sprayout card numbers into Manager.SearchCustomColorSprayoutCardNumber objects.
 * SelectWithQuery runs a caller-supplied query through Manager.Select, describing a single string
 * result column. It links one object per returned row through Next, then walks that chain into a
 * list that keeps the row order.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace UserData
{
	public partial class Manager
	{

        public partial class SearchCustomColorSprayoutCardNumber : MVC.Model, ISearchCustomColorSprayoutCardNumber
        {

            /// <summary>
            /// Holds each object's state. Items and BindingListItems are marked NonSerialized, so
            /// serializing a Properties object carries only SprayoutCardNumber.
            /// </summary>
            [Serializable()]
            private class Properties
            {

                [NonSerialized()]
				public List<SearchCustomColorSprayoutCardNumber> Items = null;
		        [NonSerialized()]
				public Equin.ApplicationFramework.BindingListView<SearchCustomColorSprayoutCardNumber> BindingListItems = null;
				public string SprayoutCardNumber = null;
            }

            /// <summary>
            /// There is exactly one entry because the query must return a single string column,
            /// which is read below as col[0].
            /// </summary>
            private static Type[] ColumnTypes = new Type[] {
				typeof(string)
			};

            /// <summary>
            /// The optional SprayoutCardNumber is passed to Manager.Select as the only query
            /// argument. When no rows come back, the result is an empty list, not null.
            /// </summary>
            public static List<SearchCustomColorSprayoutCardNumber> SelectWithQuery(string query, string SprayoutCardNumber = null)
            {
                List<object[]> cols = Manager.Select(query, ColumnTypes, SprayoutCardNumber);
                SearchCustomColorSprayoutCardNumber first = null;
                SearchCustomColorSprayoutCardNumber last = null;
                foreach (var col in cols)
                {
                    // last is null only for the first row. That row becomes the head of the chain,
                    // and each later row is appended after the current tail.
                    if (last == null)
                    {
                        first = new SearchCustomColorSprayoutCardNumber();
                        last = first;
                    }
                    else
                    {
                        last.Next = new SearchCustomColorSprayoutCardNumber();
                        last = last.Next;
                    }
                    last.Property.SprayoutCardNumber = (string)col[0];
                }
                // Walking from first copies the chain in query order; for example, rows A, B, C
                // become the list [A, B, C].
                List<SearchCustomColorSprayoutCardNumber> list = new List<SearchCustomColorSprayoutCardNumber>();
                while (first != null) 
                { 
                    list.Add(first); 
                    first = first.Next; 
                }
                return list;
            }

            public class SelectParams
            {
				public string SprayoutCardNumber = null;
            }

        }

	}

}
