using Xunit;

// The application's message list is shared by every data manager, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    using System.Linq;
    using TorneTec.Hbc.Data;
    using TorneTec.Hbc.Data.Management;

    /// <summary>The module as the data manager loads it, and what the tests ask of it.</summary>
    public static class Module
    {
        public const string Service = "torneTec_EIF_SWModule_dsEcuService";

        public static DataManager Loaded()
        {
            DataManager dataManager = new DataManager();
            dataManager.Load(typeof(torneTec.EIF.Datamanager.Application.dsECUService.Generator.dsEcuServiceGenerator).Assembly);
            return dataManager;
        }

        public static IGenerator<IObjectBase> Generator(this DataManager dataManager, string suffix)
        {
            return dataManager.Access.DataAspect.GetGenerator<IObjectBase>(Service + suffix);
        }

        /// <summary>The kernel's data of that name, as the data management hands it out.</summary>
        public static T Value<T>(this DataManager dataManager, string name, IObjectBase obj)
        {
            return dataManager.Access.DataAspect.GetDataAccessor<T>(name).GetValue(obj);
        }

        public static IObjectBase[] Targets(this DataManager dataManager, string relation, IObjectBase source)
        {
            return dataManager.Access.DataAspect.GetRelationAccessor(relation).GetTargets(source).ToArray();
        }

        /// <summary>A function named F at address 0x10, with Flags 0x05 and Type t.</summary>
        public static IObjectBase Function(this DataManager dataManager, string suffix)
        {
            return dataManager.Generator(suffix).Generate("F", 0x10UL, 0x05u, "t");
        }
    }
}
