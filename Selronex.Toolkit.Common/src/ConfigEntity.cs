namespace Selronex.Toolkit.Common
{
    using System;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>
    /// One user setting: its key, its default and its current value, kept as text.
    /// </summary>
    public class ConfigEntity : INotifyPropertyChanged
    {
        public ConfigEntity(string key, string defaultValue, string value = null)
        {
            this.Key = key;
            this.DefaultValue = defaultValue ?? string.Empty;
            this.Value = value ?? this.DefaultValue;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Key { get; }

        public string DefaultValue { get; }

        public string Value { get; private set; }

        /// <summary>Gets the value as a T; an empty value gives T's default (a string gives "").</summary>
        public T Get<T>()
        {
            if (typeof(T) == typeof(string))
            {
                return (T)(object)this.Value;
            }

            if (string.IsNullOrEmpty(this.Value))
            {
                return default(T);
            }

            return (T)Convert.ChangeType(this.Value, typeof(T), CultureInfo.InvariantCulture);
        }

        public void Set<T>(T value)
        {
            this.SetValue(Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty);
        }

        /// <summary>Puts the default value back.</summary>
        public void ResetValue()
        {
            this.SetValue(this.DefaultValue);
        }

        private void SetValue(string value)
        {
            if (value == this.Value)
            {
                return;
            }

            this.Value = value;
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(this.Key));
        }
    }
}
