// Stand-in of the runtime helpers that code converted from UnityScript calls: Boo.Lang.Runtime.RuntimeServices
// and UnityScript.Lang's Extensions and UnityBuiltins, with only the members that the scripts call.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static object Coerce(object value, Type toType)
		{
			return value == null || toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
		}

		/// <summary>The dynamic + of UnityScript where an operand is a string: the operands joined as strings.</summary>
		public static string op_Addition(object lhs, object rhs)
		{
			return string.Concat(lhs, rhs);
		}

		public static bool EqualityOperator(object lhs, object rhs)
		{
			return Equals(lhs, rhs);
		}
	}
}

namespace UnityScript.Lang
{
	public static class Extensions
	{
		public static int get_length(Array array)
		{
			return array.Length;
		}
	}

	public static class UnityBuiltins
	{
		/// <summary>The integer part of the value.</summary>
		public static int parseInt(float value)
		{
			return (int) value;
		}
	}
}
