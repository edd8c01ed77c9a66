/*
 * Lets Reagent collections compare items by a key that the caller chooses, not by reference.
 */
using System;
using System.Collections.Generic;

using Braneza.Hephaestus.Data;

namespace Braneza
{
    class ReferenceConverter : IEqualityComparer<Reagent>
    {
        private Func<Reagent, object> keySelector;

        public ReferenceConverter(Func<Reagent, object> handler)
        {
            keySelector = handler;
        }

        public bool Equals(Reagent x, Reagent y)
        {
            return keySelector(x).Equals(keySelector(y));
        }

        /// <summary>
        /// Hashing uses the same selected key as Equals, so items that compare equal also hash
        /// alike.
        /// </summary>
        public int GetHashCode(Reagent obj)
        {
            return keySelector(obj).GetHashCode();
        }
    }
}
