// Stand-in for the two runtime helpers that the decompiled scripts call: Boo.Lang.Runtime.RuntimeServices (Boo is
// not served by NuGet) and UnityScript.Lang.UnityRuntimeServices. Members are read, written, compared and added by
// name through reflection; static members when the target is a Type; a missing member throws MissingMemberException.
using System;
using System.Reflection;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic;

		public static bool EqualityOperator(object lhs, object rhs)
		{
			return Equals(lhs, rhs);
		}

		public static void SetProperty(object target, string name, object value)
		{
			Type type = target as Type ?? target.GetType();
			object instance = target is Type ? null : target;
			BindingFlags flags = Any | (instance == null ? BindingFlags.Static : BindingFlags.Instance);
			FieldInfo field = type.GetField(name, flags);
			PropertyInfo property = type.GetProperty(name, flags);
			if (field != null) field.SetValue(instance, value);
			else if (property != null) property.SetValue(instance, value);
			else throw new MissingMemberException(type.Name, name);
		}

		public static object GetProperty(object target, string name)
		{
			Type type = target as Type ?? target.GetType();
			object instance = target is Type ? null : target;
			BindingFlags flags = Any | (instance == null ? BindingFlags.Static : BindingFlags.Instance);
			FieldInfo field = type.GetField(name, flags);
			PropertyInfo property = type.GetProperty(name, flags);
			if (field != null) return field.GetValue(instance);
			if (property != null) return property.GetValue(instance);
			throw new MissingMemberException(type.Name, name);
		}

		public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
		{
			if (operatorName != "op_Addition") throw new MissingMethodException("RuntimeServices", operatorName);
			return (dynamic)lhs + (dynamic)rhs;
		}

		public static string op_Addition(object lhs, string rhs)
		{
			return lhs + rhs;
		}
	}
}

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public static object GetProperty(object target, string name)
		{
			return Boo.Lang.Runtime.RuntimeServices.GetProperty(target, name);
		}
	}
}
