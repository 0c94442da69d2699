/*
 * Builds delegate types and delegate factories at run time inside one in-memory dynamic assembly,
 * which the constructor creates along with the module that every later type goes into.
 * GetOrCreateDelegateType caches each new delegate type in a Hashtable, keyed by a string made
 * from its return and parameter type names, so repeated requests for one signature reuse the same
 * type. BuildDelegateInstance emits a fresh helper class on each call that stores a DynamicMethod
 * and a Type and turns them into a delegate for a given target.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;

internal sealed class Metadata
{
    private string m_Text;
    public string Text
    {
        get { return m_Text; }
        set { m_Text = value; }
    }

    public Metadata(string text)
    {
        m_Text = text;
    }
}

internal sealed class ModuleTypeResolver
{
    private ModuleBuilder m_Module;
    private System.Collections.Hashtable table;
    public Module LoadedModule;

    public ModuleTypeResolver()
    {
        table = new System.Collections.Hashtable();

        Guid id = Guid.NewGuid();
        string assemblyGuid = id.ToString();

        AssemblyName assemblyName = new AssemblyName(assemblyGuid);
        assemblyName.Version = new Version(1, 0, 0, 0);
        // Run access keeps the assembly in memory only, and the GUID name keeps each resolver's
        // assembly distinct.
        AssemblyBuilder newAssembly = AppDomain.CurrentDomain.DefineDynamicAssembly(assemblyName, AssemblyBuilderAccess.Run);

        m_Module = newAssembly.DefineDynamicModule(assemblyGuid, false);

        Module[] modules = m_Module.Assembly.GetModules();
        LoadedModule = modules[0];
    }

    /// <summary>
    /// The cache key ignores newAssemblyName, so a second call with the same signature returns the
    /// first type under its first name. ModuleBuilder.DefineType throws if a name is already used
    /// in the module, so each new signature needs an unused name.
    /// </summary>
    internal Type GetOrCreateDelegateType(string newAssemblyName, Type retValue, Type[] args)
    {
        string key = MetaDataToString(retValue, args);
        Type entry = (Type)table[key];

        if (entry == null)
        {
            entry = MakeNewCustomDelegateInternal(newAssemblyName, retValue, args);
            table[key] = entry;
        }

        return entry;
    }

    internal object BuildDelegateInstance(DynamicMethod dm, Type type)
    {
        Guid id = Guid.NewGuid();
        string assemblyGuid = id.ToString();
        TypeBuilder tb = m_Module.DefineType(assemblyGuid, TypeAttributes.Public | TypeAttributes.Sealed | TypeAttributes.AutoClass,
            typeof(object));

        FieldBuilder m_dynamicMethod = tb.DefineField(assemblyGuid.Substring(0,4), typeof(System.Reflection.Emit.DynamicMethod),
            FieldAttributes.Private);
        FieldBuilder m_method = tb.DefineField(assemblyGuid.Substring(4,4), typeof(System.Type),
            FieldAttributes.Private);

        ConstructorInfo objectConstructor = typeof(object).GetConstructor(
            BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
            null, Type.EmptyTypes, null);

        // Family (4) combined with FamANDAssem (2) gives 6, the Public access value, so this
        // constructor is public and Activator.CreateInstance can find it.
        ConstructorBuilder cb = tb.DefineConstructor(
            MethodAttributes.Family| MethodAttributes.FamANDAssem | MethodAttributes.HideBySig,
            CallingConventions.Standard, new Type[] { typeof(DynamicMethod), typeof(Type) });

        ILGenerator ctorIL = cb.GetILGenerator();
        ctorIL.Emit(OpCodes.Ldarg_0);
        ctorIL.Emit(OpCodes.Call, objectConstructor);
        ctorIL.Emit(OpCodes.Ldarg_0);
        ctorIL.Emit(OpCodes.Ldarg_1);
        ctorIL.Emit(OpCodes.Stfld, m_dynamicMethod);
        ctorIL.Emit(OpCodes.Ldarg_0);
        ctorIL.Emit(OpCodes.Ldarg_2);
        ctorIL.Emit(OpCodes.Stfld, m_method);
        ctorIL.Emit(OpCodes.Ret);

        // The emitted method takes a target object and returns dm.CreateDelegate(storedType,
        // target), a delegate of the stored type bound to that target.
        var getDynMethodIL = tb.DefineMethod( dm.Name, MethodAttributes.Family 
            | MethodAttributes.FamANDAssem | MethodAttributes.HideBySig , typeof(Delegate), new Type[] { typeof(object) }).GetILGenerator();
        getDynMethodIL.Emit(OpCodes.Ldarg_0);
        getDynMethodIL.Emit(OpCodes.Ldfld, m_dynamicMethod);
        getDynMethodIL.Emit(OpCodes.Ldarg_0);
        getDynMethodIL.Emit(OpCodes.Ldfld, m_method);
        getDynMethodIL.Emit(OpCodes.Ldarg_1);
        getDynMethodIL.Emit(OpCodes.Callvirt, 
            typeof(DynamicMethod).GetMethod("CreateDelegate", 
                BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, 
                new Type[] { typeof(Type), typeof(object)}, null));
        getDynMethodIL.Emit(OpCodes.Ret);

        return Activator.CreateInstance(tb.CreateType(), new object[] { dm, type });
    }

    private Type MakeNewCustomDelegateInternal(string newAssemblyName, Type retValue, Type[] args)
    {
        TypeBuilder dynamicDelegateTypeClass = m_Module.DefineType( newAssemblyName,
            TypeAttributes.Public | TypeAttributes.Sealed | TypeAttributes.AutoClass,
            typeof(MulticastDelegate));

        // CodeTypeMask equals Runtime, so the constructor and Invoke have no body and the runtime
        // supplies them, as every delegate type requires.
        dynamicDelegateTypeClass.DefineConstructor(
            MethodAttributes.Family| MethodAttributes.FamANDAssem | MethodAttributes.HideBySig | MethodAttributes.RTSpecialName,
            CallingConventions.Standard, new Type[]{ typeof(object), typeof(IntPtr) }).SetImplementationFlags(MethodImplAttributes.CodeTypeMask);

        // VtableLayoutMask equals NewSlot, and together with Family|FamANDAssem it makes Invoke a
        // public virtual method in a new slot.
        dynamicDelegateTypeClass.DefineMethod( "Invoke", MethodAttributes.Family | MethodAttributes.FamANDAssem | MethodAttributes.Virtual
            | MethodAttributes.HideBySig | MethodAttributes.VtableLayoutMask, retValue, args).SetImplementationFlags(MethodImplAttributes.CodeTypeMask);

        return dynamicDelegateTypeClass.CreateType();
    }

    /// <summary>
    /// Concatenates full names with no separator, return type first. For void and {int} the key is
    /// System.VoidSystem.Int32, and with no arguments it is the return type's name alone.
    /// </summary>
    private static string MetaDataToString(Type retValue, Type[] args)
    {
        if (args.Length < 1)
            return retValue.FullName;

        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < args.Length; ++i)
        {
            if (i == 0)
                sb.Append(retValue.FullName);

            Type type = args[i];
            sb.Append(type.FullName);
        }
        return sb.ToString();
    }
}
