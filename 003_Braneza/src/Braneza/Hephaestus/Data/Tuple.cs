/*
 * Immutable two-item tuple with value equality and ordering. Equals and GetHashCode both route
 * through the IStructuralEquatable members with the default object comparer, so equal pairs hash
 * alike, and both CompareTo forms share QuoteProcess.
 */
using System;
using System.Collections;
using System.Globalization;

namespace Braneza.Hephaestus.Data
{
	[Serializable]
	public partial class Tuple<T1, T2> : IStructuralEquatable, IStructuralComparable, IComparable
	{
		private readonly T1 _item1;
		private readonly T2 _item2;
		public Tuple (T1 item1, T2 item2)
		{
			_item1 = item1;
			_item2 = item2;
		}
		public T1 Item1{ get {return _item1;} }
		public T2 Item2{ get { return _item2; } }
		public override bool Equals (object obj)
		{
			return ((IStructuralEquatable)this).Equals(obj, System.Collections.Generic.EqualityComparer<object>.Default);
		}
		public override int GetHashCode()
		{
			return ((IStructuralEquatable)this).GetHashCode(System.Collections.Generic.EqualityComparer<object>.Default);
		}
		bool IStructuralEquatable.Equals (object other, IEqualityComparer comparer)
		{
			if (other == null)
			{
				return false;
			}
			// Only an instance of this exact generic pair type, or a subclass, can be equal; a
			// Tuple<object, string> never equals a Tuple<int, string>.
			Tuple<T1, T2> tuple = other as Tuple<T1, T2>;
			if (tuple == null)
			{
				return false;
			}
			return comparer.Equals(_item1, tuple._item1) && comparer.Equals(_item2, tuple._item2);
		}
		int IStructuralComparable.CompareTo (object other, IComparer comparer)
		{
			return this.QuoteProcess(other, comparer);
		}
		int IStructuralEquatable.GetHashCode (IEqualityComparer comparer)
		{
			int num = comparer.GetHashCode(_item1);
			// (num << 5) - num is num * 31, wrapping on overflow; for example, item hashes 2 and 3
			// give 2*31+3 = 65.
			num = (num << 5) - num + comparer.GetHashCode(_item2);
			return num;
		}
		int IComparable.CompareTo (object obj)
		{
			return this.QuoteProcess(obj, System.Collections.Generic.Comparer<object>.Default);
		}
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, BranezaCoreApplication.GetSettingsValue(1127), new object[]
				{
					this._item1,
					this._item2
				});
		}
		/// <summary>
		/// Orders by item1 and looks at item2 only on a tie; null sorts before any tuple (this
		/// returns 1), and a non-tuple argument throws ArgumentException.
		/// </summary>
		private int QuoteProcess (object sender, IComparer comparer)
		{
			if (sender == null)
			{
				return 1;
			}
			Tuple<T1, T2> tuple = sender as Tuple<T1, T2>;
			if (tuple == null)
			{
				throw new ArgumentException(BranezaCoreApplication.GetSettingsValue(1148));
			}
			int num = comparer.Compare(this._item1, tuple._item1);
			if (num == 0)
			{
				num = comparer.Compare(this._item2, tuple._item2);
			}
			return num;
		}
	}
}
