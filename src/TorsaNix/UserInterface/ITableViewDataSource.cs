namespace TorsaNix.UserInterface
{
    /// <summary>
    /// What a TableView shows: how many cells, how high each one is, and the cell for an index
    /// (taken from the table's reusable cells when it has one, else made new).
    /// </summary>
    public interface ITableViewDataSource
    {
        int GetNumberOfCellsInTableView(TableView tableView);
        float GetHeightForCellIndexInTableView(TableView tableView, int index);
        TableViewCell GetCellForIndexInTableView(TableView tableView, int index);
    }
}
