using System;
using System.Collections.Generic;
using System.Linq;

namespace Selronex.Toolkit.Plf.CommsCore
{
    /// <summary>
    /// The kinds of comms core the program knows, found by their type description.
    /// </summary>
    public static class CoreTypes
    {
        private static readonly List<CoreType> Types = new List<CoreType>();

        /// <summary>Makes a kind of core known.</summary>
        /// <param name="coreType">A non-abstract AbstractCommsCore with a parameterless constructor.</param>
        public static void Register(Type coreType)
        {
            lock (Types)
            {
                if (Types.All(t => t.Type != coreType))
                {
                    Types.Add(new CoreType(coreType));
                }
            }
        }

        /// <summary>
        /// Finds a kind of core by its type description (or its class name), or null.
        /// </summary>
        public static CoreType FindType(string description)
        {
            lock (Types)
            {
                return Types.FirstOrDefault(t => string.Equals(t.Description, description, StringComparison.OrdinalIgnoreCase))
                    ?? Types.FirstOrDefault(t => string.Equals(t.Type.Name, description, StringComparison.OrdinalIgnoreCase));
            }
        }
    }

    /// <summary>
    /// A kind of comms core.
    /// </summary>
    public class CoreType
    {
        internal CoreType(Type type)
        {
            this.Type = type;
            using (AbstractCommsCore sample = this.NewInstance())
            {
                this.Description = sample.GetTypeDescription();
            }
        }

        /// <summary>Gets the class of the core.</summary>
        public Type Type { get; }

        /// <summary>Gets the type description of the core.</summary>
        public string Description { get; }

        /// <summary>Creates a new core of this kind, not yet set up nor enabled.</summary>
        public AbstractCommsCore NewInstance()
        {
            return (AbstractCommsCore)Activator.CreateInstance(this.Type);
        }
    }
}
