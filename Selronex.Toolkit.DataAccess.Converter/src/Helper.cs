namespace Selronex.Toolkit.DataAccess.Converter
{
    using System;
    using System.Data;

    /// <summary>
    /// Reads typed fields from a row of a query.
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// Gets a column's value as <typeparamref name="T"/>; the type's default when the column
        /// is missing or null.
        /// </summary>
        public static T GetField<T>(IDataRecord row, string fieldName)
        {
            int ordinal;
            try
            {
                ordinal = row.GetOrdinal(fieldName);
            }
            catch (IndexOutOfRangeException)
            {
                return default(T);
            }

            object value = row.GetValue(ordinal);
            if (value == null || value is DBNull)
            {
                return default(T);
            }

            if (value is T typed)
            {
                return typed;
            }

            Type target = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (target == typeof(Guid))
            {
                return (T)(object)(value is byte[] bytes ? new Guid(bytes) : new Guid(value.ToString()));
            }

            return (T)Convert.ChangeType(value, target);
        }
    }
}
