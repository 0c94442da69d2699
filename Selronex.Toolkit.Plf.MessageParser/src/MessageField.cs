namespace Selronex.Toolkit.Plf.MessageParser
{
    /// <summary>
    /// One named value of a parameter or configuration message.
    /// </summary>
    public class MessageField
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MessageField"/> class.
        /// </summary>
        public MessageField(string name, object value, string units)
        {
            this.Name = name;
            this.Value = value;
            this.Units = units;
        }

        /// <summary>Gets the name of the field.</summary>
        public string Name { get; }

        /// <summary>Gets or sets the value of the field; its type follows the field's description.</summary>
        public dynamic Value { get; set; }

        /// <summary>Gets the units of the value.</summary>
        public string Units { get; }

        /// <summary>Gets a value indicating whether the field holds a value of type T.</summary>
        public bool HasValue<T>()
        {
            return (object)this.Value is T;
        }

        public override string ToString()
        {
            return this.Name + "=" + (object)this.Value;
        }
    }
}
