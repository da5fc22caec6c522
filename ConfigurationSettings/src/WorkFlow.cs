/*
 * Exposes which search form to use through one static property. The property stores its value in a
 * private Properties instance, where it starts at Normal until set.
 */
namespace ConfigurationSettings
{
    public class WorkFlow
    {
        public enum SearchForm
        {
            Normal,
            ColorSearchForm_1,
            ColorSearchForm_2,
            /// <summary>
            /// These two are aliases sharing the values of the numbered forms, so comparisons treat
            /// each pair as equal.
            /// </summary>
            EVVATIX = ColorSearchForm_1,
            LandaTor = ColorSearchForm_2,
        }

        private class Properties
        {
            public SearchForm SearchFormToUse = SearchForm.Normal;
        }
        private static Properties Property = new Properties();

        public static SearchForm SearchFormToUse
        { 
            get
            {
                return Property.SearchFormToUse;
            }
            set
            {
                Property.SearchFormToUse = value;
            }
        }        
    }
}
