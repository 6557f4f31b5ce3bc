/*
 * Connects the product detail view to the database. On first load it fills the view's parent list
 * from the product master. Save validates the view, inserts or updates the product row, and
 * reports the outcome through the view's message.
 */
using System;
using System.Collections.Generic;
using MVPClassLib.General;
using AlravanMVP.General;
using AlravanMVP.View;

namespace AlravanMVP.Presenters
{
    public class ProductDetailsPresenter
    {
        private IProductDetailsView _View;
        private DataAccess _DataAccess;

        public ProductDetailsPresenter(IProductDetailsView view, DataAccess dataAccess, bool firstLoad)
        {
            _View = view;
            _DataAccess = dataAccess;
            // Only the first load queries the products. Later loads leave dtProducts unset.
            if (firstLoad)
            {
                _View.dtProducts = new AdminCommonFunctions(dataAccess).GetProductsMaster();
            }
        }

        /// <summary>
        /// Stores the view's product: a new row while its ProductId is -1, else an update of that row.
        /// </summary>
        public void Save()
        {
            // A failed validation returns before any database work and leaves the view's message
            // as it was.
            if (!_View.validateUI())
            {
                return;
            }
            // The order matches the ? placeholders of both statements. For an update, ProductId is
            // appended last to fill the where clause.
            List<object> values = new List<object> { _View.Product, _View.ParentID, _View.HasChild, _View.HasSize, _View.Description, _View.ProductCode };
            if (_View.ProductId == -1)
            {
                // ExecuteScalar returns the id that the insert gives back, say 5. Storing it makes
                // the next Save on this view update row 5 instead of adding another row.
                _View.ProductId = Convert.ToInt32(_DataAccess.ExecuteScalar("insert into T_Product_Master (Product, Product_ParentId, HasChild, hasSize, Product_Description, Product_Code) values (?, ?, ?, ?, ?, ?) returning Product_ID", values.ToArray()));
            }
            else
            {
                values.Add(_View.ProductId);
                _DataAccess.ExecuteScalar("update T_Product_Master set Product = ?, Product_ParentId = ?, HasChild = ?, hasSize = ?, Product_Description = ?, Product_Code = ? where Product_ID = ?", values.ToArray());
            }
            Message message = new Message();
            message.Text = "Product saved.";
            _View.errorMessage = message;
        }
    }
}
