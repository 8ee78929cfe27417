// A small replacement for the members of MeEngine that src/ calls, written from those calls.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MeEngine
{
    /// <summary>
    /// An enum with behaviour: the public static fields of type T are its only members.
    /// </summary>
    public abstract class SmartEnumType<T> where T : SmartEnumType<T>
    {
        static List<T> members;

        protected readonly int value;
        readonly string name;

        protected SmartEnumType(int value, string name)
        {
            this.value = value;
            this.name = name;
        }

        /// <summary>
        /// Every member of T in value order. Reading the fields runs T's static initialiser, so
        /// the list is whole even when nothing touched T before.
        /// </summary>
        public static List<T> ListAll()
        {
            if (members == null)
            {
                members = typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static)
                    .Where(field => field.FieldType == typeof(T))
                    .Select(field => (T)field.GetValue(null))
                    .OrderBy(member => member.value)
                    .ToList();
            }
            return new List<T>(members);
        }

        /// <summary>
        /// The member with the given value, or null when T has none.
        /// </summary>
        public static T FromInt(int value)
        {
            return ListAll().Find(member => member.value == value);
        }

        public static implicit operator int(SmartEnumType<T> member)
        {
            return member.value;
        }

        public override string ToString()
        {
            return name;
        }
    }
}
