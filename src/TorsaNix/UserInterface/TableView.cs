using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace TorsaNix.UserInterface
{
    /// <summary>
    /// A vertical list that shows, as child cells, only the rows of its DataSource that lie in its
    /// rect: row 0 at the top, the view scrolled down by a position. Cells scrolled out or
    /// reloaded are hidden and kept for reuse by identifier.
    /// </summary>
    public class TableView : MonoBehaviour
    {
        public enum CellAnchor
        {
            Bottom
        }

        private readonly List<float> _heights = new List<float>();
        private readonly Dictionary<int, TableViewCell> _visibleCells = new Dictionary<int, TableViewCell>();
        private readonly List<TableViewCell> _reusableCells = new List<TableViewCell>();
        private float _scrollPosition;

        public ITableViewDataSource DataSource { get; set; }

        public event Action<int> OnCellSelected;

        private RectTransform Rect => (RectTransform)transform;

        public float ContentWidth => Rect.sizeDelta.x;

        /// <summary>
        /// Back to the top, with no cell shown.
        /// </summary>
        public void Init()
        {
            _scrollPosition = 0;
            _heights.Clear();
            HideCells();
        }

        /// <summary>
        /// Reads the rows again from the data source and shows those in view.
        /// </summary>
        public void ReloadData()
        {
            _heights.Clear();
            int count = DataSource?.GetNumberOfCellsInTableView(this) ?? 0;
            for (int i = 0; i < count; i++)
            {
                _heights.Add(DataSource.GetHeightForCellIndexInTableView(this, i));
            }
            ScrollTo(_scrollPosition);
        }

        /// <summary>
        /// A hidden cell with that identifier, or null.
        /// </summary>
        public TableViewCell GetReusableCell(string identifier)
        {
            TableViewCell cell = _reusableCells.FirstOrDefault(c => c != null && c.ReuseIdentifier == identifier);
            _reusableCells.Remove(cell);
            return cell;
        }

        public bool IsCellVisibleAtIndex(int index)
        {
            if (index < 0 || index >= _heights.Count)
            {
                return false;
            }
            return IsInView(Top(index), _heights[index]);
        }

        private bool IsInView(float top, float height)
        {
            return top < _scrollPosition + Rect.sizeDelta.y && top + height > _scrollPosition;
        }

        /// <summary>
        /// Scrolls so that the cell's bottom edge is at the bottom of the view. An index outside the
        /// rows does nothing.
        /// </summary>
        public void FocusOnCellAtIndex(int index, CellAnchor anchor)
        {
            if (index < 0 || index >= _heights.Count)
            {
                return;
            }
            ScrollTo(Top(index) + _heights[index] - Rect.sizeDelta.y);
        }

        internal void SelectCellAtIndex(int index)
        {
            OnCellSelected?.Invoke(index);
        }

        private float Top(int index)
        {
            return _heights.Take(index).Sum();
        }

        // Within 0 and the end of the last row; then the rows in view are shown.
        private void ScrollTo(float position)
        {
            _scrollPosition = Math.Max(0, Math.Min(position, _heights.Sum() - Rect.sizeDelta.y));
            HideCells();
            float top = 0;
            for (int i = 0; i < _heights.Count; top += _heights[i], i++)
            {
                if (!IsInView(top, _heights[i]))
                {
                    continue;
                }
                TableViewCell cell = DataSource.GetCellForIndexInTableView(this, i);
                cell.Place(this, i);
                if (cell.transform.parent != transform)
                {
                    cell.transform.parent = transform;
                }
                ((RectTransform)cell.transform).sizeDelta = new Vector2(ContentWidth, _heights[i]);
                cell.gameObject.SetActive(true);
                _visibleCells[i] = cell;
            }
        }

        private void HideCells()
        {
            foreach (TableViewCell cell in _visibleCells.Values)
            {
                if (cell != null)
                {
                    cell.gameObject.SetActive(false);
                    _reusableCells.Add(cell);
                }
            }
            _visibleCells.Clear();
        }
    }
}
