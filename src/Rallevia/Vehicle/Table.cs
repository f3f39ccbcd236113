namespace Rallevia.Vehicle
{
    /// <summary>
    /// 使われていないクラス
    /// </summary>
    class Table
    {
        /// <summary>
        /// This constructor holds no state and does nothing.
        /// </summary>
        public Table()
        {
        }
    }
}
