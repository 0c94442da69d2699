/*
 * Turns a description object of type ad into a runnable DynamicMethod. It supplies raw IL bytes, a
 * local-variable signature and, when clauses exist, an exception-handling section, all through
 * DynamicILInfo. BuildDynamicMethod resolves the owner, return, parameter and local types with
 * ar.kj. When data.qd is set it prepends the owner type as the first parameter. The IL is written
 * by data.hp.je into a stream owned here, and exception clauses are serialised separately by
 * BuildExceptionSection in small or fat layout. ReturnType and ParameterTypes report the values
 * from the most recent build.
 */
using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;

internal sealed class DynamicMethodBuilder
{
    public Type ReturnType
    {
        get
        {
            return this.returnType;
        }
    }

    public Type[] ParameterTypes
    {
        get
        {
            return this.parameterTypes;
        }
    }

    public DynamicMethodBuilder(Module module)
    {
        this.module = module;
    }

    /// <summary>
    /// Overwrites the returnType and parameterTypes fields on every call, so the properties always
    /// reflect the last method built.
    /// </summary>
    internal DynamicMethod BuildDynamicMethod(ad data)
    {
        Type ownerType = ar.kj(data.fx);
        this.returnType = ar.kj(data.gd);
        this.parameterTypes = ar.kj(data.gb);
        Type[] array = this.parameterTypes;
        bool flag = data.qd;
        // When set, the signature gains the owner as a leading argument. For example, parameters
        // (int, string) become (owner, int, string). ParameterTypes still reports only (int,
        // string).
        if (flag)
        {
            array = new Type[this.parameterTypes.Length + 1];
            array[0] = ownerType;
            // With no declared parameters the copy is skipped and the signature holds only the
            // owner type.
            if (this.parameterTypes.Length != 0)
            {
                Array.Copy(this.parameterTypes, 0, array, 1, this.parameterTypes.Length);
            }
        }
        DynamicMethod dynamicMethod = this.CreateDynamicMethod(
            ((s)data).DisplayName,
            this.returnType, array, ownerType);
        dynamicMethod.InitLocals = data.qc;
        DynamicILInfo dynamicILInfo = dynamicMethod.GetDynamicILInfo();
        SignatureHelper localVarSigHelper =
            SignatureHelper.GetLocalVarSigHelper();
        // Locals are added in array order, so a local's index in IL equals its index in data.hk.
        for (int i = 0; i < data.hk.Length; i++)
        {
            Type localType = ar.kj(data.hk[i]);
            localVarSigHelper.AddArgument(localType);
        }
        byte[] signature = localVarSigHelper.GetSignature();
        dynamicILInfo.SetLocalSignature(signature);
        byte[] code;
        using (MemoryStream memoryStream = new MemoryStream())
        {
            using (BinaryWriter binaryWriter =
                new BinaryWriter(memoryStream))
            {
                // The IL writer receives the DynamicILInfo so that it can request tokens valid for
                // this dynamic method while emitting.
                data.hp.je(data, binaryWriter, dynamicILInfo);
                bool hasClauses = data.hl.Length != 0;
                if (hasClauses)
                {
                    // Rounds the stream position up to the next multiple of four, for example 13
                    // to 16, while 16 stays 16.
                    memoryStream.Position += 3L;
                    memoryStream.Position &= -4L;
                    // The exception section is handed to SetExceptions as its own byte array
                    // rather than appended to the code bytes.
                    byte[] exceptions = DynamicMethodBuilder.BuildExceptionSection(dynamicILInfo, data.hl, data.qb);
                    dynamicILInfo.SetExceptions(exceptions);
                }
                code = memoryStream.ToArray();
                // data.hm is passed as the maximum evaluation stack size.
                dynamicILInfo.SetCode(code, data.hm);
            }
        }
        return dynamicMethod;
    }

