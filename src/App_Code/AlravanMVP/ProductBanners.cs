using System.Data;
using MVPClassLib.General;

namespace AlravanMVP
{
    public static class ProductBanners
    {
        /// <summary>
        /// The product banners that the where-clause picks; null when the query fails.
        /// </summary>
        public static DataSet GetSearchProductBanner(string where)
        {
            return new DataAccess("DBServer", "DBCredential").GetDataSet("select * from T_Product_Banner " + where);
        }
    }
}
