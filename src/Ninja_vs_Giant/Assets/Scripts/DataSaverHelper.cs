/*
 * Gives subclasses PlayerPrefs storage backed by a nullable field. _UpdateValue writes a value
 * both into the caller's field and under its key. _LoadValue returns the field if it is set, else
 * reads the key with a default, and does not store what it reads in the field. A bool is kept as 1
 * or 0, and any stored int other than 1 reads as false.
 */
using UnityEngine;

/// <summary>
/// Хранение значений DataSaver: поле в памяти и PlayerPrefs
/// </summary>
public class DataSaverHelper
{
    protected static void _UpdateValue(string key, out int? field, int value)
    {
        field = value;
        PlayerPrefs.SetInt(key, value);
    }

    protected static void _UpdateValue(string key, out float? field, float value)
    {
        field = value;
        PlayerPrefs.SetFloat(key, value);
    }

    protected static void _UpdateValue(string key, out bool? field, bool value)
    {
        field = value;
        PlayerPrefs.SetInt(key, value ? 1 : 0);
    }

    protected static int? _LoadValue(string key, int? field, int defaultValue)
    {
        return field ?? PlayerPrefs.GetInt(key, defaultValue);
    }

    protected static float? _LoadValue(string key, float? field, float defaultValue)
    {
        return field ?? PlayerPrefs.GetFloat(key, defaultValue);
    }

    protected static bool? _LoadValue(string key, bool? field, bool defaultValue)
    {
        return field ?? PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) == 1;
    }
}
