/*
 * Yields a symbol's module positions in data placement order, skipping every position marked in
 * the reserved grid. It starts at the bottom-right corner and zigzags up and down two-column
 * strips. NextDataModule returns the current position and then advances past reserved modules, so
 * the first call returns the corner itself. Callers keep the cursor and call it repeatedly, since
 * direction and step alternation persist between calls.
 */
namespace QCCodeDetectorCompact
{
    internal class ModuleCursor
    {
        public ModuleCursor(int size, bool[][] reserved, bool isMicro)
        {
            // Each direction alternates a step one column left with a diagonal step back right
            // that goes up (direction 0) or down (direction 1); from (20,20) going up, this visits
            // (19,20) and then (20,19).
            this.moveSteps = new GridVector[][]
            {
                new GridVector[]
                {
                    new GridVector(-1, 0),
                    new GridVector(1, -1)
                },
                new GridVector[]
                {
                    new GridVector(-1, 0),
                    new GridVector(1, 1)
                }
            };
            this.size = size;
            this.reserved = reserved;
            this.position = new QRCodePoint(this.size - 1, this.size - 1);
            this.isMicro = isMicro;
        }

        public QRCodePoint NextDataModule()
        {
            QRCodePoint result = this.position;
            bool isReserved;
            do
            {
                this.Advance();
                // Negative coordinates end the skip loop, so the cursor stops once it walks off
                // the left edge instead of indexing outside the grid.
                isReserved = (this.position.X >= 0 && this.position.Y >= 0 && this.reserved[this.position.Y][this.position.X]);
            }
            while (isReserved);
            return result;
        }

        private void Advance()
        {
            QRCodePoint next = this.position + this.moveSteps[this.direction][this.stepIndex];
            this.stepIndex = 1 - this.stepIndex;
            // A step past the top or bottom row is discarded. The cursor moves one column left and
            // reverses direction.
            bool outside = next.Y < 0 || next.Y == this.size;
            if (outside)
            {
                this.position.X = this.position.X - 1;
                // Standard symbols skip column 6, the vertical timing pattern; micro symbols have
                // none there.
                if (this.position.X == 6 && !this.isMicro)
                {
                    this.position.X = this.position.X - 1;
                }
                this.direction = 1 - this.direction;
            }
            else
                this.position = next;
        }

        private readonly GridVector[][] moveSteps;

        private int direction;

        private int stepIndex;

        private readonly int size;

        private readonly bool[][] reserved;

        private QRCodePoint position;

        private readonly bool isMicro;
    }
}
