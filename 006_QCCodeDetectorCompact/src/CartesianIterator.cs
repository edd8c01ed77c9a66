/*
 * Steps through every combination of one element from each list like an odometer, with the last
 * list changing fastest, and hands out the chosen values as an int array.
 */
using System;
using System.Collections;

namespace QCCodeDetectorCompact
{
    class CartesianIterator
    {
        bool exhausted;
        ArrayList[] lists;
        int[] indices;
        int[] current;
        public CartesianIterator(ArrayList[] sourceLists)
        {
            this.lists = sourceLists;
            this.indices = new int[sourceLists.Length];
            this.current = new int[sourceLists.Length];
            for (int i = 0; i < sourceLists.Length; i++)
            {
                this.indices[i] = 0;
            }
            this.exhausted = false;
        }
        /// <summary>
        /// The same array instance is refilled and returned on every call, so a caller that keeps a
        /// combination must copy it. Each list must hold boxed ints.
        /// </summary>
        public int[] Current()
        {
            for (int i = 0; i < this.lists.Length; i++)
            {
                this.current[i] = (int)this.lists[i][this.indices[i]];
            }
            return this.current;
        }
        /// <summary>
        /// Increments the last index and carries leftward when a list wraps. With list sizes {2,3},
        /// (0,2) becomes (1,0), and (1,2) wraps to (0,0) and sets exhausted.
        /// </summary>
        public void Advance()
        {
            bool flag1 = false;
            for (int i = this.lists.Length - 1; i >= 0; i--)
            {
                if (flag1)
                {
                    break;
                }
                this.indices[i]++;
                if (this.indices[i] < this.lists[i].Count)
                {
                    flag1 = true;
                }
                else
                {
                    this.indices[i] = 0;
                }
            }
            this.exhausted = !flag1;
        }
        /// <summary>
        /// Reports the exhausted flag, which is true only after Advance has wrapped every index
        /// back to zero.
        /// </summary>
        public bool IsValid()
        {
            return this.exhausted;
        }
    }
}
