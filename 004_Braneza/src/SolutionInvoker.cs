using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Braneza
{
    /// <summary>
    /// Immutable pair of values, set once in the constructor and never changed afterwards.
    /// </summary>
    internal sealed class SolutionInvoker<TFirst, TSecond>
    {
        private readonly TFirst activeVariable;

        private readonly TSecond nextPath;

        [System.Diagnostics.DebuggerHidden]
        public SolutionInvoker(TFirst activeVariable, TSecond nextPath)
        {
            // Both fields are readonly, so this constructor is the only place they can be set.
            this.activeVariable = activeVariable;
            this.nextPath = nextPath;
        }

        public TFirst Type
        {
            get
            {
                return this.activeVariable;
            }
        }

        public TSecond IsInit
        {
            get
            {
                return this.nextPath;
            }
        }

        [System.Diagnostics.DebuggerHidden]
        public override string ToString()
        {
            // The two values are appended between looked-up text pieces, in field order.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(Activity.ExtractIcon(47018));
            stringBuilder.Append(this.activeVariable);
            stringBuilder.Append(Activity.ExtractIcon(47037));
            stringBuilder.Append(this.nextPath);
            stringBuilder.Append(Activity.ExtractIcon(46952));
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Equal when the other value is a pair of the same types whose two values are equal by
        /// their default comparers, as GetHashCode hashes them.
        /// </summary>
        [System.Diagnostics.DebuggerHidden]
        public override bool Equals(object value)
        {
            SolutionInvoker<TFirst, TSecond> other = value as SolutionInvoker<TFirst, TSecond>;
            return other != null
                && EqualityComparer<TFirst>.Default.Equals(this.activeVariable, other.activeVariable)
                && EqualityComparer<TSecond>.Default.Equals(this.nextPath, other.nextPath);
        }

        [System.Diagnostics.DebuggerHidden]
        public override int GetHashCode()
        {
            // Multiply-add combine, so the field order matters; overflow wraps under default
            // unchecked arithmetic.
            int num = NetworkInfo.CloneGroup(65248);
            num = (NetworkInfo.CloneGroup(65252) * num + EqualityComparer<TFirst>.Default.GetHashCode(this.activeVariable));
            num = (NetworkInfo.CloneGroup(65256) * num + EqualityComparer<TSecond>.Default.GetHashCode(this.nextPath));
            return num;
        }
    }
}
