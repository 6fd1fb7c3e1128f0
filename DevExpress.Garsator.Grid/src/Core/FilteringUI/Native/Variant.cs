/*
 * Small tagged unions of two or three value types. Each holds a tag (1, 2 or 3) for the arm chosen
 * by an implicit conversion and an int payload. Match calls the callback for that arm after
 * converting the payload back.
 */
using System;
#pragma warning disable 660, 661

namespace DevExpress.Garsator.Core.FilteringUI.Native {
	internal struct Variant<T1, T2> where T1 : struct where T2 : struct {
		/// <summary>
		/// A default-constructed instance has tag 0, and both Match overloads throw
		/// InvalidOperationException on it.
		/// </summary>
		readonly int type, value;
		Variant(int type, int value) {
			this.type = type;
			this.value = value;
		}
		/// <summary>
		/// Unboxing through object only works when the boxed value is an int or an enum backed by
		/// int. A long or a byte-backed enum, for example, throws InvalidCastException.
		/// </summary>
		public static implicit operator Variant<T1, T2>(T1 value) { return new Variant<T1, T2>(1, (int)(object)value); }
		public static implicit operator Variant<T1, T2>(T2 value) { return new Variant<T1, T2>(2, (int)(object)value); }

		public T Match<T>(Func<T1, T> t1, Func<T2, T> t2) {
			switch(type) {
				// The int is boxed and unboxed back as T1. For an int-backed enum, a payload of 1
				// becomes the member with value 1.
				case 1: return t1((T1)(object)value);
				case 2: return t2((T2)(object)value);
				default: throw new InvalidOperationException();
			}
		}
		public void Match(Action<T1> t1, Action<T2> t2) {
			switch(type) {
				case 1: t1((T1)(object)value); break;
				case 2: t2((T2)(object)value); break;
				default: throw new InvalidOperationException();
			}
		}
	}
	/// <summary>
	/// Same scheme with a third arm whose tag is 3.
	/// </summary>
	internal struct Variant<T1, T2, T3> where T1 : struct where T2 : struct where T3 : struct {
		readonly int type, value;
		Variant(int type, int value) {
			this.type = type;
			this.value = value;
		}
		public static implicit operator Variant<T1, T2, T3>(T1 value) { return new Variant<T1, T2, T3>(1, (int)(object)value); }
		public static implicit operator Variant<T1, T2, T3>(T2 value) { return new Variant<T1, T2, T3>(2, (int)(object)value); }
		public static implicit operator Variant<T1, T2, T3>(T3 value) { return new Variant<T1, T2, T3>(3, (int)(object)value); }

		public T Match<T>(Func<T1, T> t1, Func<T2, T> t2, Func<T3, T> t3) {
			switch(type) {
				case 1: return t1((T1)(object)value);
				case 2: return t2((T2)(object)value);
				case 3: return t3((T3)(object)value);
				default: throw new InvalidOperationException();
			}
		}
		public void Match(Action<T1> t1, Action<T2> t2, Action<T3> t3) {
			switch(type) {
				case 1: t1((T1)(object)value); break;
				case 2: t2((T2)(object)value); break;
				case 3: t3((T3)(object)value); break;
				default: throw new InvalidOperationException();
			}
		}
	}
}
