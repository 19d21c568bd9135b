/*
 * Reads, through reflection, the DisplayAttribute placed on an enum member, and that attribute's
 * Name.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;

namespace SolreVex.Data
{
    public static class EnumExtension
    {
        public static DisplayAttribute GetDisplayAttribute(this Enum e)
        {
            // A value with no field of its own, such as an undefined number, makes FirstOrDefault
            // give null, and the attribute lookup on that null then throws.
            return e.GetType()
                    .GetTypeInfo()
                    .GetMember(e.ToString())
                    .FirstOrDefault(member => member.MemberType == MemberTypes.Field)
                    .GetCustomAttribute(typeof(DisplayAttribute), false) as DisplayAttribute;
        }

        public static string GetName(this Enum e)
        {
            return e.GetDisplayAttribute()?.Name;
        }
    }
}
