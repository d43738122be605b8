namespace Tests
{
    using System.Linq;
    using TorneTec.Hbc.Data;
    using TorneTec.Hbc.Data.Management;
    using Xunit;

    public class LoadTests
    {
        const string Service = "torneTec_EIF_SWModule_dsEcuService";

        /// <summary>The data manager as it loads the module.</summary>
        public static DataManager Loaded()
        {
            DataManager dataManager = new DataManager();
            dataManager.Load(typeof(torneTec.EIF.Datamanager.Application.dsECUService.Generator.dsEcuServiceGenerator).Assembly);
            return dataManager;
        }

        [Fact]
        public void LoadCreatesEveryGeneratorAndPropertySetAndReachesThemByName()
        {
            DataManager dataManager = Loaded();

            string[] generators = { "", "_Function_void_void", "_Function_void_UInt8", "_Function_void_UInt16", "_FunctionCall" };
            Assert.Equal(generators.Select(name => Service + name).OrderBy(name => name), dataManager.Generators.Keys.OrderBy(name => name));
            foreach (string name in dataManager.Generators.Keys)
            {
                IGenerator<IObjectBase> generator = dataManager.Access.DataAspect.GetGenerator<IObjectBase>(name);
                Assert.Same(dataManager.Generators[name], generator);
                Assert.Equal(name, generator.ToString());
            }
            string[] propertySets = { "", "_FunctionAble", "_FunctionCallAble", "_Function_void_void", "_Function_void_UInt8", "_Function_void_UInt16",
                "_FunctionCall_void_void", "_FunctionCall_void_UInt8", "_FunctionCall_void_UInt16", "_FunctionCall_ServiceFunctionAble" };
            Assert.Equal(propertySets.Select(name => Service + name).OrderBy(name => name), dataManager.PropertySets.Keys.OrderBy(name => name));

            Assert.NotNull(dataManager.GetDataAccessor<string>(Service + "_FunctionCall_void_UInt8", "ServiceInstance"));
            Assert.NotNull(dataManager.GetDataAccessor<uint>(Service, "ServiceID"));
        }
    }
}
