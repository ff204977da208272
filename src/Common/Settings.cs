using System;

namespace Common
{
    /// <summary>
    /// The signed-in user, the working location and the company, filled at the start (Program) from App.config.
    /// </summary>
    public static class Settings
    {
        public static UserInfo userInfo = new UserInfo();
        public static LocationInfo locationInfo = new LocationInfo();
        public static CompanyInfo companyInfo = new CompanyInfo();

        public class UserInfo
        {
            public string userId;
            public DateTime today = DateTime.Today;
        }

        public class LocationInfo
        {
            public string locationID;
        }

        public class CompanyInfo
        {
            public string companyID;
            public string ActivePHID;
        }
    }
}
