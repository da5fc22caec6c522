// Stands in for the hub's user registry and its sign-in: the host registers its signed-in user,
// company and users. Where nothing registers a user, the sign-in stand-in gives the account the
// program runs under, with no password and the rights the callers assume without a host.
using System;
using System.Collections.Generic;

namespace ApplicationIntegration.UserInformation
{
    public class UserInformation
    {
        public string UserName { get; set; }
        public string UserPassword { get; set; }
        public bool CanViewMixPrice { get; set; }
        public bool SkipColorRTS { get; set; }
        public bool AlwaysRequirePassword { get; set; }
        public bool CanEditUsageResults { get; set; }
    }

    public class CompanyInformaton
    {
        public string CompanyName { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostalCode { get; set; }
        public string PhoneNumber { get; set; }
    }

    public static class Delegates
    {
        public delegate UserInformation RequestUserInformation();
        public delegate CompanyInformaton RequestCompanyInformation();
        public delegate List<UserInformation> RequestAllUsers();
    }

    public static class Requests
    {
        public static Delegates.RequestUserInformation GetUserInformation = SignedInUser;
        public static Delegates.RequestCompanyInformation GetCompanyInformation;
        public static Delegates.RequestAllUsers GetAllUsers;

        static UserInformation SignedInUser()
        {
            return new UserInformation { UserName = Environment.UserName, UserPassword = string.Empty, CanViewMixPrice = true };
        }
    }
}
