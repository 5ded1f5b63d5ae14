/*
 * Copies a packet's public properties to and from a Dictionary<byte, object> keyed by one-byte
 * parameter codes. The first SetValue or GetPacket call on a concrete type reads the
 * PacketParameterAttribute marks on its properties, emits a DynamicMethod that reads or writes
 * each one, and caches the delegate by runtime type. Later calls on that type only run the cached
 * delegate. Both entry points catch every exception, set IsValid to false and keep the exception
 * text, so callers check IsValid and GetErrorMessage rather than catching.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;

namespace Garnorex.Photon.Packet
{
    public abstract class PacketBase
    {
        /// <summary>
        /// Generated readers are keyed by the concrete runtime type, so each message type emits its
        /// IL once and every later instance reuses the delegate. The caches are shared by every
        /// thread, so they are concurrent dictionaries.
        /// </summary>
        private static ConcurrentDictionary<Type, Action<PacketBase, Dictionary<byte, object>>> setValueMethodCache =
            new ConcurrentDictionary<Type, Action<PacketBase, Dictionary<byte, object>>>();
        /// <summary>
        /// Writer delegates for GetPacket, kept apart from the reader cache and not counted by
        /// getRefSize.
        /// </summary>
        private static ConcurrentDictionary<Type, Func<PacketBase, Dictionary<byte, object>>> getPacketMethodCache =
            new ConcurrentDictionary<Type, Func<PacketBase, Dictionary<byte, object>>>();

        /// <summary>
        /// A fixed label for the caching strategy; it does not depend on any cache state.
        /// </summary>
        public static string getCacheTypeName()
        {
            return "ILGenerator";
        }

        /// <summary>
        /// Counts only the SetValue reader cache, so a type that has only been serialized with
        /// GetPacket adds nothing here.
        /// </summary>
        public static int getRefSize()
        {
            return setValueMethodCache.Count;
        }

        private string errorMessage = null;

        /// <summary>
        /// Starts true and changes only through SetErrorMessage; SetValue and GetPacket never set
        /// it back to true after a failure.
        /// </summary>
        public bool IsValid { get; private set; }

        public PacketBase()
        {
            this.IsValid = true;
        }

        /// <summary>
        /// The virtual SetValue runs here, before the body of any derived constructor, and its bool
        /// result is dropped, so a failed read shows only through IsValid and GetErrorMessage.
        /// </summary>
        public PacketBase(Dictionary<byte, object> parameters)
        {
            this.IsValid = true;
            this.SetValue(parameters);
        }

        protected void SetErrorMessage(string errorMessage)
        {
            this.SetErrorMessage(false, errorMessage);
        }

        protected void SetErrorMessage(bool valid, string errorMessage)
        {
            this.IsValid = valid;
            this.errorMessage = errorMessage;
        }

        /// <summary>
        /// Gives an empty string instead of null when no error has been recorded.
        /// </summary>
        public string GetErrorMessage()
        {
            if (this.errorMessage == null)
            {
                return String.Empty;
            }
            return this.errorMessage;
        }

        public abstract byte Code { get; }

        /// <summary>
        /// Returns true when every property block ran. On any exception it returns false, and
        /// properties assigned by earlier blocks keep the values they got before the failure.
        /// </summary>
        public virtual Boolean SetValue(Dictionary<byte, object> parameters)
        {
            try
            {
                // キャッシュにデリゲートが無い場合、動的に生成

                Action<PacketBase, Dictionary<byte, object>> method;
                // Two threads seeing a new type may each build a delegate; the last store wins.
                if (!setValueMethodCache.TryGetValue(this.GetType(), out method))
                {
                    // Argument 0 is the packet and argument 1 the dictionary, matching the Action
                    // signature used in CreateDelegate.
                    var dynamicMethod = new DynamicMethod("IlSetValue", null, new Type[] { typeof(PacketBase), typeof(Dictionary<byte, object>) });
                    var il = dynamicMethod.GetILGenerator();

                    MethodInfo paramGetter = typeof(Dictionary<byte, object>).GetProperty("Item").GetGetMethod();
                    MethodInfo paramContainsKeyCaller = typeof(Dictionary<byte, object>).GetMethod("ContainsKey");
                    // Only public properties with the attribute get a block, appended in the order
                    // reflection returns them. A type with no marked properties gets a delegate
                    // that only returns.
                    foreach (PropertyInfo propInfo in this.GetType().GetProperties())
                    {
                        var paramAttr = Attribute.GetCustomAttribute(propInfo, typeof(PacketParameterAttribute)) as PacketParameterAttribute;
                        if (paramAttr != null)
                        {
                            byte paramCode = paramAttr.Code;
                            MethodInfo setMethod = this.GetType().GetProperty(propInfo.Name).GetSetMethod();

                            // When an optional code is absent, the branch skips the whole block
                            // and the property keeps its current value.
                            if (paramAttr.IsOptional)
                            {
                                // for optional 
                                Label optionalNothing = il.DefineLabel();
                                il.Emit(OpCodes.Ldarg_1);
                                il.Emit(OpCodes.Ldc_I4_S, paramCode);
                                il.Emit(OpCodes.Callvirt, paramContainsKeyCaller);
                                il.Emit(OpCodes.Brfalse_S, optionalNothing);
                                il.Emit(OpCodes.Ldarg_0);
                                // The cast lets the non-virtual Call to the concrete type's setter
                                // verify.
                                il.Emit(OpCodes.Castclass, this.GetType());
                                il.Emit(OpCodes.Ldarg_1);
                                il.Emit(OpCodes.Ldc_I4_S, paramCode);
                                il.Emit(OpCodes.Callvirt, paramGetter);
                                // For any class-typed property the final Unbox_Any branch is
                                // taken, and on a reference type Unbox_Any acts like Castclass, so
                                // values such as byte[] are cast there. A value of the wrong type
                                // throws InvalidCastException, which the catch below turns into a
                                // false result.
                                if (propInfo.PropertyType.IsByRef)
                                {
                                    il.Emit(OpCodes.Castclass, propInfo.PropertyType);
                                }
                                else if (
                                    propInfo.PropertyType.IsGenericType &&
                                    propInfo.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>) &&
                                    propInfo.PropertyType.GetGenericArguments()[0].IsEnum)
                                {
                                    //for enum
                                    Label castNullableEnumLabelNull = il.DefineLabel();
                                    Label castNullableEnumLabelFinish = il.DefineLabel();
                                    // For a Nullable enum, the value is duplicated for a null
                                    // test. A boxed enum value is unboxed to the enum and wrapped
                                    // by the Nullable constructor. A null reference goes to
                                    // Unbox_Any of the Nullable type, which gives an empty
                                    // Nullable.
                                    il.Emit(OpCodes.Dup);
                                    il.Emit(OpCodes.Ldnull);
                                    il.Emit(OpCodes.Beq_S, castNullableEnumLabelNull);
                                    il.Emit(OpCodes.Unbox_Any, propInfo.PropertyType.GetGenericArguments()[0]);
                                    il.Emit(OpCodes.Newobj, propInfo.PropertyType.GetConstructor(propInfo.PropertyType.GetGenericArguments()));
                                    il.Emit(OpCodes.Br_S, castNullableEnumLabelFinish);
                                    il.MarkLabel(castNullableEnumLabelNull);
                                    il.Emit(OpCodes.Unbox_Any, propInfo.PropertyType);
                                    il.MarkLabel(castNullableEnumLabelFinish);
                                }
                                else
                                {
                                    il.Emit(OpCodes.Unbox_Any, propInfo.PropertyType);
                                }
                                il.Emit(OpCodes.Call, setMethod);
                                il.MarkLabel(optionalNothing);
                            }
                            else
                            {
                                // parameter required
                                il.Emit(OpCodes.Ldarg_0);
                                il.Emit(OpCodes.Castclass, this.GetType());
                                il.Emit(OpCodes.Ldarg_1);
                                il.Emit(OpCodes.Ldc_I4_S, paramCode);
                                // Required codes have no ContainsKey test, so a missing code makes
                                // the indexer throw KeyNotFoundException and SetValue returns
                                // false.
                                il.Emit(OpCodes.Callvirt, paramGetter);
                                if (propInfo.PropertyType.IsByRef)
                                {
                                    il.Emit(OpCodes.Castclass, propInfo.PropertyType);
                                }
                                else
                                {
                                    il.Emit(OpCodes.Unbox_Any, propInfo.PropertyType);
                                }
                                il.Emit(OpCodes.Call, setMethod);
                            }
                        }
                    }
                    il.Emit(OpCodes.Ret);

                    // Invalid IL surfaces either while the delegate is created or when it is first
                    // run, and both happen inside the try.
                    method = (Action<PacketBase, Dictionary<byte, object>>)dynamicMethod.CreateDelegate(typeof(Action<PacketBase, Dictionary<byte, object>>));

                    // キャッシュに保存
                    setValueMethodCache[this.GetType()] = method;
                }

                method(this, parameters);

            }
            catch (Exception e)
            {
                // The stored text is the full exception string, stack trace included.
                this.SetErrorMessage(false, e.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns a new dictionary on each call. On failure it returns an empty dictionary, which
        /// looks like a packet with no parameters unless IsValid is checked.
        /// </summary>
        public virtual Dictionary<byte, object> GetPacket()
        {
            try
            {
                // キャッシュにデリゲートが無い場合、動的に生成

                Func<PacketBase, Dictionary<byte, object>> method;
                if (!getPacketMethodCache.TryGetValue(this.GetType(), out method))
                {
                    var dynamicMethod =
                        new DynamicMethod("IlGetPacket", typeof(Dictionary<byte, object>), new Type[] { typeof(PacketBase) });
                    var il = dynamicMethod.GetILGenerator();
                    MethodInfo paramSetter = typeof(Dictionary<byte, object>).GetMethod("Add");
                    // Local 0 holds the result dictionary. Each block pushes it, the code and the
                    // value, then calls Add.
                    il.DeclareLocal(typeof(Dictionary<byte, object>));
                    il.Emit(OpCodes.Newobj, typeof(Dictionary<byte, object>).GetConstructor(Type.EmptyTypes));
                    il.Emit(OpCodes.Stloc_0);
                    foreach (PropertyInfo propInfo in this.GetType().GetProperties())
                    {
                        var paramAttr = Attribute.GetCustomAttribute(propInfo, typeof(PacketParameterAttribute)) as PacketParameterAttribute;
                        if (paramAttr != null)
                        {
                            byte paramCode = paramAttr.Code;
                            MethodInfo getMethod = this.GetType().GetProperty(propInfo.Name).GetGetMethod();

                            // An optional reference is left out when its getter returns null. The
                            // getter runs twice, once for the Brfalse test and once for the stored
                            // value.
                            if (paramAttr.IsOptional && propInfo.PropertyType.IsClass)
                            {
                                // for optional reference
                                Label optionalNothing = il.DefineLabel();
                                il.Emit(OpCodes.Ldarg_0);
                                il.Emit(OpCodes.Castclass, this.GetType());
                                il.Emit(OpCodes.Call, getMethod);
                                il.Emit(OpCodes.Brfalse_S, optionalNothing);
                                il.Emit(OpCodes.Ldloc_0);
                                il.Emit(OpCodes.Ldc_I4_S, paramCode);
                                il.Emit(OpCodes.Ldarg_0);
                                il.Emit(OpCodes.Castclass, this.GetType());
                                il.Emit(OpCodes.Call, getMethod);
                                il.Emit(OpCodes.Callvirt, paramSetter);
                                il.MarkLabel(optionalNothing);
                            }
                            else if (
                                paramAttr.IsOptional &&
                                propInfo.PropertyType.IsGenericType&&
                                propInfo.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
                            {
                                // for optional value
                                Label optionalNothing = il.DefineLabel();
                                il.Emit(OpCodes.Ldarg_0);
                                il.Emit(OpCodes.Castclass, this.GetType());
                                il.Emit(OpCodes.Call, getMethod);
                                // Boxing an empty Nullable gives a null reference, so Beq_S skips
                                // it. A Nullable holding 5 as int? boxes to a plain int 5, so the
                                // dictionary never holds Nullable boxes.
                                il.Emit(OpCodes.Box, propInfo.PropertyType);
                                il.Emit(OpCodes.Ldnull);//null
                                il.Emit(OpCodes.Beq_S, optionalNothing);
                                il.Emit(OpCodes.Ldloc_0);
                                il.Emit(OpCodes.Ldc_I4_S, paramCode);
                                il.Emit(OpCodes.Ldarg_0);
                                il.Emit(OpCodes.Castclass, this.GetType());
                                il.Emit(OpCodes.Call, getMethod);
                                il.Emit(OpCodes.Box, propInfo.PropertyType);
                                il.Emit(OpCodes.Callvirt, paramSetter);
                                il.MarkLabel(optionalNothing);
                            }
                            else
                            {
                                // parameter required
                                il.Emit(OpCodes.Ldloc_0);
                                // Required values, and optional value types that are not Nullable,
                                // are always added. A null reference is stored as a null value.
                                il.Emit(OpCodes.Ldc_I4_S, paramCode);
                                il.Emit(OpCodes.Ldarg_0);
                                il.Emit(OpCodes.Castclass, this.GetType());
                                il.Emit(OpCodes.Call, getMethod);
                                if (!propInfo.PropertyType.IsClass)
                                {
                                    il.Emit(OpCodes.Box, propInfo.PropertyType);
                                }
                                // Add throws ArgumentException when two properties share a code;
                                // the catch then returns an empty dictionary and marks the packet
                                // invalid.
                                il.Emit(OpCodes.Callvirt, paramSetter);
                            }
                        }
                    }
                    il.Emit(OpCodes.Ldloc_0);
                    il.Emit(OpCodes.Ret);
                    method = (Func<PacketBase, Dictionary<byte, object>>)dynamicMethod.CreateDelegate(typeof(Func<PacketBase, Dictionary<byte, object>>));

                    // キャッシュに保存
                    getPacketMethodCache[this.GetType()] = method;
                }

                return method(this);

            }
            catch (Exception e)
            {
                this.SetErrorMessage(false, e.ToString());
                return new Dictionary<byte, object>();
            }

        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class PacketParameterAttribute : Attribute
    {
        public byte Code { get; set; }
        /// <summary>
        /// Defaults to false, so an unmarked parameter is required: missing on read fails SetValue,
        /// and it is always written by GetPacket.
        /// </summary>
        public bool IsOptional { get; set; }
    }
}
