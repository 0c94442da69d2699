using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Collections;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Builds delegate types and delegate factories in a dynamic in-memory module.
/// </summary>
internal sealed class DynamicDelegateFactory
{

    /// <summary>
    /// The module builder used for construction of
    /// the module.
    /// </summary>
    private ModuleBuilder moduleBuilder;

    /// <summary>
    /// Hashtable of cached dynamic delegates.  Not threadsafe.  
    /// </summary>
    private Hashtable delegateMap;

    /// <summary>
    /// Creates the dynamic assembly and module that hold the generated types.
    /// </summary>
    public DynamicDelegateFactory()
    {
        delegateMap = new Hashtable();

        Guid guid = Guid.NewGuid();
        string name = guid.ToString();
        AssemblyName assemblyName = new AssemblyName(name);
        assemblyName.Version = new Version(1, 0, 0, 0);
        AssemblyBuilder builder =
            AppDomain.CurrentDomain.DefineDynamicAssembly(assemblyName, AssemblyBuilderAccess.Run);
        moduleBuilder = builder.DefineDynamicModule(name, false);
        System.Reflection.Module[] stackTraceModules = moduleBuilder.Assembly.GetModules();
        PrimaryModule = stackTraceModules[0];
    }

    internal Type GetDelegateType(string name, Type returnType, Type[] argTypes)
    {
        string key = BuildFuncName(returnType, argTypes);
        if (delegateMap[key] is Type t)
            return t;

        Type created = BuildDynamicFunctionType(name, returnType, argTypes);
        delegateMap[key] = created;
        return created;
    }

    public System.Reflection.Module PrimaryModule;

    /// <summary>
    /// Returns an object that holds the dynamic method and the delegate type,
    /// with a method named after the dynamic method that creates a delegate
    /// bound to the given target.
    /// </summary>
    internal object CreateDynamicInvoker(System.Reflection.Emit.DynamicMethod dynamicMethod, Type returnType)
    {
        System.Guid uuid = System.Guid.NewGuid();
        var methodName = uuid.ToString();

        // create the dynamic type
        var type = moduleBuilder.DefineType(methodName, TypeAttributes.Public | TypeAttributes.Sealed | TypeAttributes.AutoClass, typeof(object));

        var dynType = typeof(DynamicMethod);
        var typeType = typeof(Type);

        // private fields for the wrapped DynamicMethod instance and the delegate type
        var fiDynamic = type.DefineField(methodName.Substring(0, 4), dynType, FieldAttributes.Private);
        var fiReturnType = type.DefineField(methodName.Substring(4, 4), typeType, FieldAttributes.Private);

        var ctor = type.DefineConstructor(MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.HideBySig, CallingConventions.Standard, new[] { typeof(DynamicMethod), typeof(Type) });
        var defaultCtor = typeof(object).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { }, null);
        var generator = ctor.GetILGenerator();

        generator.Emit(OpCodes.Ldarg_0);
        generator.Emit(OpCodes.Call, defaultCtor);
        generator.Emit(OpCodes.Ldarg_0);
        generator.Emit(OpCodes.Ldarg_1);
        generator.Emit(OpCodes.Stfld, fiDynamic);
        generator.Emit(OpCodes.Ldarg_0);
        generator.Emit(OpCodes.Ldarg_2);
        generator.Emit(OpCodes.Stfld, fiReturnType);
        generator.Emit(OpCodes.Ret);

        generator = type.DefineMethod(dynamicMethod.Name, MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.HideBySig, typeof(Delegate), new Type[] { typeof(object) }).GetILGenerator();

        var dynMethodField = typeof(DynamicMethod).GetMethod("CreateDelegate", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, new Type[] { typeof(Type), typeof(object) }, null);

        generator.Emit(OpCodes.Ldarg_0);
        generator.Emit(OpCodes.Ldfld, fiDynamic);
        generator.Emit(OpCodes.Ldarg_0);
        generator.Emit(OpCodes.Ldfld, fiReturnType);
        generator.Emit(OpCodes.Ldarg_1);
        generator.Emit(OpCodes.Callvirt, dynMethodField);
        generator.Emit(OpCodes.Ret);

        return Activator.CreateInstance(type.CreateType(), new object[] { dynamicMethod, returnType });
    }

    private Type BuildDynamicFunctionType(string name, Type returnType, Type[] argTypes)
    {
        TypeBuilder builder = 
            moduleBuilder.DefineType(name,
                              TypeAttributes.Public |
                              TypeAttributes.Sealed |
                              TypeAttributes.AutoClass,
                              typeof(System.MulticastDelegate));

        builder.DefineConstructor(
                          MethodAttributes.FamANDAssem |
                          MethodAttributes.Family |
                          MethodAttributes.HideBySig |
                          MethodAttributes.RTSpecialName,
                          CallingConventions.Standard,
                          new Type[] { typeof(object), typeof(System.IntPtr) }).SetImplementationFlags(MethodImplAttributes.CodeTypeMask);

        builder.DefineMethod("Invoke",
                          MethodAttributes.FamANDAssem |
                          MethodAttributes.Family |
                          MethodAttributes.Virtual |
                          MethodAttributes.HideBySig |
                          MethodAttributes.VtableLayoutMask,
                          returnType,
                          argTypes).SetImplementationFlags(MethodImplAttributes.CodeTypeMask);

        return builder.CreateType();
    }

    /// <summary>
    /// Constructs the name of a argument/return type set function.
    /// </summary>
    /// <param name="returnType">The return type.</param>
    /// <param name="argTypes">The argument types.</param>
    /// <returns>A string containing the name of the function.</returns>
    private static string BuildFuncName(Type returnType, Type[] argTypes)
    {
        if (argTypes.Length == 0)
            return returnType.FullName;

        StringBuilder sb = new StringBuilder();
        sb.Append(returnType.FullName);

        for (int i = 0; i < argTypes.Length; i++)
        {
            sb.Append(argTypes[i].FullName);
        }

        return sb.ToString();
    }

}
