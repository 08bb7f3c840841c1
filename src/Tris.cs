namespace Tris
{
    /// <summary>
    /// The board of one game. Form1 makes a new one for each game and places the marks itself.
    /// </summary>
    public class Tris
    {
        #region "schema"

        /// <summary>
        /// Owner codes by row and column: 0 is empty, 1 is the player (cross), 2 is the PC
        /// (circle).
        /// </summary>
        public int[,] tris_matrix = new int[3, 3];

        /// <summary>
        /// Row and column, each 0..2, of the last mark placed.
        /// </summary>
        public int lastRow = 0;
        public int lastCol = 0;

        #endregion

        #region "somme"

        /// <summary>
        /// The plain sums of a line's three codes, whatever their owners.
        /// </summary>
        public int getSumRowEf(int row)
        {
            return tris_matrix[row, 0] + tris_matrix[row, 1] + tris_matrix[row, 2];
        }

        public int getSumColEf(int col)
        {
            return tris_matrix[0, col] + tris_matrix[1, col] + tris_matrix[2, col];
        }

        /// <summary>
        /// The diagonal that goes down to the right: (0,0), (1,1), (2,2).
        /// </summary>
        public int getSumRDiangleEf()
        {
            return tris_matrix[0, 0] + tris_matrix[1, 1] + tris_matrix[2, 2];
        }

        /// <summary>
        /// The diagonal that goes down to the left: (0,2), (1,1), (2,0).
        /// </summary>
        public int getSumLDiangleEf()
        {
            return tris_matrix[0, 2] + tris_matrix[1, 1] + tris_matrix[2, 0];
        }

        #endregion

        #region "tris"

        /// <summary>
        /// These give the line's sum when its three cells hold the same mark, so 3 for a player
        /// line and 6 for a PC line, and 0 otherwise.
        /// </summary>
        public int getTrisRow(int row)
        {
            return getTris(tris_matrix[row, 0], tris_matrix[row, 1], tris_matrix[row, 2]);
        }

        public int getTrisCol(int col)
        {
            return getTris(tris_matrix[0, col], tris_matrix[1, col], tris_matrix[2, col]);
        }

        public int getTrisRDiangle()
        {
            return getTris(tris_matrix[0, 0], tris_matrix[1, 1], tris_matrix[2, 2]);
        }

        public int getTrisLDiangle()
        {
            return getTris(tris_matrix[0, 2], tris_matrix[1, 1], tris_matrix[2, 0]);
        }

        private int getTris(int a, int b, int c)
        {
            return (a == b && b == c) ? a + b + c : 0;
        }

        #endregion
    }
}
