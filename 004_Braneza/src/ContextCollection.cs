using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Braneza
{
    /// <summary>
    /// Immutable triple of values, set once in the constructor and never changed afterwards.
    /// </summary>
    internal sealed class ContextCollection<TFirst, TSecond, TThird>
    {
        private readonly TFirst activeVariable;

        private readonly TSecond nextPath;

        private readonly TThird lastNode;

        [System.Diagnostics.DebuggerHidden]
        public ContextCollection(TFirst activeVariable, TSecond nextPath, TThird lastNode)
        {
            // All three fields are readonly, so this constructor is the only place they can be
            // set.
            this.activeVariable = activeVariable;
            this.nextPath = nextPath;
            this.lastNode = lastNode;
        }

        public TFirst y
        {
            get
            {
                return this.activeVariable;
            }
        }

        public TSecond m
        {
            get
            {
                return this.nextPath;
            }
        }

        public TThird d
        {
            get
            {
                return this.lastNode;
            }
        }

        [System.Diagnostics.DebuggerHidden]
        public override string ToString()
        {
            // The text pieces come from lookups; only their order relative to the three values
            // matters here.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(Activity.ExtractIcon(46913));
            stringBuilder.Append(this.activeVariable);
            stringBuilder.Append(Activity.ExtractIcon(46926));
            stringBuilder.Append(this.nextPath);
            stringBuilder.Append(Activity.ExtractIcon(46939));
            stringBuilder.Append(this.lastNode);
            stringBuilder.Append(Activity.ExtractIcon(46952));
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Equal when the other value is a triple of the same types whose three values are equal by
        /// their default comparers, as GetHashCode hashes them.
        /// </summary>
        [System.Diagnostics.DebuggerHidden]
        public override bool Equals(object value)
        {
            ContextCollection<TFirst, TSecond, TThird> other = value as ContextCollection<TFirst, TSecond, TThird>;
            return other != null
                && EqualityComparer<TFirst>.Default.Equals(this.activeVariable, other.activeVariable)
                && EqualityComparer<TSecond>.Default.Equals(this.nextPath, other.nextPath)
                && EqualityComparer<TThird>.Default.Equals(this.lastNode, other.lastNode);
        }

        [System.Diagnostics.DebuggerHidden]
        public override int GetHashCode()
        {
            // Starting value and multipliers come from lookups; swapping the fields' order changes
            // the result.
            int num = NetworkInfo.CloneGroup(64868);
            // Overflow wraps silently under default unchecked arithmetic, and null fields hash
            // through the default comparer.
            num = (NetworkInfo.CloneGroup(64872) * num + EqualityComparer<TFirst>.Default.GetHashCode(this.activeVariable));
            num = (NetworkInfo.CloneGroup(64876) * num + EqualityComparer<TSecond>.Default.GetHashCode(this.nextPath));
            num = (NetworkInfo.CloneGroup(64880) * num + EqualityComparer<TThird>.Default.GetHashCode(this.lastNode));
            return num;
        }
    }
}
