/*
 * A signature of kind Phase.VarArg that wraps an aq signature and may carry extra argument
 * signatures. DisplayName appends the result of fp() to the base name and refuses assignment.
 * QualifiedName adds text from au.km and qq.Value after the display name.
 */
using System;

internal sealed partial class VarArgSignature : at
{
    private string suffix;

    public aq[] ExtraArguments;

    public override Phase Kind
    {
        get
        {
            return Phase.VarArg;
        }
    }

    public bool HasExtraArguments
    {
        get
        {
            // A null array and an empty array both count as having no extra arguments.
            return this.ExtraArguments != null && this.ExtraArguments.Length != 0;
        }
    }

    public VarArgSignature(aq signature) : base(signature)
    {
    }

    public override string DisplayName
    {
        get
        {
            return base.DisplayName +
                this.fp();
        }
        set
        {
            // The display name is computed, so assigning one always throws NotSupportedException.
            throw new NotSupportedException(
                au.km("AssSig", 58861));
        }
    }

    public override string QualifiedName
    {
        get
        {
            return this.DisplayName + 
                au.km("BrackSic", 61725) + this.qq.Value;
        }
    }
}
