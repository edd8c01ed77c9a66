/*
 * Treats two Reagent values as equal when the key that the supplied function extracts from each is
 * equal, and hashes them by that key.
 */
using System;
using System.Collections.Generic;
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal class ConnectionQueue : IEqualityComparer<Reagent>
    {
        private Func<Reagent, object> activeVariable;

        public ConnectionQueue(Func<Reagent, object> activeVariable)
        {
            this.activeVariable = activeVariable;
        }

        public bool Equals(Reagent x, Reagent y)
        {
            // The function runs once per argument, and comparison uses the key's own Equals.
            return activeVariable.Invoke(x).Equals(activeVariable.Invoke(y));
        }

        public int GetHashCode(Reagent obj)
        {
            return activeVariable.Invoke(obj).GetHashCode();
        }
    }
}
