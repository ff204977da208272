using System;
using Consign.DAL;

namespace BusinessRules
{
    /// <summary>
    /// Configuration values (table ConfigMast), e.g. #CM557 godown rent per bag per day, #CM558 minimum rent days,
    /// #CMKNARATION 1 = remarks in Kannada.
    /// </summary>
    public class ConfigMast
    {
        /// <summary>
        /// The numeric value of a configuration; 0 when there is none.
        /// </summary>
        public double getConfigNByID(string configId)
        {
            object value = new DBHelper().getScalar("SELECT NValue FROM ConfigMast WHERE ConfigMastId = " + DBHelper.quote(configId));
            if (value == null || value == DBNull.Value)
                return 0;
            return Convert.ToDouble(value);
        }
    }
}
