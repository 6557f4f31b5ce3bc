using System.Data;
using MVPClassLib.General;

namespace AlravanMVP.General
{
    public class AdminCommonFunctions
    {
        private DataAccess _DataAccess;

        public AdminCommonFunctions(DataAccess dataAccess)
        {
            _DataAccess = dataAccess;
        }

        /// <summary>
        /// Every product: its name (Product) and its own id (ParentId), the value that choosing it as parent stores.
        /// </summary>
        public DataTable GetProductsMaster()
        {
            return _DataAccess.GetDataSet("select Product, Product_ID as ParentId from T_Product_Master order by Product").Tables[0];
        }

        /// <summary>
        /// Every feature of the feature master, oldest first.
        /// </summary>
        public DataTable GetProductFeaturesMaster()
        {
            return _DataAccess.GetDataSet("select Features_Text, Features_Image, Type from T_PM_Features_Master order by AddDate").Tables[0];
        }
    }
}
