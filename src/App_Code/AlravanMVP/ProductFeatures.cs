using System.Data;
using MVPClassLib.General;

namespace AlravanMVP
{
    public static class ProductFeatures
    {
        /// <summary>
        /// The products with their features, and the features on their own that the where-clause picks; null when the query fails.
        /// </summary>
        public static DataSet GetSearchProductFeatures(string where)
        {
            return new DataAccess("DBServer", "DBCredential").GetDataSet("select * from V_Product_Features " + where);
        }
    }
}
