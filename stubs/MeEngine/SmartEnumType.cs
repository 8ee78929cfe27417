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
        static List<T> Members
        {
            get
            {
                if (members == null)
                {
                    members = typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static)
                        .Where(fieldInfo => fieldInfo.FieldType == typeof(T))
                        .Select(fieldInfo => (T)fieldInfo.GetValue(null))
                        .OrderBy(member => member.value)
                        .ToList();
                }
                return members;
            }
        }

        /// <summary>
        /// A copy of every member of T in value order, so a caller can't change the cached list.
        /// </summary>
        public static List<T> ListAll()
        {
            return new List<T>(Members);
        }

        /// <summary>
        /// The member with the given value, or null when T has none.
        /// </summary>
        public static T FromInt(int value)
        {
            return Members.Find(member => member.value == value);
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
