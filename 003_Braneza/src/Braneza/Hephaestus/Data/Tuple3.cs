/*
 * Immutable three-item tuple whose equality and hashing go through the IStructuralEquatable
 * members with the default object comparer, so equal triples hash alike. Both CompareTo forms
 * share QuoteProcess for lexicographic ordering.
 */
using System;
using System.Collections;
using System.Globalization;

namespace Braneza.Hephaestus.Data
{
	[Serializable]
	public partial class Tuple<T1, T2, T3> : IStructuralEquatable, IStructuralComparable, IComparable
	{
		private readonly T1 _item1;
		private readonly T2 _item2;
		private readonly T3 _item3;
		public Tuple (T1 item1, T2 item2, T3 item3)
		{
			_item1 = item1;
			_item2 = item2;
			_item3 = item3;
		}
		public T1 Item1
		{
			get
			{
				return this._item1;
			}
		}
		public T2 Item2
		{
			get
			{
				return this._item2;
			}
		}
		public T3 Item3
		{
			get
			{
				return this._item3;
			}
		}
		public override bool Equals (object obj)
		{
			return ((IStructuralEquatable)this).Equals (obj, System.Collections.Generic.EqualityComparer<object>.Default);
		}
		public override int GetHashCode()
		{
			return ((IStructuralEquatable)this).GetHashCode (System.Collections.Generic.EqualityComparer<object>.Default);
		}
		bool IStructuralEquatable.Equals (object other, IEqualityComparer comparer)
		{
			if (other == null)
			{
				return false;
			}
			Tuple<T1, T2, T3> tuple = other as Tuple<T1, T2, T3>;
			if (tuple == null)
			{
				return false;
			}
			// Items are compared in order and && stops at the first mismatch, so later items are
			// not compared once one differs.
			return comparer.Equals(_item1, tuple._item1) && comparer.Equals(_item2, tuple._item2) && comparer.Equals(_item3, tuple._item3);
		}
		int IStructuralComparable.CompareTo (object obj, IComparer comparer)
		{
			return this.QuoteProcess(obj, comparer);
		}
		int IStructuralEquatable.GetHashCode (IEqualityComparer comparer)
		{
			// Folds the three item hashes as ((h1*31)+h2)*31+h3, wrapping on overflow; for
			// example, 1, 2 and 3 give 1*31+2 = 33, then 33*31+3 = 1026.
			int num = comparer.GetHashCode (_item1);
			num = (num << 5) - num + comparer.GetHashCode (_item2);
			num = (num << 5) - num + comparer.GetHashCode (_item3);
			return num;
		}
		int IComparable.CompareTo (object obj)
		{
			return this.QuoteProcess(obj, System.Collections.Generic.Comparer<object>.Default);
		}
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, BranezaCoreApplication.GetSettingsValue(1159), new object[]
				{
					_item1,
					_item2,
					_item3
				});
		}
		/// <summary>
		/// Lexicographic: item2 decides only when item1 ties, and item3 only when both tie, so
		/// (1,5,0) sorts before (2,0,0). Null sorts first (this returns 1), and a non-tuple
		/// argument throws ArgumentException.
		/// </summary>
		private int QuoteProcess (object sender, IComparer comparer)
		{
			if (sender == null)
			{
				return 1;
			}
			Tuple<T1, T2, T3> tuple = sender as Tuple<T1, T2, T3>;
			if (tuple == null)
			{
				throw new ArgumentException(BranezaCoreApplication.GetSettingsValue(1148));
			}
			int num = comparer.Compare(this._item1, tuple._item1);
			if (num == 0)
			{
				num = comparer.Compare(this._item2, tuple._item2);
			}
			if (num == 0)
			{
				num = comparer.Compare(this._item3, tuple._item3);
			}
			return num;
		}
	}
}