    /// <summary>
    /// Builds a CLI exception-handling data section. The first byte holds the flags: 1 marks an
    /// exception table and 65 adds the fat-format bit. It is followed by the section size and then
    /// one entry per clause.
    /// </summary>
    private static byte[] BuildExceptionSection(
        DynamicILInfo ilInfo,
        ao[] clauses,
        bool forceFat)
    {
        // Small sections store their size in one byte at 12 bytes per clause plus a 4-byte header.
        // So 20 clauses need 244 bytes, but 21 would need 256, which does not fit, hence fat from
        // 21 on.
        bool flag = clauses.Length >= 21 || forceFat;
        byte[] result;
        using (MemoryStream memoryStream = new MemoryStream())
        {
            using (BinaryWriter binaryWriter =
                new BinaryWriter(memoryStream))
            {
                if (flag)
                {
                    binaryWriter.Write((byte)65);
                    // The fat size is 24 bytes per clause plus the header, stored as three
                    // little-endian bytes. For example, 21 clauses give 508, written as 0xFC,
                    // 0x01, 0x00.
                    int num = clauses.Length * 24 + 4;
                    binaryWriter.Write((byte)(num & 255));
                    binaryWriter.Write((byte)(num >> 8 & 255));
                    binaryWriter.Write((byte)(num >> 16 & 255));
                    ao[] array = clauses;
                    for (int i = 0; i < array.Length; i++)
                    {
                        ao exceptionBlock = array[i];
                        DynamicMethodBuilder.WriteFatClause(ilInfo, binaryWriter, exceptionBlock);
                    }
                }
                else
                {
                    binaryWriter.Write((byte)1);
                    binaryWriter.Write(
                        (byte)(clauses.Length * 12 + 4));
                    // Two zero bytes pad the small header to four bytes.
                    binaryWriter.Write(new byte[2]);
                    ao[] array = clauses;
                    for (int i = 0; i < array.Length; i++)
                    {
                        ao exceptionBlock = array[i];
                        DynamicMethodBuilder.WriteSmallClause(ilInfo, binaryWriter, exceptionBlock);
                    }
                }
                result = memoryStream.ToArray();
            }
        }
        return result;
    }

    /// <summary>
    /// Writes a 12-byte small entry: 2-byte flags from jq, 2-byte try offset, 1-byte try length,
    /// 2-byte handler offset, 1-byte handler length, then 4 bytes of class token or filter offset.
    /// Offsets and lengths must fit these widths.
    /// </summary>
    private static void WriteSmallClause(
        DynamicILInfo ilInfo,
        BinaryWriter writer,
        ao clause)
    {
        writer.Write((ushort)clause.jq);
        writer.Write((ushort)clause.jr);
        writer.Write((byte)clause.js);
        writer.Write((ushort)clause.jt);
        writer.Write((byte)clause.ju);
        DynamicMethodBuilder.WriteClassTokenOrFilter(ilInfo, writer, clause);
    }

    /// <summary>
    /// Writes a 24-byte fat entry: five 4-byte fields in the same order as the small form, followed
    /// by the 4-byte token or filter value.
    /// </summary>
    private static void WriteFatClause(
        DynamicILInfo ilInfo,
        BinaryWriter writer,
        ao clause)
    {
        writer.Write((uint)clause.jq);
        writer.Write((uint)clause.jr);
        writer.Write((uint)clause.js);
        writer.Write((uint)clause.jt);
        writer.Write((uint)clause.ju);
        DynamicMethodBuilder.WriteClassTokenOrFilter(ilInfo, writer, clause);
    }

    /// <summary>
    /// Catch clauses get a token for the caught type, obtained through GetTokenFor so it resolves
    /// inside this dynamic method. Filter clauses get the filter offset jw. All other kinds get
    /// zero.
    /// </summary>
    private static void WriteClassTokenOrFilter(
        DynamicILInfo ilInfo,
        BinaryWriter writer,
        ao clause)
    {
        Access kind = clause.jq;
        if (kind == Access.Catch)
        {
            writer.Write(
                (uint)ilInfo.GetTokenFor(
                    ar.kj(clause.jv).TypeHandle));
        }
        else if (kind == Access.Filter)
        {
            writer.Write((uint)clause.jw);
        }
        else
        {
            writer.Write(0U);
        }
    }

    private DynamicMethod CreateDynamicMethod(
        string name,
        Type returnType,
        Type[] parameterTypes,
        Type ownerType)
    {
        // Without an owner the method is hosted in the module with visibility checks skipped. With
        // an owner it is attached to that type and visibility checks stay on.
        bool flag = ownerType == null;
        DynamicMethod result;
        if (flag)
        {
            result = new DynamicMethod(
                name,
                returnType, parameterTypes,
                this.module,
                true);
        }
        else
        {
            // Public already includes the FamANDAssem and Family bits, so the combined value is
            // public static, the form DynamicMethod accepts.
            MethodAttributes methodAttributes =
                MethodAttributes.Public |
                    MethodAttributes.FamANDAssem |
                    MethodAttributes.Family | MethodAttributes.Static;
            result = new DynamicMethod(
                name,
                methodAttributes,
                CallingConventions.Standard,
                returnType, parameterTypes, ownerType,
                false);
        }
        return result;
    }

    private Module module;

    private Type returnType;

    private Type[] parameterTypes;
}
