/*
 * Orders DataGridView rows by up to three cell columns for a row sort. Each comparison moves on to
 * the next column only when the current one ties, and the combined result is flipped for
 * descending order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElviLio
{
    public class DataGridViewSort : IComparer
    {

        /// <summary>
        /// ソート方法(昇順、降順)
        /// </summary>
        private readonly int sortOrder;

        /// <summary>
        /// 比較クラス
        /// </summary>
        private readonly Comparer comparer;

        /// <summary>
        /// Column indexes compared in turn. Every row must have a cell at each index.
        /// </summary>
        private readonly int k1;
        private readonly int k2;
        private readonly int k3;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="order">ソート方法</param>
        /// <param name="k01">ソートするグリッドのインデックス1</param>
        /// <param name="k02">ソートするグリッドのインデックス2</param>
        /// <param name="k03">ソートするグリッドのインデックス3</param>
        public DataGridViewSort(SortOrder order, int k01, int k02, int k03)
        {
            k1 = k01;
            k2 = k02;
            k3 = k03;
            // Multiplier for the final result: Descending gives -1, and both Ascending and None
            // give 1.
            this.sortOrder = (order == SortOrder.Descending) ? -1 : 1;
            this.comparer = new Comparer(System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// 比較を行う
        /// </summary>
        /// <param name="x">1つ目の行</param>
        /// <param name="y">2つ目の行</param>
        public int Compare(Object x, Object y)
        {
            int returnvalue = 0;
            DataGridViewRow row_x = (DataGridViewRow)x;
            DataGridViewRow row_y = (DataGridViewRow)y;

            // 最初のソート
            returnvalue = comparer.Compare(row_x.Cells[k1].Value, row_y.Cells[k1].Value);

            if(returnvalue == 0)
            {
                returnvalue = comparer.Compare(row_x.Cells[k2].Value, row_y.Cells[k2].Value);
                if (returnvalue == 0)
                {
                    returnvalue = comparer.Compare(row_x.Cells[k3].Value, row_y.Cells[k3].Value);
                }
            }

            // A tie on all three columns stays 0 in either direction. For example, "A" against "B"
            // gives a negative value, which becomes positive when descending.
            return returnvalue * this.sortOrder;
        }
    }
}
