using System.Data;
using MVPClassLib.General;

namespace AlravanMVP.View
{
    /// <summary>
    /// The product master page as its presenter sees it.
    /// </summary>
    public interface IProductDetailsView : IView
    {
        int ProductId { get; set; }
        string Product { get; }
        int ParentID { get; }
        bool HasChild { get; }
        bool HasSize { get; }
        string Description { get; }
        string ProductCode { get; }
        DataTable dtProducts { set; }
    }
}
