// Stand-in for the helpers of the data framework (TorneTec.Hbc.Data.Helpers.*) and the
// framework's delegates (torneTec.Common.Foundation.BasicDataStructureInterfaces). The framework
// cannot be had here; this replacement was written from the module's calls alone.
namespace torneTec.Common.Foundation.BasicDataStructureInterfaces
{
    public delegate void VoidFunctor<T1, T2>(T1 arg1, T2 arg2);
}

namespace TorneTec.Hbc.Data.Helpers.Function
{
    public delegate void VoidFunctor<T>(T arg);
}

namespace TorneTec.Hbc.Data.Helpers.Misc
{
    public sealed class Result : IResult
    {
        public static readonly Result Success = new Result();

        public static readonly Result Error = new Result();

        Result()
        {
        }
    }
}

namespace TorneTec.Hbc.Data.Helpers.Generator
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>A generator that answers every request through GenerateMultiple1.</summary>
    public abstract class GeneratorBase<T> : IGenerator<T>
    {
        public T Generate(params object[] args)
        {
            return GenerateMultiple1(1, args).Single();
        }

        public IEnumerable<T> GenerateMultiple(int n, params object[] args)
        {
            return GenerateMultiple1(n, args);
        }

        public abstract IEnumerable<T> GenerateMultiple1(int n, IList args);
    }
}

namespace TorneTec.Hbc.Data.Helpers.DataAccessor
{
    using System;
    using TorneTec.Hbc.Data.Helpers.Function;
    using TorneTec.Hbc.Data.Helpers.Misc;
    using torneTec.Common.Foundation.BasicDataStructureInterfaces;

    public enum SettableFunctions
    {
        ReadOnly,
        Writable
    }

    /// <summary>Passes reads, writes and Changed to an inner accessor; refuses writes while ReadOnly.</summary>
    public class SimpleDecoratorDataAccessor<T> : IDataAccessor<T>
    {
        readonly IDataAccessor<T> inner;

        public SimpleDecoratorDataAccessor(IDataAccessor<T> inner)
        {
            this.inner = inner;
        }

        public SettableFunctions SettableFunction { get; set; }

        public event VoidFunctor<object, PropertyChangedEventArgs<IObjectBase, T>> Changed
        {
            add { inner.Changed += value; }
            remove { inner.Changed -= value; }
        }

        public T GetValue(IObjectBase obj)
        {
            return inner.GetValue(obj);
        }

        public IResult SetValue(IObjectBase obj, T value)
        {
            return SettableFunction == SettableFunctions.Writable ? inner.SetValue(obj, value) : Result.Error;
        }
    }

    /// <summary>
    /// Connects the source of an accessor's changes when its first subscriber comes, and
    /// disconnects it when its last subscriber leaves.
    /// </summary>
    public class ChangedWrapper
    {
        public VoidFunctor<object> ConnectFunctor { get; set; }

        public VoidFunctor<object> UnConnectFunctor { get; set; }
    }

    /// <summary>An accessor whose reads and writes are the given functions.</summary>
    public class FunctorBasedDataAccessor<T> : IDataAccessor<T>
    {
        readonly Func<IObjectBase, T> getter;

        readonly Func<IObjectBase, T, IResult> setter;

        VoidFunctor<object, PropertyChangedEventArgs<IObjectBase, T>> changed;

        public FunctorBasedDataAccessor(Func<IObjectBase, T> getter)
            : this(getter, null)
        {
        }

        public FunctorBasedDataAccessor(Func<IObjectBase, T> getter, Func<IObjectBase, T, IResult> setter)
        {
            this.getter = getter;
            this.setter = setter;
        }

        public ChangedWrapper ChangedWrapper { get; } = new ChangedWrapper();

        public event VoidFunctor<object, PropertyChangedEventArgs<IObjectBase, T>> Changed
        {
            add
            {
                bool first = changed == null;
                changed += value;
                if (first && changed != null)
                {
                    ChangedWrapper.ConnectFunctor?.Invoke(this);
                }
            }
            remove
            {
                bool subscribed = changed != null;
                changed -= value;
                if (subscribed && changed == null)
                {
                    ChangedWrapper.UnConnectFunctor?.Invoke(this);
                }
            }
        }

        public T GetValue(IObjectBase obj)
        {
            return getter(obj);
        }

        public IResult SetValue(IObjectBase obj, T value)
        {
            return setter == null ? Result.Error : setter(obj, value);
        }

        public void RaiseEvent(PropertyChangedEventArgs<IObjectBase, T> args)
        {
            changed?.Invoke(this, args);
        }
    }
}
