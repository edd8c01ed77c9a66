/*
 * Compares and hashes Reagent values by a key that a selector, passed to the constructor, extracts
 * from each, so Reagents with equal keys count as equal.
 */
namespace Braneza
{
    using Braneza.Hephaestus.Data;
    using System;
    using System.Collections.Generic;

    internal class QueueToken : IEqualityComparer<Reagent>
    {
        private Func<Reagent, object> sessionInitialized;

        public QueueToken(Func<Reagent, object> sessionInitialized)
        {
            this.sessionInitialized = sessionInitialized;
        }

        public bool Equals(Reagent x, Reagent y)
        {
            // Relies on the key's own Equals, so a null key for x throws NullReferenceException.
            return this.sessionInitialized(x).Equals(this.sessionInitialized(y));
        }

        public int GetHashCode(Reagent obj)
        {
            return this.sessionInitialized(obj).GetHashCode();
        }
    }
}
