/*
 * Rewrites a compiled assembly with Mono.Cecil so that chosen dependency files travel inside it as
 * embedded resources and are loaded from memory when the runtime cannot find them on disk. Write
 * drives the work: on the <Module> type it adds a static map field from assembly name to resource
 * name, emits a resolve handler that reads that field, then emits a static constructor that fills
 * the map and hooks AppDomain.AssemblyResolve. The field must exist before both methods are
 * emitted. The resources must be embedded before the constructor's IL is emitted, because the map
 * entries are baked in as string constants. The result is saved under the project's deployed
 * directory, either signed with a .snk key or stripped of its strong name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EzDeploy.Resources;
using Mono.Cecil;
using Mono.Cecil.Cil;

namespace EzDeploy.Core
{
    /// <summary>
    /// Keeps no state between calls; each Write reads project.AssemblyFile afresh and builds its
    /// own map.
    /// </summary>
    public class EmbeddedAssemblyILWriter : IEmbeddedAssemblyILWriter
    {
        public Result Write(Project project, IEnumerable<DeployGridItem> items)
        {
            // The output keeps the input's file name, e.g. AssemblyFile bin/App.exe with
            // DeployedDirectory deploy gives deploy/App.exe.
            var outputFilePath = Path.Combine(project.DeployedDirectory, Path.GetFileName(project.AssemblyFile));

            var assembly = AssemblyDefinition.ReadAssembly(project.AssemblyFile, new ReaderParameters(ReadingMode.Deferred));

            // Filled with assembly full name to resource name while embedding; its count is the
            // number reported in the success message.
            Dictionary<string, string> assemblyResourceMap = new Dictionary<string, string>();

            foreach (var type in assembly.MainModule.Types)
            {
                // Injection targets only <Module>, whose static constructor is the module
                // initializer. If that type is not found, nothing is embedded or injected, yet the
                // assembly is still written and reports zero items.
                if (string.Equals(type.Name, "<Module>", StringComparison.InvariantCulture))
                {
                    // The field comes first because both emitted methods reference it; the resolve
                    // method comes next because the initializer loads its address.
                    var assemblyResourceMapField = InjectAssemblyResourceMapField(assembly.MainModule, type);
                    var assemblyResolveMethod = InjectAssemblyResolveMethod(assembly.MainModule, type, assemblyResourceMapField);
                    // Exceptions raised here, such as a repeated assembly full name among the
                    // included items, occur before the try block and so escape Write instead of
                    // becoming an error Result.
                    InjectInitializerMethod(items, assembly.MainModule, type, assemblyResourceMapField, assemblyResolveMethod, assemblyResourceMap);
                    break;
                }
            }

            try
            {
                // Signing follows the input: an assembly with no public key is written as is,
                // whatever key file the project names.
                if (assembly.MainModule.Assembly.Name.HasPublicKey)
                {
                    if (!string.IsNullOrEmpty(project.StrongnameKeyFile))
                    {
                        // Only .snk files are accepted, compared case-insensitively, so Key.SNK
                        // signs while a .pfx file returns an error Result and nothing is written.
                        if (string.Equals(Path.GetExtension(project.StrongnameKeyFile), ".snk", StringComparison.InvariantCultureIgnoreCase))
                            assembly.Write(outputFilePath, new WriterParameters() { StrongNameKeyPair = new System.Reflection.StrongNameKeyPair(File.ReadAllBytes(project.StrongnameKeyFile)) });
                        else
                            return new Result(ResultType.Error, null, string.Format(MessageResource.NotSupportedStrongKeyNameFileFmt, Path.GetFileName(project.StrongnameKeyFile)));
                    }
                    else
                    {
                        // Without a key file the public key is dropped, so the output is unsigned
                        // instead of carrying a strong name that does not verify.
                        assembly.Name.PublicKey = new byte[0];
                        // The module flag is cleared as well, so the header no longer claims a
                        // signature alongside the emptied public key.
                        assembly.MainModule.Attributes &= ~ModuleAttributes.StrongNameSigned;
                        assembly.Write(outputFilePath);
                    }
                }
                else
                {
                    assembly.Write(outputFilePath);
                }

                return new Result(ResultType.Success, string.Format(MessageResource.EmbeddedOperationSuccessSummaryFmt, Path.GetFileName(project.AssemblyFile), assemblyResourceMap.Count.ToString()));
            }
            catch (Exception ex)
            {
                // Covers failures while reading the key file or writing the output; the message
                // carries the exception text.
                return new Result(ResultType.Error, string.Format(MessageResource.EmbeddedOperationFailedFmt, ex.Message, Environment.NewLine));
            }
        }

        /// <summary>
        /// Builds the new static constructor: map construction first, then handler registration,
        /// then any original initializer, so the old code runs with the resolver already active.
        /// Embedding happens in here because the map must be complete before its IL is emitted.
        /// </summary>
        private MethodDefinition InjectInitializerMethod(IEnumerable<DeployGridItem> items, ModuleDefinition module, TypeDefinition type, FieldDefinition assemblyResourceMapField, MethodDefinition assemblyResolveMethod, Dictionary<string, string> assemblyResourceMap)
        {
            var initializerMethod = new MethodDefinition(".cctor", MethodAttributes.Static | MethodAttributes.SpecialName | MethodAttributes.RTSpecialName, module.TypeSystem.Void);
            // A type holds one static constructor, so an existing one becomes a plain method that
            // the new one calls once the handler is in place.
            var existingInitializerMethod = type.Methods.FirstOrDefault(m => m.IsConstructor && m.IsStatic);
            if (existingInitializerMethod != null)
            {
                existingInitializerMethod.Name = "InitializeModule";
                existingInitializerMethod.IsSpecialName = false;
                existingInitializerMethod.IsRuntimeSpecialName = false;
            }
            
            var ip = initializerMethod.Body.GetILProcessor();
            // The references are taken from the runtime this tool runs on and imported into the
            // target module.
            var getCurrentDomainMethodRef = module.Import(typeof(AppDomain).GetProperty("CurrentDomain").GetGetMethod());
            var constructorRef = module.Import(typeof(ResolveEventHandler).GetConstructor(new Type[] { typeof(object), typeof(IntPtr) }));
            var addMethodRef = module.Import(typeof(AppDomain).GetEvent("AssemblyResolve").AddMethod);

            /* embed assemblies to main assembly */
            EmbedAssembliesToMainAssembly(items, module, assemblyResourceMap);

            /* inject Dictionary<string,string> _assemblyResourceMap */
            InjectAssemblyResourceMap(module, ip, assemblyResourceMapField, assemblyResourceMap);

            /* AppDomain.CurrentDomain.AssemblyResolve += */
            ip.Emit(OpCodes.Call, getCurrentDomainMethodRef);

            /* CurrentDomain_AssemblyResolve */
            ip.Emit(OpCodes.Ldnull);
            // A null target plus a function pointer is the delegate form for a static method.
            ip.Emit(OpCodes.Ldftn, assemblyResolveMethod);
            ip.Emit(OpCodes.Newobj, constructorRef);

            /* AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve */
            ip.Emit(OpCodes.Callvirt, addMethodRef);
            // The renamed original initializer runs last, once, from the new constructor.
            if (existingInitializerMethod != null)
                ip.Emit(OpCodes.Call, existingInitializerMethod);
            ip.Emit(OpCodes.Ret);

            // Added only after its body is complete; Write ignores the returned method.
            type.Methods.Add(initializerMethod);
            return initializerMethod;
        }

        private FieldDefinition InjectAssemblyResourceMapField(ModuleDefinition module, TypeDefinition type)
        {
            var field = new FieldDefinition("_assemblyResourceMap", FieldAttributes.Static, module.Import(typeof(Dictionary<string, string>)));

            type.Fields.Add(field);
            return field;
        }

        private void InjectAssemblyResourceMap(ModuleDefinition module, ILProcessor ip, FieldDefinition assemblyResourceMapField, Dictionary<string, string> maps)
        {
            // Emits _assemblyResourceMap = new Dictionary<string,string>() and then one Add per
            // entry, e.g. two embedded files give two ldsfld/ldstr/ldstr/callvirt groups.
            ip.Emit(OpCodes.Newobj, module.Import(typeof(Dictionary<string, string>).GetConstructor(Type.EmptyTypes)));
            ip.Emit(OpCodes.Stsfld, assemblyResourceMapField);

            var addMethodRef = module.Import(typeof(Dictionary<string, string>).GetMethod("Add", new Type[] { typeof(string), typeof(string) }));
            foreach (KeyValuePair<string, string> map in maps)
            {
                ip.Emit(OpCodes.Ldsfld, assemblyResourceMapField);
                ip.Emit(OpCodes.Ldstr, map.Key);
                ip.Emit(OpCodes.Ldstr, map.Value);
                // Add returns void, so each group leaves the stack empty.
                ip.Emit(OpCodes.Callvirt, addMethodRef);
            }
        }

        /// <summary>
        /// Emits a static handler that looks up the requested name in the map, opens the matching
        /// manifest resource of the executing assembly, reads it into a byte array and loads it,
        /// disposing the stream in a finally block. It returns null when the name is not mapped or
        /// the resource is missing.
        /// </summary>
        private MethodDefinition InjectAssemblyResolveMethod(ModuleDefinition module, TypeDefinition type, FieldDefinition assemblyResourceMapField)
        {
            var getNameMethodRef = module.Import(typeof(ResolveEventArgs).GetProperty("Name").GetGetMethod());
            var tryGetValueMethodRef = module.Import(typeof(Dictionary<string, string>).GetMethod("TryGetValue"));
            var getExecutingAssemblyMethodRef = module.Import(typeof(System.Reflection.Assembly).GetMethod("GetExecutingAssembly"));
            var getManifestResourceStreamMethodRef = module.Import(typeof(System.Reflection.Assembly).GetMethod("GetManifestResourceStream", new Type[] { typeof(string) }));
            var getLengthMethodRef = module.Import(typeof(Stream).GetProperty("Length").GetMethod);
            var readMethodRef = module.Import(typeof(Stream).GetMethod("Read", new Type[] { typeof(byte[]), typeof(int), typeof(int) }));
            var loadMethodRef = module.Import(typeof(System.Reflection.Assembly).GetMethod("Load", new Type[] { typeof(byte[]) }));
            var disposeMethodRef = module.Import(typeof(System.IDisposable).GetMethod("Dispose"));
            var assemblyTypeRef = module.Import(typeof(System.Reflection.Assembly));
            var byteTypeRef = module.Import(typeof(byte));

            var method = new MethodDefinition(
                "CurrentDomain_AssemblyResolve",
                MethodAttributes.Static | MethodAttributes.Private | MethodAttributes.HideBySig,
                assemblyTypeRef);

            method.Parameters.Add(new ParameterDefinition(module.TypeSystem.Object));
            method.Parameters.Add(new ParameterDefinition(module.Import(typeof(ResolveEventArgs))));
            // Locals by index: 0 the resource name, 1 the stream, 2 the byte buffer, 3 the loaded
            // assembly; the short ldloc/stloc forms below depend on this order.
            method.Body.Variables.Add(new VariableDefinition(module.TypeSystem.String));
            method.Body.Variables.Add(new VariableDefinition(module.Import(typeof(Stream))));
            method.Body.Variables.Add(new VariableDefinition(module.Import(typeof(byte[]))));
            method.Body.Variables.Add(new VariableDefinition(assemblyTypeRef));

            // Zeroing the locals makes local 3 start as null, which is what every early exit
            // returns.
            method.Body.InitLocals = true;

            var ip = method.Body.GetILProcessor();
            // Created instructions act as branch targets before they are placed; InsertAfter on
            // the last instruction appends them, so branches can point forward.
            var returnInstruction = ip.Create(OpCodes.Ldloc_3);
            /* string name; if (!_assemblyResourceMap.TryGetValue(args.Name, out name)) return null; */
            ip.Emit(OpCodes.Ldsfld, assemblyResourceMapField);
            ip.Emit(OpCodes.Ldarg_1);
            ip.Emit(OpCodes.Callvirt, getNameMethodRef);
            ip.Emit(OpCodes.Ldloca_S, method.Body.Variables[0]);
            // The key is the full name stored at embed time, so the requested name must match it
            // exactly, including version, culture and public key token.
            ip.Emit(OpCodes.Callvirt, tryGetValueMethodRef);
            // The return loads the result local, which is still null here.
            ip.Emit(OpCodes.Brfalse_S, returnInstruction);

            /* System.IO.Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(name); */
            ip.Emit(OpCodes.Call, getExecutingAssemblyMethodRef);
            ip.Emit(OpCodes.Ldloc_0);
            ip.Emit(OpCodes.Callvirt, getManifestResourceStreamMethodRef);
            ip.Emit(OpCodes.Stloc_1);

            var loadInstruction = ip.Create(OpCodes.Ldloc_1);
            var leaveInstruction = ip.Create(OpCodes.Ldloc_1);
            var tryLeaveInstruction = ip.Create(OpCodes.Leave_S, returnInstruction);
            var finallyStartInstruction = ip.Create(OpCodes.Ldloc_1);
            var finallyEndInstruction = ip.Create(OpCodes.Endfinally);

            // The protected region starts here, so the null check and the whole read run inside
            // the try.
            ip.InsertAfter(method.Body.Instructions.Last(), loadInstruction);

            /* if (stream == null) { */
            ip.Emit(OpCodes.Brtrue_S, leaveInstruction);

            /* return null; */
            ip.Emit(OpCodes.Ldnull);
            ip.Emit(OpCodes.Stloc_3);
            // Leave exits through the finally, which skips Dispose because the stream is null.
            ip.Emit(OpCodes.Leave_S, returnInstruction);

            ip.InsertAfter(method.Body.Instructions.Last(), leaveInstruction);

            /* resourceBytes = new byte[stream.Length]; */
            ip.Emit(OpCodes.Callvirt, getLengthMethodRef);
            // Length is a long; the checked conversion throws OverflowException instead of
            // wrapping when the value does not fit a native int.
            ip.Emit(OpCodes.Conv_Ovf_I);
            ip.Emit(OpCodes.Newarr, byteTypeRef);
            ip.Emit(OpCodes.Stloc_2);

            /* stream.Read(resourceBytes, 0, resourceBytes.Length); */
            ip.Emit(OpCodes.Ldloc_1);
            ip.Emit(OpCodes.Ldloc_2);
            ip.Emit(OpCodes.Ldc_I4_0);
            ip.Emit(OpCodes.Ldloc_2);
            ip.Emit(OpCodes.Ldlen);
            ip.Emit(OpCodes.Conv_I4);
            ip.Emit(OpCodes.Callvirt, readMethodRef);
            // The count returned by Read is discarded; the buffer goes to Assembly.Load as filled
            // by this single call.
            ip.Emit(OpCodes.Pop);

            /* return Assembly.Load(resourceBytes); */
            ip.Emit(OpCodes.Ldloc_2);
            ip.Emit(OpCodes.Call, loadMethodRef);
            ip.Emit(OpCodes.Stloc_3);

            // Leaving to the return instruction ends the try; the finally runs and control resumes
            // at ldloc.3, returning the loaded assembly.
            ip.InsertAfter(method.Body.Instructions.Last(), tryLeaveInstruction);
            ip.InsertAfter(method.Body.Instructions.Last(), finallyStartInstruction);
            // The finally repeats the null test, since it also runs after the missing-resource
            // path.
            ip.Emit(OpCodes.Brfalse_S, finallyEndInstruction);

            /* stream.Dispose(); */
            ip.Emit(OpCodes.Ldloc_1);
            ip.Emit(OpCodes.Callvirt, disposeMethodRef);
            ip.InsertAfter(method.Body.Instructions.Last(), finallyEndInstruction);
            // The return sits after endfinally, outside both regions, as a leave target must.
            ip.InsertAfter(method.Body.Instructions.Last(), returnInstruction);
            ip.Emit(OpCodes.Ret);

            var eh = new ExceptionHandler(ExceptionHandlerType.Finally);
            int tryLeaveInstructionIndex = method.Body.Instructions.IndexOf(tryLeaveInstruction);
            int finallyEndInstructionIndex = method.Body.Instructions.IndexOf(finallyEndInstruction);
            eh.TryStart = loadInstruction;
            // Cecil region ends are exclusive, so each end is the instruction after the last one
            // covered: TryEnd is the finally's first ldloc.1 and HandlerEnd the final ldloc.3.
            eh.TryEnd = method.Body.Instructions[tryLeaveInstructionIndex + 1];
            eh.HandlerStart = finallyStartInstruction;
            eh.HandlerEnd = method.Body.Instructions[finallyEndInstructionIndex + 1];
            method.Body.ExceptionHandlers.Add(eh);

            type.Methods.Add(method);
            return method;
        }

        private void EmbedAssembliesToMainAssembly(IEnumerable<DeployGridItem> items, ModuleDefinition module, Dictionary<string, string> maps)
        {
            foreach (var item in items)
            {
                // Only Include items whose file exists are embedded; other items are skipped
                // silently, so the count can be lower than the length of the item list.
                if (item.DeploymentType == DeploymentType.Include)
                {
                    if (File.Exists(item.ItemFullPath))
                    {
                        // A fresh GUID names each resource, so resource names do not clash; the
                        // resolver reaches a resource only through the map.
                        var resourceName = Guid.NewGuid().ToString();
                        var assemblyName = item.AssemblyName.FullName;
                        // Dictionary.Add throws if two included items share a full name.
                        maps.Add(assemblyName, resourceName);
                        // The whole file is read into memory and stored as a private resource of
                        // the main module.
                        module.Resources.Add(new EmbeddedResource(resourceName, ManifestResourceAttributes.Private, File.ReadAllBytes(item.ItemFullPath)));
                    }
                }
            }
        }
    }
}
