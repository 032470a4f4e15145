using UnityEngine;

namespace TorsaNix.UserInterface
{
    /// <summary>
    /// One row of a TableView. Cells with the same ReuseIdentifier come from the same prefab, so
    /// the table hands a hidden one back for another row instead of a new one.
    /// </summary>
    public class TableViewCell : MonoBehaviour
    {
        [SerializeField] private string _reuseIdentifier;

        private TableView _tableView;
        private int _index;

        public string ReuseIdentifier => _reuseIdentifier;

        /// <summary>
        /// Called by the table when it shows this cell at an index.
        /// </summary>
        internal void Place(TableView tableView, int index)
        {
            _tableView = tableView;
            _index = index;
        }

        /// <summary>
        /// The cell's height has changed: the table asks its data source for the heights again.
        /// </summary>
        public void RequireDimensionUpdate()
        {
            if (_tableView != null)
            {
                _tableView.ReloadData();
            }
        }

        /// <summary>
        /// The cell's button: the table reports the cell's index as selected.
        /// </summary>
        public void Select()
        {
            if (_tableView != null)
            {
                _tableView.SelectCellAtIndex(_index);
            }
        }
    }
}
