/*
 * Reads attributes declared on enum members, and falls back to the member name when no Description
 * is present.
 */
using System.ComponentModel;

namespace zalrorel.product.shared.Extensions;

public static class EnumExtention
{
    public static T GetAttribute<T>(this Enum value) where T : Attribute
    {
        // Only the first matching attribute is returned, and inherit is false, so inherited
        // attributes are not searched.
        object[] attribs = value.GetType().GetMember(value.ToString())[0].GetCustomAttributes(typeof(T), false);
        return attribs.Length > 0 ? (T)attribs[0] : null;
    }

    public static string GetDescription(this Enum value)
    {
        DescriptionAttribute attribute = value.GetAttribute<DescriptionAttribute>();
        return attribute != null ? attribute.Description : value.ToString();
    }
}
