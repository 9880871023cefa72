namespace C1.Win.C1ChartBase {
	/// <summary>
	/// Utility functions emulated from shift instruction.
	/// </summary>
    internal class Machine
    {
        internal class Shift
        {
            /// <summary>
            /// Division truncates toward zero, so negative odd values round up: Right(-3, 1) is -1.
            /// A count of zero or less returns num unchanged.
            /// </summary>
            static public int Right(int num, int cnt)	// shift right arithmetic
            {
                for (; cnt > 0; cnt--)
                    num /= 2;
                return num;
            }
            static public int Left(int num, int cnt)	// shift left arithmetic
            {
                for (; cnt > 0; cnt--)
                    num *= 2;
                return num;
            }
        }
    }
}
