namespace Selronex.Toolkit.Logging.Annotations
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Members are distinct bit values meant to be combined with bitwise OR.
    /// </summary>
    [Flags]
    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global", Justification = "Reviewed")]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Combines the first three bits, so Default equals 1 | 2 | 4 = 7; it may be declared
        /// before its parts because C# resolves enum members by name.
        /// </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,

        /// <summary>
        ///     Only entity marked with attribute considered used.
        /// </summary>
        Access = 1,

        /// <summary>
        ///     Indicates implicit assignment to a member.
        /// </summary>
        Assign = 2,

        /// <summary>
        ///     Indicates implicit instantiation of a type with fixed constructor signature.
        ///     That means any unused constructor parameters won't be reported as such.
        /// </summary>
        InstantiatedWithFixedConstructorSignature = 4,

        /// <summary>
        ///     Indicates implicit instantiation of a type.
        /// </summary>
        InstantiatedNoFixedConstructorSignature = 8,
    }

    /// <summary>
    ///     Specify what is considered to be used implicitly when marked
    ///     with <see cref="ImplicitUseKindFlags" /> or <see cref="ImplicitUseTargetFlags" />.
    /// </summary>
    [Flags]
    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global", Justification = "Reviewed")]
    public enum ImplicitUseTargetFlags
    {
        /// <summary>
        /// Equals Itself, so Default covers the marked entity but not its members.
        /// </summary>
        Default = Itself,
        /// <summary>
        /// Bit 1; WithMembers adds Members to it, giving 1 | 2 = 3.
        /// </summary>
        Itself = 1,

        /// <summary>
        ///     Members of entity marked with attribute are considered used.
        /// </summary>
        Members = 2,

        /// <summary>
        ///     Entity marked with attribute and all its members considered used.
        /// </summary>
        WithMembers = Itself | Members
    }
}
