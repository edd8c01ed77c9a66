using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
namespace Braneza.Hephaestus.Data
{
	[Serializable]
	public partial class Tuple<T1, T2, T3, T4> : IStructuralEquatable, IStructuralComparable, IComparable
	{
		/// <summary>
		/// Items are fixed at construction and exposed read-only, so the hash and ordering of an
		/// instance never change.
		/// </summary>
		public Tuple(T1 item1, T2 item2, T3 item3, T4 item4)
		{
			this._item1 = item1;
			this._item2 = item2;
			this._item3 = item3;
			this._item4 = item4;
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

		public T4 Item4
		{
			get
			{
				return this._item4;
			}
		}

		/// <summary>
		/// Equality goes through the structural comparer, so two tuples are equal when all four
		/// items are equal by their default equality.
		/// </summary>
		public override bool Equals(object obj)
		{
			return ((IStructuralEquatable)this).Equals(obj, EqualityComparer<object>.Default);
		}

		public override int GetHashCode()
		{
			return ((IStructuralEquatable)this).GetHashCode(EqualityComparer<object>.Default);
		}

		bool IStructuralEquatable.Equals(object other, IEqualityComparer comparer)
		{
			if (other == null)
			{
				return false;
			}
			Tuple<T1, T2, T3, T4> tuple = other as Tuple<T1, T2, T3, T4>;
			if (tuple == null)
			{
				return false;
			}
			return comparer.Equals(this._item1, tuple._item1) && comparer.Equals(this._item2, tuple._item2) && comparer.Equals(this._item3, tuple._item3) && comparer.Equals(this._item4, tuple._item4);
		}

		int IStructuralComparable.CompareTo(object other, IComparer comparer)
		{
			return this.CompareItems(other, comparer);
		}

		int IStructuralEquatable.GetHashCode(IEqualityComparer comparer)
		{
			// Each step multiplies the running hash by 65535 ((num << 16) - num) and adds the next
			// item's hash, wrapping on overflow. Example: item hashes 1 and 2 give 1 * 65535 + 2 =
			// 65537 before the third item is mixed in.
			int num = comparer.GetHashCode(this._item1);
			num = ((num << 16) - num + comparer.GetHashCode(this._item2));
			num = ((num << 16) - num + comparer.GetHashCode(this._item3));
			return (num << 16) - num + comparer.GetHashCode(this._item4);
		}

		int IComparable.CompareTo(object obj)
		{
			return this.CompareItems(obj, Comparer<object>.Default);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2}, {3})", new object[]
			{
				this._item1,
				this._item2,
				this._item3,
				this._item4
			});
		}

		/// <summary>
		/// Compares item by item and stops at the first item that differs, so Item1 decides the
		/// order and Item4 only breaks ties.
		/// </summary>
		private int CompareItems(object other, IComparer comparer)
		{
			// A null tuple orders before any instance.
			if (other == null)
			{
				return 1;
			}
			Tuple<T1, T2, T3, T4> tuple = other as Tuple<T1, T2, T3, T4>;
			// Comparing with any other type throws instead of returning an order.
			if (tuple == null)
			{
				throw new ArgumentException("other");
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
			if (num == 0)
			{
				num = comparer.Compare(this._item4, tuple._item4);
			}
			return num;
		}

		private readonly T1 _item1;

		private readonly T2 _item2;

		private readonly T3 _item3;

		private readonly T4 _item4;
	}
}
