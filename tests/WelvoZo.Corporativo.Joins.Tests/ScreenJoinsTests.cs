/*
 * Checks the joins that open a screen, reading the built assemblies' metadata without loading WPF.
 * The shell builds a view from its type (ShellViewModel.OnAdicionarTab), CLViewBase<T> asks MEF
 * for the view model T, and MEF fills each exported part's imports from the catalogs that the
 * Bootstrapper adds. The parts checked are those of the catalog that this project references.
 * An attribute's type is read as Constructor.DeclaringType: Mono's AttributeType misses MetadataLoadContext.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Metadata;
using System.Reflection.Metadata.Ecma335;
using System.Reflection.PortableExecutable;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace WelvoZo.Corporativo.Joins.Tests
{
    /// <summary>
    /// The static state below is built once, when the class is first used. The parts are loaded
    /// into one MetadataLoadContext, and every test reads Types, Exported and ExportedNames from
    /// it. Each test gathers its faults into a list and fails once with all of them, so a single
    /// run reports every broken join.
    /// </summary>
    public class ScreenJoinsTests
    {
        // The assemblies that 013's Bootstrapper adds to the MEF catalog (004 holds CLPCommands).
        private static readonly string[] Catalog =
        {
            "WelvoZo.Corporativo.WPF", "WelvoZo.Corporativo.Infrastructure", "WelvoZo.Corporativo.Module.Empresas",
            "WelvoZo.Corporativo.Module.Malotes", "WelvoZo.Corporativo.Controls", "WelvoZo.Corporativo.Module.Protocolo",
            "WelvoZo.Corporativo.Module.Configuracao", "WelvoZo.Corporativo.ServiceClient",
            "WelvoZo.Corporativo.Model.Tipificador", "WelvoZo.Corporativo.Module.Security"
        };

        // Exported by MefBootstrapper.ConfigureContainer rather than by a catalog.
        private static readonly string[] HostExports =
        {
            "Microsoft.Practices.Prism.Events.IEventAggregator", "Microsoft.Practices.Prism.Regions.IRegionManager",
            "Microsoft.Practices.Prism.Regions.IRegionBehaviorFactory"
        };

        /// <summary>
        /// Prefix of the MEF attribute type names; attributes are matched by full name because they
        /// come from metadata, not from loaded types.
        /// </summary>
        private const string Mef = "System.ComponentModel.Composition.";
        /// <summary>
        /// Members declared on the type itself, of any access. Base classes are walked separately
        /// where needed, so no member is counted twice.
        /// </summary>
        private const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static
            | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// CodeBase gives a file URI; LocalPath turns it into the build folder that holds this test
        /// assembly and the parts beside it.
        /// </summary>
        private static readonly string Dir = Path.GetDirectoryName(new Uri(typeof(ScreenJoinsTests).Assembly.CodeBase).LocalPath);
        // The built catalog parts (013 is an .exe), by assembly name.
        private static readonly Dictionary<string, string> Files = Catalog
            .SelectMany(n => new[] { Path.Combine(Dir, n + ".dll"), Path.Combine(Dir, n + ".exe") }).Where(File.Exists)
            .ToDictionary(Path.GetFileNameWithoutExtension);
        /// <summary>
        /// Only the catalog assemblies found on disk are checked; a missing one is skipped, not
        /// reported.
        /// </summary>
        private static readonly string[] Present = Files.Keys.ToArray();
        /// <summary>
        /// Assigned inside LoadParts and kept for the class's lifetime, because WpfResources loads
        /// from it later.
        /// </summary>
        private static MetadataLoadContext Context;
        /// <summary>
        /// Static fields initialize in textual order, so Present is ready when LoadParts runs, and
        /// Exported and ExportedNames are built once Types is filled.
        /// </summary>
        private static readonly Type[] Types = LoadParts();
        // Each export as "contract name|type identity", and the contract names alone.
        private static readonly HashSet<string> Exported = new HashSet<string>(Types.SelectMany(Exports).Concat(HostExports.Select(h => h + "|" + h)));
        /// <summary>
        /// The contract names alone, for imports typed object and view models whose type identity
        /// is not compared.
        /// </summary>
        private static readonly HashSet<string> ExportedNames = new HashSet<string>(Exported.Select(e => e.Split('|')[0]));

        private static Type[] LoadParts()
        {
            // The reference-assemblies folder comes from an AssemblyMetadata attribute on this
            // test assembly; First throws if the build did not set it.
            string framework = typeof(ScreenJoinsTests).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>()
                .First(a => a.Key == "FrameworkReferenceAssemblies").Value;
            // The resolver gets every framework DLL, its Facades, and every DLL and EXE beside the
            // tests, so types the parts refer to can be resolved for inspection only.
            var paths = Directory.GetFiles(framework, "*.dll").Concat(Directory.GetFiles(Path.Combine(framework, "Facades"), "*.dll"))
                .Concat(Directory.GetFiles(Dir, "*.dll")).Concat(Directory.GetFiles(Dir, "*.exe"));
            // mscorlib is given as the core assembly, the one that .NET Framework assemblies
            // reference for System.Object.
            Context = new MetadataLoadContext(new PathAssemblyResolver(paths), "mscorlib");
            // GetTypes also returns nested and non-public types, so the checks below see every
            // class of each part.
            return Present.SelectMany(n => Context.LoadFromAssemblyPath(Files[n]).GetTypes()).ToArray();
        }

        [Fact]
        public void EveryViewIsBuiltWithAnExportedViewModel()
        {
            var faults = new List<string>();
            // A view is any concrete type with a CLViewBase<T> base; ViewModelOf is called again
            // below to get its T.
            var views = Types.Where(t => ViewModelOf(t) != null).ToList();
            // A view that the parts' own code builds with new needs no constructor for the shell.
            var created = new HashSet<string>();
            // TabTargets is called here only for its side effect on created, and its returned
            // targets are dropped. The set is complete when the call returns, because only its
            // final Concat is lazy.
            foreach (var n in Present)
            {
                TabTargets(Files[n], created);
            }
            foreach (var view in views)
            {
                // A view without a constructor the shell can use passes only when the parts' own
                // code creates it.
                if (!CanBeBuilt(view) && !created.Contains(view.FullName))
                {
                    faults.Add(view.FullName + ": no public parameterless constructor (nor one taking " + view.FullName + "Model)");
                }
                Type model = ViewModelOf(view);
                // The model's contract name must be the name of some export; the export's type
                // identity is not compared.
                if (!ExportedNames.Contains(Contract(model)))
                {
                    faults.Add(view.FullName + ": its view model " + model.FullName + " has no [Export]");
                }
            }

            // With no views found, the loop would pass vacuously, so an empty list fails on its
            // own.
            Assert.NotEmpty(views);
            Assert.True(faults.Count == 0, string.Join(Environment.NewLine, faults));
        }

        [Fact]
        public void EveryImportOfAnExportedPartHasAnExport()
        {
            var faults = new List<string>();
            // Only classes that export something are composed, so only their imports need an
            // export to match.
            foreach (var part in Types.Where(t => Exports(t).Any()))
            {
                // Constructors of any access are looked at, so a non-public parameterless one also
                // counts.
                var constructors = part.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                // The first constructor marked [ImportingConstructor] is the one whose parameters
                // are imports.
                var importing = constructors.FirstOrDefault(c => Has(c.GetCustomAttributesData(), Mef + "ImportingConstructorAttribute"));
                if (importing == null && !constructors.Any(c => c.GetParameters().Length == 0))
                {
                    faults.Add(part.FullName + ": neither a parameterless nor an [ImportingConstructor] constructor");
                }

                // Importing-constructor parameters count as imports even without [Import], hence
                // true; without such a constructor there are none.
                var imports = (importing?.GetParameters() ?? new ParameterInfo[0])
                    .Select(p => Import(p.GetCustomAttributesData(), p.ParameterType, true, "constructor parameter " + p.Name));
                // Properties and fields are gathered from the part and from every base class up to
                // object, since imports declared on a base class belong to the part too.
                for (var type = part; type != null && type.FullName != "System.Object"; type = type.BaseType)
                {
                    imports = imports.Concat(type.GetProperties(Declared).Select(p => Import(p.GetCustomAttributesData(), p.PropertyType, false, p.Name)))
                        .Concat(type.GetFields(Declared).Select(f => Import(f.GetCustomAttributesData(), f.FieldType, false, f.Name)));
                }

                // A null import is optional and skipped. An import typed object is matched by
                // contract name only, since ViewExport exports are keyed as object. Every other
                // import must match both the name and the type identity of an export.
                foreach (var import in imports.Where(i => i != null && !(i.Item1.EndsWith("|System.Object") ? ExportedNames.Contains(i.Item1.Split('|')[0]) : Exported.Contains(i.Item1))))
                {
                    faults.Add(part.FullName + ": " + import.Item2 + " imports " + import.Item1.Replace("|", " of type ") + ", which nothing exports");
                }
            }

            Assert.True(faults.Count == 0, string.Join(Environment.NewLine, faults));
        }

        [Fact]
        public void EveryViewThatTheCodeOpensInATabExists()
        {
            var faults = new List<string>();
            // Each target pairs the method that sets it with a view name taken from a ViewName
            // string or a ViewType typeof in the IL.
            var targets = Present.SelectMany(n => TabTargets(Files[n])).ToList();
            foreach (var target in targets)
            {
                // The comparison ignores case, so a ViewName string that differs from the type's
                // name only in case still finds it.
                var view = Types.FirstOrDefault(t => string.Equals(t.FullName, target.Item2, StringComparison.OrdinalIgnoreCase));
                // A target must be one of the parts' types and have a constructor CanBeBuilt
                // accepts; here, creation with new elsewhere does not excuse a view.
                if (view == null || !CanBeBuilt(view))
                {
                    faults.Add(target.Item1 + ": opens " + target.Item2 + ", which is " + (view == null ? "no type of the parts" : "not constructible"));
                }
            }

            Assert.True(faults.Count == 0, string.Join(Environment.NewLine, faults));
        }

        [Fact]
        public void EveryImageThatAViewNamesByPackUriIsBuilt()
        {
            // "/Assembly;component/path" in a view is read by WPF from that assembly's .g.resources, under
            // the path in lower case, once the assembly lies beside the program.
            var faults = new List<string>();
            foreach (var n in Present)
            {
                // Compiled XAML is stored as .baml entries, and the pack URIs inside them are
                // searched as UTF-8 text.
                foreach (var baml in WpfResources(Files[n]).Where(r => r.Key.EndsWith(".baml")))
                {
                    // Group 1 takes the assembly name and group 2 the image path; the lazy path
                    // match stops at the first image extension it meets.
                    foreach (Match uri in Regex.Matches(Encoding.UTF8.GetString(baml.Value), @"/([\w.]+);component/([\w./-]+?\.(?:png|jpe?g|gif|ico|bmp))"))
                    {
                        // The named assembly is looked for as a .dll beside the tests; if there is
                        // none, the image is reported.
                        string file = Path.Combine(Dir, uri.Groups[1].Value + ".dll");
                        // Resource keys are lower case, so the path from the URI is lowered before
                        // the lookup; for example, Images/Logo.png is looked up as
                        // images/logo.png.
                        if (!File.Exists(file) || !WpfResources(file).ContainsKey(uri.Groups[2].Value.ToLowerInvariant()))
                        {
                            faults.Add(n + " " + baml.Key + ": names " + uri.Value + ", which no built assembly holds");
                        }
                    }
                }
            }

            Assert.True(faults.Count == 0, string.Join(Environment.NewLine, faults));
        }

        // The entries of an assembly's WPF resources (<assembly>.g.resources), by name.
        private static Dictionary<string, byte[]> WpfResources(string file)
        {
            var entries = new Dictionary<string, byte[]>();
            var assembly = Context.LoadFromAssemblyPath(file);
            using (var stream = assembly.GetManifestResourceStream(assembly.GetName().Name + ".g.resources"))
            {
                // An assembly without compiled XAML has no .g.resources stream, so it gives an
                // empty dictionary.
                if (stream == null)
                {
                    return entries;
                }
                using (var reader = new ResourceReader(stream))
                {
                    var entry = reader.GetEnumerator();
                    while (entry.MoveNext())
                    {
                        // GetResourceData gives each entry's raw bytes; the resource type name is
                        // discarded.
                        reader.GetResourceData((string)entry.Key, out _, out byte[] data);
                        entries[(string)entry.Key] = data;
                    }
                }
            }
            return entries;
        }

        // The T of the CLViewBase<T> a concrete view derives from (CLTabbedViewBase<T> included).
        private static Type ViewModelOf(Type type)
        {
            // Abstract and open generic types are never created as views, so they have no model
            // here.
            if (type.IsAbstract || type.IsGenericTypeDefinition)
            {
                return null;
            }
            // Walks up from the direct base, and the first CLViewBase`1 found gives T. For
            // example, with Ns.FooView : CLTabbedViewBase<Ns.FooViewModel>, the walk passes the
            // tabbed base and returns Ns.FooViewModel.
            for (var b = type.BaseType; b != null; b = b.BaseType)
            {
                if (b.IsGenericType && b.GetGenericTypeDefinition().FullName == "WelvoZo.Corporativo.Infrastructure.Base.CLViewBase`1")
                {
                    return b.GetGenericArguments()[0];
                }
            }
            return null;
        }

        // OnAdicionarTab uses the constructor taking the view model named after the view, else the parameterless one.
        private static bool CanBeBuilt(Type view)
        {
            // GetConstructors without flags returns only public instance constructors. For a view
            // named Ns.FooView, the one-parameter constructor must take exactly Ns.FooViewModel.
            return view.GetConstructors().Any(c => c.GetParameters().Length == 0
                || (c.GetParameters().Length == 1 && c.GetParameters()[0].ParameterType.FullName == view.FullName + "Model"));
        }

        // The contract names under which MEF's attributed model exports a type (class, member and inherited exports).
        private static IEnumerable<string> Exports(Type type)
        {
            // Interfaces, abstract classes and open generic types are not parts MEF creates, so
            // they export nothing here.
            if (!type.IsClass || type.IsAbstract || type.IsGenericTypeDefinition)
            {
                yield break;
            }
            // Class-level [Export] and attributes derived from it, such as ViewExport, each yield
            // one key; a class can yield several.
            foreach (var a in type.GetCustomAttributesData().Where(IsExport))
            {
                yield return ContractOf(a, type);
            }
            // An [InheritedExport] counts when it sits on the type itself, on any base class or on
            // any interface. Its contract defaults to the type that bears it, so one on an
            // interface exports the class under that interface's name.
            foreach (var bearer in Bases(type).Concat(type.GetInterfaces()))
            {
                foreach (var a in bearer.GetCustomAttributesData().Where(a => a.Constructor.DeclaringType.FullName == Mef + "InheritedExportAttribute"))
                {
                    yield return ContractOf(a, bearer);
                }
            }
            // Exports on properties and fields take the member's type as their default type
            // identity.
            foreach (var member in type.GetProperties(Declared).Cast<MemberInfo>().Concat(type.GetFields(Declared)))
            {
                foreach (var a in member.GetCustomAttributesData().Where(IsExport))
                {
                    yield return ContractOf(a, member is PropertyInfo p ? p.PropertyType : ((FieldInfo)member).FieldType);
                }
            }
        }

        private static IEnumerable<Type> Bases(Type type)
        {
            // Yields the type itself first, then each base class up to object.
            for (var b = type; b != null; b = b.BaseType)
            {
                yield return b;
            }
        }

        private static bool IsExport(CustomAttributeData a)
        {
            // ExportAttribute or any attribute deriving from it, found through the declaring type
            // of the attribute's constructor.
            return Bases(a.Constructor.DeclaringType).Any(t => t.FullName == Mef + "ExportAttribute");
        }

        private static string ContractOf(CustomAttributeData a, Type bearer)
        {
            if (a.Constructor.DeclaringType.FullName != Mef + "ExportAttribute" && a.Constructor.DeclaringType.FullName != Mef + "InheritedExportAttribute")
            {
                // ViewExportAttribute, the only attribute derived from ExportAttribute, exports as object.
                return "System.Object|System.Object";
            }
            // Export and InheritedExport are keyed by their own constructor arguments, defaulting
            // to the bearer's type.
            return Key(a.ConstructorArguments, bearer);
        }

        // The contract of an [Import] (or of an importing-constructor parameter): null where none is required.
        private static Tuple<string, string> Import(IList<CustomAttributeData> attributes, Type type, bool parameter, string where)
        {
            // Only [Import] itself is matched; a member without it is an import only when it is an
            // importing-constructor parameter.
            var a = attributes.FirstOrDefault(x => x.Constructor.DeclaringType.FullName == Mef + "ImportAttribute");
            // Members with no [Import], ImportMany imports and AllowDefault = true imports can all
            // be left unfilled, so they need no export.
            if ((a == null && !parameter) || Has(attributes, Mef + "ImportManyAttribute")
                || (a != null && a.NamedArguments.Any(n => n.MemberName == "AllowDefault" && (bool)n.TypedValue.Value)))
            {
                return null;
            }
            string generic = type.IsGenericType ? type.GetGenericTypeDefinition().FullName : null;
            // Lazy and ExportFactory, with or without metadata, import their first generic
            // argument, so that argument replaces the wrapper type.
            if (generic == "System.Lazy`1" || generic == "System.Lazy`2" || generic == Mef + "ExportFactory`1" || generic == Mef + "ExportFactory`2")
            {
                type = type.GetGenericArguments()[0];
            }
            // A parameter without [Import] has no arguments, so its key comes from its type alone.
            return Tuple.Create(Key(a?.ConstructorArguments ?? new CustomAttributeTypedArgument[0], type), where);
        }

        // "contract name|type identity" of an [Export] or [Import] with these constructor arguments
        // ((), (name), (type) or (name, type)) on a member of the given type.
        private static string Key(IList<CustomAttributeTypedArgument> args, Type type)
        {
            // The last argument supplies the type identity when it is a Type. For example,
            // [Export("Tela")] on class Ns.A gives "Tela|Ns.A", and [Export(typeof(Ns.IB))] gives
            // "Ns.IB|Ns.IB".
            Type identity = args.Count > 0 ? (args[args.Count - 1].Value as Type ?? type) : type;
            return (args.Count > 0 && args[0].Value is string name ? name : Contract(identity)) + "|" + Contract(identity);
        }

        private static bool Has(IEnumerable<CustomAttributeData> attributes, string name)
        {
            return attributes.Any(a => a.Constructor.DeclaringType.FullName == name);
        }

        // AttributedModelServices.GetContractName: the full name, with generic arguments in parentheses.
        private static string Contract(Type type)
        {
            // For a generic type, the arity suffix is cut and the arguments go in parentheses;
            // List<string> gives System.Collections.Generic.List(System.String).
            if (type.IsGenericType)
            {
                string name = type.GetGenericTypeDefinition().FullName;
                return name.Substring(0, name.IndexOf('`')).Replace('+', '.') + "(" + string.Join(",", type.GetGenericArguments().Select(Contract)) + ")";
            }
            // A nested type's plus sign becomes a dot, so Ns.Outer+Inner gives Ns.Outer.Inner.
            return type.FullName.Replace('+', '.');
        }

        // Each ViewName string and ViewType typeof set on a TabEventArgs in the IL: (method, view name).
        // Where a class sets ViewName from a variable, the "WelvoZo....View" strings of its code (its constants) are taken.
        // The types whose constructors a newobj calls go into created, where given.
        private static IEnumerable<Tuple<string, string>> TabTargets(string file, ISet<string> created = null)
        {
            // found receives the direct targets. literals collects, per outermost class, the
            // view-like strings of all its methods. indirect marks outermost classes that set
            // ViewName from anything other than a string constant.
            var found = new List<Tuple<string, string>>();
            var literals = new Dictionary<string, List<string>>();
            var indirect = new HashSet<string>();
            // PEReader reads the file's IL without loading the assembly, and disposing it closes
            // the file stream.
            using (var pe = new PEReader(File.OpenRead(file)))
            {
                var md = pe.GetMetadataReader();
                // Keyed by the full metadata token of each reference to a TabEventArgs ViewName or
                // ViewType setter, so a call's operand can be looked up directly.
                var setters = new Dictionary<int, string>();
                foreach (var h in md.MemberReferences)
                {
                    var m = md.GetMemberReference(h);
                    string name = md.GetString(m.Name);
                    // The setters are matched as member references whose parent is a type
                    // reference named TabEventArgs in any namespace.
                    if ((name == "set_ViewName" || name == "set_ViewType") && m.Parent.Kind == HandleKind.TypeReference
                        && md.GetString(md.GetTypeReference((TypeReferenceHandle)m.Parent).Name) == "TabEventArgs")
                    {
                        setters[MetadataTokens.GetToken(h)] = name;
                    }
                }

                foreach (var th in md.TypeDefinitions)
                {
                    var type = md.GetTypeDefinition(th);
                    // Nested types are charged to their outermost type, so strings and ViewName
                    // sets in nested classes count for the class that holds them.
                    var top = type;
                    while (top.GetDeclaringType().IsNil == false)
                    {
                        top = md.GetTypeDefinition(top.GetDeclaringType());
                    }
                    string owner = md.GetString(top.Namespace) + "." + md.GetString(top.Name);
                    if (!literals.ContainsKey(owner))
                    {
                        literals[owner] = new List<string>();
                    }
                    foreach (var mh in type.GetMethods())
                    {
                        var method = md.GetMethodDefinition(mh);
                        // Methods without a body have a relative virtual address of 0 and are
                        // skipped.
                        if (method.RelativeVirtualAddress == 0)
                        {
                            continue;
                        }
                        string where = owner + "." + md.GetString(method.Name);
                        byte[] il = pe.GetMethodBody(method.RelativeVirtualAddress).GetILBytes();
                        // Every byte offset is tried as an instruction start, not only real
                        // instruction boundaries, so the checks below guard each match by its
                        // token's table byte or row range; i + 5 keeps the four operand bytes
                        // inside the body.
                        for (int i = 0; i + 5 <= il.Length; i++)
                        {
                            // ldstr of a user string.
                            if (il[i] == 0x72 && il[i + 4] == 0x70)
                            {
                                // A token whose high byte is 0x70 refers to the user string heap,
                                // and its low three bytes are the string's offset there.
                                string s = md.GetUserString((UserStringHandle)MetadataTokens.Handle(BitConverter.ToInt32(il, i + 1)));
                                // Only strings shaped like a view's full name are kept; they are
                                // used only for classes that turn out to set ViewName indirectly.
                                if (s.StartsWith("WelvoZo.") && s.EndsWith("View"))
                                {
                                    literals[owner].Add(s);
                                }
                            }
                            // newobj of a constructor defined here or referenced.
                            int row = BitConverter.ToInt32(il, i + 1) & 0xFFFFFF;
                            // 0x06 and 0x0A are the MethodDef and MemberRef tables. The row must
                            // lie inside that table, so stray bytes are not read as a constructor
                            // token.
                            if (created != null && il[i] == 0x73 && (il[i + 4] == 0x06 || il[i + 4] == 0x0A) && row > 0 && row <= md.GetTableRowCount((TableIndex)il[i + 4]))
                            {
                                var ctor = MetadataTokens.EntityHandle(BitConverter.ToInt32(il, i + 1));
                                // A defined constructor's class is its declaring type, and a
                                // referenced one's is the reference's parent. That parent is kept
                                // only when it is a plain type definition or reference.
                                var built = ctor.Kind == HandleKind.MethodDefinition ? md.GetMethodDefinition((MethodDefinitionHandle)ctor).GetDeclaringType()
                                    : md.GetMemberReference((MemberReferenceHandle)ctor).Parent;
                                if (built.Kind == HandleKind.TypeDefinition || built.Kind == HandleKind.TypeReference)
                                {
                                    // TypeName returns a (method, name) pair; only the name goes
                                    // into created.
                                    created.Add(TypeName(md, built, where).Item2);
                                }
                            }
                            // callvirt/call of a setter, after ldstr "name" or after ldtoken T; call GetTypeFromHandle.
                            if ((il[i] != 0x6F && il[i] != 0x28) || !setters.TryGetValue(BitConverter.ToInt32(il, i + 1), out string setter))
                            {
                                continue;
                            }
                            // ldstr takes five bytes, so a literal pushed just before the call
                            // starts five bytes back. For example, ldstr "Ns.FooView" followed by
                            // the setter call records (method, Ns.FooView).
                            if (setter == "set_ViewName" && i >= 5 && il[i - 5] == 0x72)
                            {
                                var s = (UserStringHandle)MetadataTokens.Handle(BitConverter.ToInt32(il, i - 4));
                                found.Add(Tuple.Create(where, md.GetUserString(s)));
                            }
                            else if (setter == "set_ViewName")
                            {
                                // Any other source of the ViewName value, such as a field or a
                                // local, marks the outermost class, and at the end all of its
                                // collected view-like strings become targets.
                                indirect.Add(owner);
                            }
                            else if (i >= 10 && il[i - 10] == 0xD0)
                            {
                                // The pattern matched for ViewType is ldtoken T (five bytes), then
                                // call GetTypeFromHandle (five bytes), then the setter call, so
                                // T's token starts nine bytes before the setter. ViewType set any
                                // other way is not recorded.
                                var t = MetadataTokens.EntityHandle(BitConverter.ToInt32(il, i - 9));
                                found.Add(TypeName(md, t, where));
                            }
                        }
                    }
                }
            }
            // Indirect targets pair the outermost class with each distinct string collected for
            // it. The Concat is lazy, but found and literals are complete by this point.
            return found.Concat(indirect.SelectMany(o => literals[o].Distinct().Select(s => Tuple.Create(o, s))));
        }

        private static Tuple<string, string> TypeName(MetadataReader md, EntityHandle handle, string where)
        {
            if (handle.Kind == HandleKind.TypeDefinition)
            {
                var d = md.GetTypeDefinition((TypeDefinitionHandle)handle);
                // The name is the namespace, a dot and the simple name, matching the FullName form
                // of top-level types.
                return Tuple.Create(where, md.GetString(d.Namespace) + "." + md.GetString(d.Name));
            }
            // Any handle that is not a type definition is read as a type reference.
            var r = md.GetTypeReference((TypeReferenceHandle)handle);
            return Tuple.Create(where, md.GetString(r.Namespace) + "." + md.GetString(r.Name));
        }
    }
}
