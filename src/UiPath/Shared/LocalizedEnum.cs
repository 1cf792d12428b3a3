/*
 * Turns enum members into display records that pair each value with a name and a description read
 * from its DisplayName and Description attributes. When a member has no display name, the member
 * name is used instead. The static helpers reflect over the enum field of each value and build one
 * record per value. The generic subclass only supplies the enum type from its type argument.
 * Records compare by value, name and description together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace UiPath.Shared
{
    public class LocalizedEnum : IEquatable<LocalizedEnum>
    {
        /// <summary>
        /// The display value
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// The enum value
        /// </summary>
        public Enum Value { get; }

        public string Description { get; set; }

        /// <summary>
        /// A blank or whitespace name and a null value are both rejected, so every record has a
        /// usable label and an enum value.
        /// </summary>
        protected internal LocalizedEnum(string name, Enum value, string description = null)
        {
            if (string.IsNullOrWhiteSpace(name))
                throw new ArgumentNullException(nameof(name));
            if (value == null)
                throw new ArgumentNullException(nameof(value));

            Name = name;
            Value = value;
            Description = description;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is LocalizedEnum localizedEnum))
                return false;

            return Equals(localizedEnum);
        }

        /// <summary>
        /// Hashes only Value, which stays consistent with Equals because equal records always share
        /// the same value.
        /// </summary>
        public override int GetHashCode()
            => Value.GetHashCode();

        public bool Equals(LocalizedEnum other)
        {
            if (other == null) return false;
            // Values are compared through object.Equals, so members of different enum types never
            // match, even when their numbers are equal.
            return Equals(other.Value, Value) && other.Name == Name && other.Description == Description;
        }

        public static List<LocalizedEnum> GetLocalizedValues(Type enumType)
            => GetLocalizedValues(enumType, enumType.GetEnumValues());

        public static List<LocalizedEnum> GetLocalizedValues(Type enumType, Array values)
        {
            var result = new List<LocalizedEnum>();

            foreach (var value in values)
                result.Add(GetLocalizedValue(enumType, value));

            return result;
        }

        /// <summary>
        /// value must be a boxed enum member with a defined name. A plain integer would pass the
        /// name lookup, but the as-cast would turn it into null and the constructor would reject
        /// it.
        /// </summary>
        public static LocalizedEnum GetLocalizedValue(Type enumType, object value)
        {
            var valueName = enumType.GetEnumName(value);
            var memInfo = enumType.GetField(valueName);

            var displayNameAttribute = memInfo?.GetCustomAttribute<DisplayNameAttribute>();
            var descriptionAttribute = memInfo?.GetCustomAttribute<DescriptionAttribute>();

            return new LocalizedEnum(displayNameAttribute?.DisplayName ?? valueName, value as Enum, descriptionAttribute?.Description);
        }
    }

    public class LocalizedEnum<T> : LocalizedEnum
        where T : struct
    {
        protected LocalizedEnum(string name, Enum value, string description = null) : base(name, value, description)
        {
        }

        /// <summary>
        /// T is expected to be an enum type, since Enum.GetValues throws for any other type.
        /// </summary>
        public static List<LocalizedEnum> GetLocalizedValues()
            => GetLocalizedValues(Enum.GetValues(typeof(T)).OfType<T>());

        public static List<LocalizedEnum> GetLocalizedValues(IEnumerable<T> values)
            => values.Select(GetLocalizedValue).ToList();

        public static LocalizedEnum GetLocalizedValue(T value)
            => GetLocalizedValue(typeof(T), value);
    }
}
