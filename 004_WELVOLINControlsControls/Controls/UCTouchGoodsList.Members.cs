namespace WELVOLIN.Controls.Controls.Goods
{
    public partial class UCTouchGoodsList
    {
        /// <summary>How many tiles one page shows (as CellCount).</summary>
        public int PageSize
        {
            get { return this.CellCount; }
        }

        /// <summary>Works out the tiles that fit now and returns their number.</summary>
        public int GetCurrentCellCount()
        {
            this.GetCellCount();
            return this.CellCount;
        }
    }
}
