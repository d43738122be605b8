// Stand-in for the data management of the data framework (TorneTec.Hbc.Data.Management): the
// attributes that the data manager finds a module's classes by, and what it creates them with.
// The framework cannot be had here; this replacement was written from the module's calls alone.
namespace TorneTec.Hbc.Data.Management
{
    using System;

    /// <summary>What a module's class is created with: the data kernel and the data management.</summary>
    public interface IInitializationInfo
    {
        Access BaseAccess { get; }

        Access Access { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class PropertySetAttribute : Attribute
    {
        public PropertySetAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class GeneratorAttribute : Attribute
    {
        public GeneratorAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    /// <summary>Marks a method that gives a data accessor; without a name, the method's name is the accessor's.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class DataAccessorProviderAttribute : Attribute
    {
        public DataAccessorProviderAttribute()
        {
        }

        public DataAccessorProviderAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
