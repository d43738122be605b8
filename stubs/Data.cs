// Stand-in for the data framework (TorneTec.Hbc.Data) that the module is written against. The
// framework cannot be had here; this replacement was written from the module's calls alone.
namespace TorneTec.Hbc.Data
{
    using System.Collections.Generic;
    using torneTec.Common.Foundation.BasicDataStructureInterfaces;

    /// <summary>An entity of the data model.</summary>
    public interface IObjectBase
    {
    }

    /// <summary>The outcome of a write.</summary>
    public interface IResult
    {
    }

    public class PropertyChangedEventArgs<TObject, TValue>
    {
    }

    public interface IDataAccessor<T>
    {
        T GetValue(IObjectBase obj);

        IResult SetValue(IObjectBase obj, T value);

        event VoidFunctor<object, PropertyChangedEventArgs<IObjectBase, T>> Changed;
    }

    public interface IGenerator<T>
    {
        T Generate(params object[] args);

        IEnumerable<T> GenerateMultiple(int n, params object[] args);
    }

    public interface IRelationAccessor
    {
        void Add(IObjectBase source, IObjectBase target, object data);

        void Add(IEnumerable<IObjectBase> sources, IObjectBase target);

        void Add(IEnumerable<IObjectBase> sources, IObjectBase target, object data);

        /// <summary>The targets that are linked from source, in the order they were added.</summary>
        IEnumerable<IObjectBase> GetTargets(IObjectBase source);
    }

    /// <summary>What a data access offers: accessors, generators and relations by name.</summary>
    public abstract class DataAspect
    {
        public abstract IDataAccessor<T> GetDataAccessor<T>(string name);

        public abstract IGenerator<T> GetGenerator<T>(string name);

        public abstract IRelationAccessor GetRelationAccessor(string name);
    }

    public class Access
    {
        public Access(DataAspect dataAspect)
        {
            DataAspect = dataAspect;
        }

        public DataAspect DataAspect { get; }
    }
}
