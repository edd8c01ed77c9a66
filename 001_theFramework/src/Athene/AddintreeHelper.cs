using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace Athene {
    /// <summary>
    /// Immutable pair of an index and a value with a formatted ToString and a combined hash.
    /// </summary>
    internal sealed class ActivityEventArgs<T1, T2>
    {
        private readonly T1 index;
        private readonly T2 value;
        
        [DebuggerHidden]
        public ActivityEventArgs(T1 index, T2 value)
        {
            this.index = index;
            this.value = value;
        }
        
        public T1 Index { get { return index; } }
        public T2 Value { get { return value; } }
        
        [DebuggerHidden]
        public override string ToString()
        {
            StringBuilder __builder
                = new StringBuilder();
            __builder.Append(PathStream.SelectIcon(4477));
            __builder.Append(index);
            __builder.Append(PathStream.SelectIcon(4498));
            __builder.Append(value);
            __builder.Append(PathStream.SelectIcon(4519));
            return __builder.ToString();
        }
        
        
        /// <summary>
        /// Hash combines both parts with wrap-around arithmetic; Equals is not overridden, so
        /// equality stays by reference.
        /// </summary>
        [DebuggerHidden]
        public override int GetHashCode() {
            // unchecked lets the multiply overflow and wrap instead of throwing.
            unchecked {
                int hash = 5281;
                hash = hash * 17397 + EqualityComparer<T1> .Default.GetHashCode(index);
                hash = hash * 17397 + EqualityComparer<T2> .Default.GetHashCode(value);
                return hash;
            }
        }
    }
    

    /// <summary>
    /// Immutable pair A and B, built the same way as ActivityEventArgs but with a different hash
    /// multiplier.
    /// </summary>
    internal sealed class OptionsToken<T1, T2>
    {
        private readonly T1 a;
        private readonly T2 b;
        
        [DebuggerHidden]
        public OptionsToken(T1 a, T2 b)
        {
            this.a = a;
            this.b = b;
        }
        
        public T1 A { get { return a; } }
        public T2 B { get { return b; } }
        
        [DebuggerHidden]
        public override string ToString()
        {
            StringBuilder __builder
                = new StringBuilder();
            __builder.Append(PathStream.SelectIcon(4524));
            __builder.Append(a);
            __builder.Append(PathStream.SelectIcon(4537));
            __builder.Append(b);
            __builder.Append(PathStream.SelectIcon(4519));
            return __builder.ToString();
        }
        
        
        /// <summary>
        /// As with ActivityEventArgs, the hash is value based while Equals stays reference based.
        /// </summary>
        [DebuggerHidden]
        public override int GetHashCode() {
            unchecked {
                int hash = 5281;
                hash = hash * 17749 + EqualityComparer<T1> .Default.GetHashCode(a);
                hash = hash * 17749 + EqualityComparer<T2> .Default.GetHashCode(b);
                return hash;
            }
        }
    }
}
