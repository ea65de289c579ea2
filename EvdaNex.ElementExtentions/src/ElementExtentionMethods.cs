using System;
using System.Globalization;
using Autodesk.Revit.DB;

namespace EvdaNex.ElementExtentions;

/// <summary>
/// Reading and writing parameter values whatever their storage type.
/// </summary>
public static class ElementExtentionMethods
{
    /// <summary>
    /// The id as a number (Revit 2024+ Value, IntegerValue before).
    /// </summary>
    public static long IntOrLong(this ElementId id) => id.Value;

    /// <summary>
    /// Sets the parameter named <paramref name="name"/>; false, never an exception, when it is missing, read-only
    /// or the value does not fit. Converts to the storage type (bool to 1/0 for Yes/No parameters).
    /// </summary>
    public static bool SetParameterValue(this Element e, string name, object value)
        => e?.LookupParameter(name).SetParameterValue(value) ?? false;

    public static bool SetParameterValue(this Parameter p, object value)
    {
        try
        {
            if (p == null || p.IsReadOnly)
            {
                return false;
            }
            switch (p.StorageType)
            {
                case StorageType.Double:
                    return p.Set(Convert.ToDouble(value, CultureInfo.InvariantCulture));
                case StorageType.Integer:
                    return p.Set(Convert.ToInt32(value, CultureInfo.InvariantCulture));
                case StorageType.String:
                    return p.Set(Convert.ToString(value, CultureInfo.InvariantCulture));
                case StorageType.ElementId:
                    return value is ElementId id && p.Set(id);
            }
        }
        catch
        {
        }
        return false;
    }

    /// <summary>
    /// The value in its storage type (double in internal units, int, string, ElementId); null for a missing parameter.
    /// </summary>
    public static object GetParameterValue(this Parameter p)
    {
        switch (p?.StorageType)
        {
            case StorageType.Double: return p.AsDouble();
            case StorageType.Integer: return p.AsInteger();
            case StorageType.String: return p.AsString();
            case StorageType.ElementId: return p.AsElementId();
        }
        return null;
    }

    /// <summary>
    /// The value as text (as Revit shows it for non-text parameters).
    /// </summary>
    public static string GetParameterValueAsString(this Parameter p)
        => p == null ? null : p.StorageType == StorageType.String ? p.AsString() : p.AsValueString();

    /// <summary>
    /// The value as text, or <paramref name="defaultValue"/> when the parameter is null or empty.
    /// </summary>
    public static string GetParameterValueAsStringNotNullable(this Parameter p, string defaultValue)
    {
        var value = p.GetParameterValueAsString();
        return string.IsNullOrEmpty(value) ? defaultValue : value;
    }
}
