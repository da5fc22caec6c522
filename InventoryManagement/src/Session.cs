/*
 * Keeps the per-login state and cached lookup lists in one private Properties instance. ClearCache
 * swaps that instance for a new one, which clears the login account, company and employee, and
 * makes the lazily built lists reload from the database the next time they are read. The
 * LoginCompany getter depends on LoginAccount being set first. AccountData and CompanyData wrap
 * the current login in new data objects on each read.
 */
namespace InventoryManagement
{
    using System;
    using System.Collections.Generic;

    using static InventoryData.Manager;
    using Manager = InventoryData.Manager;

    using InventoryManagement.Data;

    using DRANEBEX;

    class Session
    {
        /// <summary>
        /// This clears the logged-in account and employee as well, not just the cached lists.
        /// </summary>
        public static void ClearCache()
        {
            Property = new Properties();
        }

        private class Properties
        {
            public tblAccount LoginAccount;
            public tblCompany LoginCompany;
            public tblEmployee LoginEmployee;
            /// <summary>
            /// ContactTitles, States and Countries are built on first read and stay cached until
            /// ClearCache runs. PurchaseOrderMethods and BackorderOptions are not read by anything
            /// shown here.
            /// </summary>
            public List<string> States;
            public List<string> Countries;
            public List<string> ContactTitles;
            public List<string> PurchaseOrderMethods;
            public List<string> BackorderOptions;
        }

        private static Properties Property = new Properties();

        public static tblAccount LoginAccount
        {
            get
            {
                return Property.LoginAccount;
            }
            set
            {
                Property.LoginAccount = value;
            }
        }

        public static tblCompany LoginCompany
        {
            get
            {
                // Requires LoginAccount to be set and to have a primary company id. If no row is
                // found, a blank company is created and committed, so the getter never returns
                // null.
                if (null == Property.LoginCompany)
                {
                    Property.LoginCompany = tblCompany.SelectOne(LoginAccount.fkPrimaryCompanyId.Value);
                    if (null == Property.LoginCompany)
                    {
                        Property.LoginCompany = new tblCompany();
                        Property.LoginCompany.Commit();
                    }
                }
                return Property.LoginCompany;
            }
            set
            {
                Property.LoginCompany = value;
            }
        }

        public static tblEmployee LoginEmployee
        {
            get
            {
                return Property.LoginEmployee;
            }
            set
            {
                Property.LoginEmployee = value;
            }
        }

        public static List<string> ContactTitles
        {
            get
            {
                if (null == Property.ContactTitles)
                {
                    Property.ContactTitles = new List<string> { "Mr", "Mrs", "Miss", "Ms", "Dr" };
                }
                return Property.ContactTitles;
            }
        }

        public static List<string> States
        {
            get
            {
                if (null == Property.States)
                {
                    Property.States = new List<string>();
                    foreach (Manager.tblProvince province in Manager.tblProvince.Select(new Manager.tblProvince.SelectParams()))
                    {
                        Property.States.Add(province.fName);
                    }
                    // The list is sorted with the default string comparer after loading, so the
                    // order does not depend on the order the table returns.
                    Property.States.Sort();
                }

                return Property.States;
            }
        }
        /// <summary>
        /// Builds and sorts a new list on every read. The instance made from an empty string serves
        /// only as the comparer for the sort.
        /// </summary>
        public static List<TranslationItemValue> CountriesTranslated
        {
            get
            {
                List<TranslationItemValue> countries = new List<TranslationItemValue>();
                foreach (String country in Countries)
                {
                    countries.Add(new TranslationItemValue(country));
                }
                countries.Sort(new TranslationItemValue(""));
                return countries;
            }
        }
        public static List<string> Countries
        {
            get
            {
                if (null == Property.Countries)
                {
                    Property.Countries = new List<string>();
                    foreach (Manager.tblCountry country in Manager.tblCountry.Select(new Manager.tblCountry.SelectParams()))
                    {
                        Property.Countries.Add(country.fName);
                    }
                    Property.Countries.Sort();
                }

                return Property.Countries;
            }
        }

        /// <summary>
        /// Uses only the first postal-code match, then follows its province and that province's
        /// country. If there is no match, or the province or country is missing, it returns null.
        /// Otherwise it returns three items: city, state and country name.
        /// </summary>
        public static String[] CityStateCountryFromZip(String zipcode)
        {
            List<Manager.tblPostalCode> codes = Manager.tblPostalCode.Select(new Manager.tblPostalCode.SelectParams()
                {
                    fPostalCode = zipcode,
                }
            );
            if (codes.Count != 0)
            {
                Manager.tblProvince state = Manager.tblProvince.SelectOne(codes[0].fkProvinceId);
                if (null != state)
                {
                    Manager.tblCountry country = Manager.tblCountry.SelectOne(state.fkCountryId);

                    if (null != country)
                    {
                        return new string[]{
                            codes[0].fCity,
                            state.fName,
                            country.fName,
                        };
                    }
                }
            }
            return null;
        }

        public static Account AccountData
        {
            get
            {
                // Creates a new Account on each read, and throws if no account is logged in.
                return new Account(LoginAccount.AccountId.Value);
            }
        }

        public static Company CompanyData
        {
            get
            {
                return new Company(LoginCompany.CompanyId.Value);
            }
        }
    }
}
