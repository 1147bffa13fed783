using System.Windows.Forms;

namespace cydavia.OpenPortal
{
    /// <summary>
    /// Loads the rows of a list in pages, sorted by the server.
    /// </summary>
    public interface IDataLoader
    {
        SortOrder Sorting { get; set; }
        string SortColumn { get; set; }
        bool FinishedAllLoading { get; }
        void Reload();
    }
}
