/*
 * Holds one slave's values as read from the bus; every field starts at -1, meaning not yet read.
 */
namespace DALI
{
    /// <summary>
    /// バス上の制御装置(スレーブ) -1は未読込
    /// </summary>
    public class CSlave
    {
        public int Address = -1;
        public int ActualLevel = -1;
        public int PhisicalMinLevel = -1;
        public int MinLevel = -1;
        public int MaxLevel = -1;
        public int PowerOnLevel = -1;
        public int SystemFailureLevel = -1;
        public int Fadetime = -1;
        public int Faderate = -1;
        public int DTR = -1;
        /// <summary>
        /// Sixteen scene levels, indexes 0 to 15, each -1 until read.
        /// </summary>
        public int[] Scene = new int[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
        public bool bGroupAssign = false;
    }
}
