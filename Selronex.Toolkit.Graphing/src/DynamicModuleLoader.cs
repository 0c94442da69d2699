/*
 * Owns one run-only dynamic assembly in the current AppDomain, holding a single module, both named
 * by one fresh GUID, and emits helper types into it. GetOrCreateDelegateType caches delegate types
 * under a key built from the return and parameter type names, defining a new MulticastDelegate
 * subclass only on a miss. CreateInvoker emits a small GUID-named class that stores a
 * DynamicMethod and a delegate type. That class exposes one method, taking an object, which calls
 * a DynamicMethod method looked up by name, and an instance of it is returned as object.
 * LoadedModule exposes the module for hosting dynamic methods.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;

internal sealed class DynamicModuleLoader
{
    private ModuleBuilder moduleBuilder;

    /// <summary>
    /// Maps signature-key strings to the delegate Type defined for that signature.
    /// </summary>
    private Hashtable delegateTypes;

    public Module LoadedModule;

    public DynamicModuleLoader()
    {
        this.delegateTypes = new Hashtable();
        string name = Guid.NewGuid().ToString();
        AssemblyName assemblyName = new AssemblyName(name);
        assemblyName.Version = new Version(1, 0, 0, 0);
        AssemblyBuilder assemblyBuilder =
            AppDomain.CurrentDomain.DefineDynamicAssembly(
                assemblyName,
                AssemblyBuilderAccess.Run);
        this.moduleBuilder = assemblyBuilder.DefineDynamicModule(
            name,
            false);
        // The assembly holds only the module just defined, so index 0 is that module.
        Module[] modules = this.moduleBuilder.Assembly.GetModules();
        this.LoadedModule = modules[0];
    }

    /// <summary>
    /// The name is used only on a cache miss. A later request with the same signature but another
    /// name returns the type created first.
    /// </summary>
    internal Type GetOrCreateDelegateType(string name, Type returnType, Type[] parameterTypes)
    {
        string key = BuildSignatureKey(returnType, parameterTypes);
        // The Hashtable indexer yields null for an absent key, which selects the define branch.
        Type type = (Type)this.delegateTypes[key];
        bool flag = type != null;
        Type result;
        if (flag)
        {
            result = type;
        }
        else
        {
            type = this.DefineDelegateType(name, returnType, parameterTypes);
            this.delegateTypes[key] = type;
            result = type;
        }
        return result;
    }

    /// <summary>
    /// Each call defines a new type named by a new GUID, so repeated calls add types to the module
    /// rather than reusing one.
    /// </summary>
    internal object CreateInvoker(DynamicMethod method, Type delegateType)
    {
        Guid value = Guid.NewGuid();
        Type methodFieldType = typeof(DynamicMethod);
        Type typeFieldType = typeof(Type);
        string text = value.ToString();
        TypeBuilder type = this.moduleBuilder.DefineType(
            text,
            TypeAttributes.Public | TypeAttributes.Sealed |
                TypeAttributes.AutoClass,
            typeof(object));
        // The two private fields are named by the first four and the next four characters of the
        // GUID text.
        FieldBuilder fieldBuilder = type.DefineField(
            text.Substring(0, 4),
            methodFieldType,
            FieldAttributes.Private);
        FieldBuilder fieldBuilder2 = type.DefineField(
            text.Substring(4, 4),
            typeFieldType,
            FieldAttributes.Private);
        // The emitted constructor calls the object constructor, then stores its first argument in
        // the method field and its second in the type field.
        ConstructorBuilder constructorBuilder = type.DefineConstructor(
            MethodAttributes.Public | MethodAttributes.FamANDAssem |
                MethodAttributes.Family | MethodAttributes.HideBySig,
            CallingConventions.Standard,
            new Type[]
        {
            typeof(DynamicMethod),
            typeof(Type)
        });
        ConstructorInfo constructor = typeof(object).GetConstructor(
            BindingFlags.Instance | BindingFlags.Public |
                BindingFlags.NonPublic,
            null,
            new Type[0],
            null);
        ILGenerator iLGenerator = constructorBuilder.GetILGenerator();
        iLGenerator.Emit(OpCodes.Ldarg_0);
        iLGenerator.Emit(OpCodes.Call, constructor);
        iLGenerator.Emit(OpCodes.Ldarg_0);
        iLGenerator.Emit(OpCodes.Ldarg_1);
        iLGenerator.Emit(OpCodes.Stfld, fieldBuilder);
        iLGenerator.Emit(OpCodes.Ldarg_0);
        iLGenerator.Emit(OpCodes.Ldarg_2);
        iLGenerator.Emit(OpCodes.Stfld, fieldBuilder2);
        iLGenerator.Emit(OpCodes.Ret);
        // The emitted method is named after the DynamicMethod, takes one object and returns
        // Delegate.
        iLGenerator = type.DefineMethod(
            method.Name,
            MethodAttributes.Public | MethodAttributes.FamANDAssem |
                MethodAttributes.Family | MethodAttributes.HideBySig,
            typeof(Delegate), new Type[] { typeof(object) }).GetILGenerator();
        // Looks up, with the name produced by au.km, an instance method on DynamicMethod whose
        // parameters are (Type, object).
        MethodInfo createDelegate = typeof(DynamicMethod).GetMethod(
            au.km("CreateDelegate", 60535),
            BindingFlags.Instance | BindingFlags.Public |
                BindingFlags.NonPublic,
            null,
            new Type[]
        {
            typeof(Type),
            typeof(object)
        },
            null);
        // The body loads the stored method, the stored delegate type and the object argument,
        // calls the looked-up method virtually and returns its result.
        iLGenerator.Emit(OpCodes.Ldarg_0);
        iLGenerator.Emit(OpCodes.Ldfld, fieldBuilder);
        iLGenerator.Emit(OpCodes.Ldarg_0);
        iLGenerator.Emit(OpCodes.Ldfld, fieldBuilder2);
        iLGenerator.Emit(OpCodes.Ldarg_1);
        iLGenerator.Emit(OpCodes.Callvirt, createDelegate);
        iLGenerator.Emit(OpCodes.Ret);
        // CreateType completes the type before the instance is built with the method and delegate
        // type.
        return Activator.CreateInstance(
            type.CreateType(),
            new object[] { method, delegateType });
    }

    /// <summary>
    /// Delegate members carry no IL. CodeTypeMask has the same value as Runtime, so the runtime
    /// supplies both the (object, IntPtr) constructor and the invoke method.
    /// </summary>
    private Type DefineDelegateType(string name, Type returnType, Type[] parameterTypes)
    {
        TypeBuilder typeBuilder = this.moduleBuilder.DefineType(
            name,
            TypeAttributes.Public | TypeAttributes.Sealed |
                TypeAttributes.AutoClass,
            typeof(MulticastDelegate));
        typeBuilder.DefineConstructor(
            MethodAttributes.Public | MethodAttributes.FamANDAssem |
                MethodAttributes.Family | MethodAttributes.HideBySig |
                MethodAttributes.RTSpecialName,
            CallingConventions.Standard,
            new Type[] { typeof(object), typeof(IntPtr) })
            .SetImplementationFlags(MethodImplAttributes.CodeTypeMask);
        // VtableLayoutMask has the same value as NewSlot, so the method is a public, virtual,
        // new-slot method with the given signature and a name produced by au.km.
        typeBuilder.DefineMethod(
            au.km("meth", 63399),
            MethodAttributes.Public | MethodAttributes.VtableLayoutMask |
                MethodAttributes.FamANDAssem | MethodAttributes.Family |
                MethodAttributes.Virtual | MethodAttributes.HideBySig,
            returnType, parameterTypes)
            .SetImplementationFlags(MethodImplAttributes.CodeTypeMask);
        return typeBuilder.CreateType();
    }

    /// <summary>
    /// Concatenates full type names with no separator, return type first. For example, Int32 with
    /// one String parameter gives "System.Int32System.String". With no parameters the key is just
    /// the return type's full name.
    /// </summary>
    private static string BuildSignatureKey(Type returnType, Type[] parameterTypes)
    {
        bool flag = parameterTypes.Length == 0;
        string fullName;
        if (flag)
        {
            fullName = returnType.FullName;
        }
        else
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(returnType.FullName);
            Type[] array = parameterTypes;
            for (int i = 0; i < array.Length; i++)
            {
                Type type = array[i];
                stringBuilder.Append(type.FullName);
            }
            fullName = stringBuilder.ToString();
        }
        return fullName;
    }
}
