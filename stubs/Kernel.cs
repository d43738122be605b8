// Stand-in for the data kernel of the data framework (TorneTec.Hbc.Data), the store behind
// IInitializationInfo.BaseAccess. The framework cannot be had here; this replacement was written
// from the module's calls alone.
namespace TorneTec.Hbc.Data
{
    using System.Collections.Generic;
    using TorneTec.Hbc.Data.CodeGenerator;
    using TorneTec.Hbc.Data.Helpers.KeyAccess;
    using torneTec.Common.Foundation.BasicDataStructures;

    /// <summary>
    /// Keeps one accessor and one relation for each name, so that every caller reads, writes and
    /// hears the same data.
    /// </summary>
    public class DataKernel : DataAspect
    {
        readonly Dictionary<string, object> accessors = new Dictionary<string, object>();

        readonly Dictionary<string, IRelationAccessor> relations = new Dictionary<string, IRelationAccessor>();

        public override IDataAccessor<T> GetDataAccessor<T>(string name)
        {
            if (!accessors.TryGetValue(name, out object accessor))
            {
                accessors.Add(name, accessor = new KeyedDataAccessor<T>());
            }
            return (IDataAccessor<T>)accessor;
        }

        /// <summary>A generator of new, empty entities of the type name.</summary>
        public override IGenerator<T> GetGenerator<T>(string name)
        {
            return (IGenerator<T>)new EntityGenerator(GetDataAccessor<string>("EntityTypeName"), name);
        }

        public override IRelationAccessor GetRelationAccessor(string name)
        {
            if (!relations.TryGetValue(name, out IRelationAccessor relation))
            {
                relations.Add(name, relation = new Relation());
            }
            return relation;
        }
    }
}

namespace TorneTec.Hbc.Data.Types
{
    /// <summary>An entity made by the kernel; its data is kept by the kernel's accessors.</summary>
    public class Entity : IObjectBase
    {
        public Entity(string typeName)
        {
            TypeName = typeName;
        }

        /// <summary>The entity type that the entity was made as.</summary>
        public string TypeName { get; }
    }
}

namespace TorneTec.Hbc.Data.Helpers.KeyAccess
{
    using System.Collections.Generic;
    using TorneTec.Hbc.Data.Helpers.Misc;
    using torneTec.Common.Foundation.BasicDataStructureInterfaces;

    /// <summary>The kernel's accessor of one name: the value of each entity, keyed by the entity.</summary>
    public class KeyedDataAccessor<T> : IDataAccessor<T>
    {
        readonly Dictionary<IObjectBase, T> values = new Dictionary<IObjectBase, T>();

        public event VoidFunctor<object, PropertyChangedEventArgs<IObjectBase, T>> Changed;

        public T GetValue(IObjectBase obj)
        {
            return values.TryGetValue(obj, out T value) ? value : default(T);
        }

        public IResult SetValue(IObjectBase obj, T value)
        {
            values[obj] = value;
            Changed?.Invoke(this, new PropertyChangedEventArgs<IObjectBase, T>());
            return Result.Success;
        }
    }
}

namespace torneTec.Common.Foundation.BasicDataStructures
{
    using System.Collections.Generic;
    using TorneTec.Hbc.Data;

    /// <summary>The kernel's relation of one name: the links from each source to its targets.</summary>
    public class Relation : IRelationAccessor
    {
        readonly Dictionary<IObjectBase, List<IObjectBase>> links = new Dictionary<IObjectBase, List<IObjectBase>>();

        public void Add(IObjectBase source, IObjectBase target, object data)
        {
            if (!links.TryGetValue(source, out List<IObjectBase> targets))
            {
                links.Add(source, targets = new List<IObjectBase>());
            }
            targets.Add(target);
        }

        public void Add(IEnumerable<IObjectBase> sources, IObjectBase target)
        {
            Add(sources, target, null);
        }

        public void Add(IEnumerable<IObjectBase> sources, IObjectBase target, object data)
        {
            foreach (IObjectBase source in sources)
            {
                Add(source, target, data);
            }
        }

        public IEnumerable<IObjectBase> GetTargets(IObjectBase source)
        {
            return links.TryGetValue(source, out List<IObjectBase> targets) ? targets : new List<IObjectBase>();
        }
    }
}

namespace TorneTec.Hbc.Data.CodeGenerator
{
    using System.Collections;
    using System.Collections.Generic;
    using TorneTec.Hbc.Data.Helpers.Generator;
    using TorneTec.Hbc.Data.Types;

    /// <summary>The kernel's base generator: new, empty entities with EntityTypeName set to its type name.</summary>
    public class EntityGenerator : GeneratorBase<IObjectBase>
    {
        readonly IDataAccessor<string> entityTypeName;

        readonly string typeName;

        public EntityGenerator(IDataAccessor<string> entityTypeName, string typeName)
        {
            this.entityTypeName = entityTypeName;
            this.typeName = typeName;
        }

        public override IEnumerable<IObjectBase> GenerateMultiple1(int n, IList args)
        {
            List<IObjectBase> entities = new List<IObjectBase>();
            for (int i = 0; i < n; i++)
            {
                Entity entity = new Entity(typeName);
                entityTypeName.SetValue(entity, typeName);
                entities.Add(entity);
            }
            return entities;
        }
    }
}
