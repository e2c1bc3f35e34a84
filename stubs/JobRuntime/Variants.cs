// Stand-in for the job runtime's variable types (the host can't be had here): only what the job uses.
using System;
using System.Collections;
using System.Collections.Generic;

namespace WinAutomation.Shared.Runtime.Variants
{
	// A job variable. A plain Variant is an empty value; the subclasses hold text, numbers, dates and lists.
	public class Variant : IEnumerable
	{
		public static Variant CreateVariant(object value)
		{
			return (Variant)value;
		}

		internal virtual IList Items
		{
			get { throw new InvalidCastException("The variable is not a list"); }
		}

		public Variant this[Variant index]
		{
			get { return (Variant)Items[(int)((NumericVariant)index).Value]; }
		}

		public Variant GetProperty(string name)
		{
			if (name != "Count")
			{
				throw new ArgumentException("Unknown property " + name);
			}
			return new NumericVariant(Items.Count);
		}

		public IEnumerator GetEnumerator()
		{
			return Items.GetEnumerator();
		}

		public override string ToString()
		{
			return "";
		}

		public static explicit operator string(Variant value)
		{
			return value.ToString();
		}

		// Two numbers add; anything else joins as text.
		public static Variant operator +(Variant left, Variant right)
		{
			if (left is NumericVariant && right is NumericVariant)
			{
				return new NumericVariant(((NumericVariant)left).Value + ((NumericVariant)right).Value);
			}
			return new TextVariant(left.ToString() + right.ToString());
		}

		public static Variant operator -(Variant left, Variant right)
		{
			return new NumericVariant(((NumericVariant)left).Value - ((NumericVariant)right).Value);
		}

		public static bool operator <(Variant left, Variant right)
		{
			return ((NumericVariant)left).Value < ((NumericVariant)right).Value;
		}

		public static bool operator >(Variant left, Variant right)
		{
			return ((NumericVariant)left).Value > ((NumericVariant)right).Value;
		}

		public static bool operator ==(Variant left, Variant right)
		{
			if (left is NumericVariant && right is NumericVariant)
			{
				return ((NumericVariant)left).Value == ((NumericVariant)right).Value;
			}
			return left.ToString() == right.ToString();
		}

		public static bool operator !=(Variant left, Variant right)
		{
			return !(left == right);
		}
	}

	public class TextVariant : Variant
	{
		private readonly string value;

		public TextVariant(string value = "")
		{
			this.value = value;
		}

		public override string ToString()
		{
			return value;
		}
	}

	public class NumericVariant : Variant
	{
		internal readonly decimal Value;

		public NumericVariant(decimal value = 0)
		{
			Value = value;
		}

		public override string ToString()
		{
			return Value.ToString();
		}
	}

	public class DateTimeVariant : Variant
	{
		private readonly DateTime value;

		public DateTimeVariant(DateTime value = default(DateTime))
		{
			this.value = value;
		}

		public override string ToString()
		{
			return value.ToString();
		}
	}

	// A list whose items stay in order and are changed in place.
	public class ListVariant<T> : Variant where T : Variant
	{
		private readonly List<T> items = new List<T>();

		internal override IList Items
		{
			get { return items; }
		}
	}
}
