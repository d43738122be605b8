// Stand-in for the data manager, the program that loads this module: it finds the module's
// classes by their attributes, creates them and hands out what they provide. The data manager
// cannot be had here; this replacement was written from the module's calls alone.
namespace TorneTec.Hbc.Data.Management
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using torneTec.EIF.Messages.Definitions;
    using EifObject = torneTec.EIF.Object.Object;

    public class DataManager : IInitializationInfo
    {
        readonly Dictionary<string, object> generators = new Dictionary<string, object>();

        readonly Dictionary<string, object> propertySets = new Dictionary<string, object>();

        public DataManager()
        {
            DataKernel kernel = new DataKernel();
            BaseAccess = new Access(kernel);
            Access = new Access(new Management(kernel, generators));
            EifObject root = EifObject.CreateObject<EifObject>("torneTec.EIF.ApplRoot");
            Messages = root.GetInterface<MessageList>();
            if (Messages == null)
            {
                root.AddInterface(Messages = new MessageList());
            }
        }

        public Access BaseAccess { get; }

        public Access Access { get; }

        /// <summary>The application's message list, which the application root offers as its IFMessages.</summary>
        public MessageList Messages { get; }

        public IReadOnlyDictionary<string, object> Generators => generators;

        public IReadOnlyDictionary<string, object> PropertySets => propertySets;

        /// <summary>Creates every generator and property set of the module; a class that fails to be created fails the load.</summary>
        public void Load(Assembly module)
        {
            foreach (Type type in module.GetTypes())
            {
                GeneratorAttribute generator = type.GetCustomAttribute<GeneratorAttribute>();
                if (generator != null)
                {
                    generators.Add(generator.Name, Activator.CreateInstance(type, (IInitializationInfo)this));
                }
                PropertySetAttribute propertySet = type.GetCustomAttribute<PropertySetAttribute>();
                if (propertySet != null)
                {
                    propertySets.Add(propertySet.Name, Activator.CreateInstance(type, (IInitializationInfo)this));
                }
            }
        }

        /// <summary>The accessor that the property set's provider of that name gives for an empty argument list.</summary>
        public IDataAccessor<T> GetDataAccessor<T>(string propertySet, string name)
        {
            object set = propertySets[propertySet];
            MethodInfo provider = set.GetType().GetMethods().First(method =>
                method.GetCustomAttribute<DataAccessorProviderAttribute>() is DataAccessorProviderAttribute attribute
                && (attribute.Name ?? method.Name) == name);
            return (IDataAccessor<T>)provider.Invoke(set, new object[] { new object[0] });
        }

        /// <summary>The data management: the module's generators, else the kernel's; the kernel's accessors and relations.</summary>
        class Management : DataAspect
        {
            readonly DataKernel kernel;

            readonly Dictionary<string, object> generators;

            public Management(DataKernel kernel, Dictionary<string, object> generators)
            {
                this.kernel = kernel;
                this.generators = generators;
            }

            public override IDataAccessor<T> GetDataAccessor<T>(string name)
            {
                return kernel.GetDataAccessor<T>(name);
            }

            public override IGenerator<T> GetGenerator<T>(string name)
            {
                return generators.TryGetValue(name, out object generator) ? (IGenerator<T>)generator : kernel.GetGenerator<T>(name);
            }

            public override IRelationAccessor GetRelationAccessor(string name)
            {
                return kernel.GetRelationAccessor(name);
            }
        }
    }
}
