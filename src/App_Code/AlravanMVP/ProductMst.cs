using System.Data;
using MVPClassLib.General;

namespace AlravanMVP
{
    public static class ProductMst
    {
        /// <summary>
        /// The products that the where-clause picks; null when the query fails.
        /// </summary>
        public static DataSet GetSearchProduct(string where)
        {
            return new DataAccess("DBServer", "DBCredential").GetDataSet("select * from T_Product_Master " + where);
        }
    }
}
