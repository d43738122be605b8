namespace Tests
{
    using System.Collections.Generic;
    using System.Linq;
    using TorneTec.Hbc.Data;
    using TorneTec.Hbc.Data.Helpers.Misc;
    using TorneTec.Hbc.Data.Management;
    using TorneTec.Hbc.Data.Types;
    using torneTec.Common.Foundation.BasicDataStructureInterfaces;
    using torneTec.EIF.Messages.Definitions;
    using Xunit;
    using static Module;

    /// <summary>One test for each job of the module.</summary>
    public class JobTests
    {
        [Fact]
        public void LoadCreatesEveryGeneratorAndPropertySetAndReachesThemByName()
        {
            DataManager dataManager = Loaded();

            // The empty suffix stands for the name Service itself, the service generator.
            string[] generators = { "", "_Function_void_void", "_Function_void_UInt8", "_Function_void_UInt16", "_FunctionCall" };
            // Both sides are sorted, so the order in which Load met the attributed classes does
            // not matter, and a missing or extra name fails the test.
            Assert.Equal(generators.Select(name => Service + name).OrderBy(name => name), dataManager.Generators.Keys.OrderBy(name => name));
            foreach (string name in dataManager.Generators.Keys)
            {
                IGenerator<IObjectBase> generator = dataManager.Access.DataAspect.GetGenerator<IObjectBase>(name);
                // Assert.Same shows that Management returns the instance Load registered, not a
                // new kernel EntityGenerator, for every registered name.
                Assert.Same(dataManager.Generators[name], generator);
                // Each generator's ToString is expected to give back the name it was registered
                // under.
                Assert.Equal(name, generator.ToString());
            }
            string[] propertySets = { "", "_FunctionAble", "_FunctionCallAble", "_Function_void_void", "_Function_void_UInt8", "_Function_void_UInt16",
                "_FunctionCall_void_void", "_FunctionCall_void_UInt8", "_FunctionCall_void_UInt16", "_FunctionCall_ServiceFunctionAble" };
            Assert.Equal(propertySets.Select(name => Service + name).OrderBy(name => name), dataManager.PropertySets.Keys.OrderBy(name => name));
            Assert.NotNull(dataManager.GetDataAccessor<string>(Service + "_FunctionCall_void_UInt8", "ServiceInstance"));
            Assert.NotNull(dataManager.GetDataAccessor<uint>(Service, "ServiceID"));
        }

        [Fact]
        public void ServiceGeneratorMakesServicesWithServiceIdOne()
        {
            DataManager dataManager = Loaded();

            IObjectBase service = dataManager.Generator("").Generate();
            IObjectBase[] services = dataManager.Generator("").GenerateMultiple(3).ToArray();

            Assert.Equal(Service, dataManager.Value<string>("EntityTypeName", service));
            Assert.Equal(1u, dataManager.Value<uint>("ServiceID", service));
            // Distinct together with the filter counts 3 only if all three services are non-null,
            // differ from one another and differ from the single one made above.
            Assert.Equal(3, services.Distinct().Count(s => s != null && s != service));
        }

        [Fact]
        public void ServiceIdOfAServiceIsWrittenWithoutRangeCheck()
        {
            DataManager dataManager = Loaded();
            IObjectBase service = dataManager.Generator("").Generate();
            IDataAccessor<uint> serviceId = dataManager.GetDataAccessor<uint>(Service, "ServiceID");

            Assert.Equal(1u, serviceId.GetValue(service));
            // 70000 is above the UInt16 top of 65535, so acceptance here shows that the service's
            // ServiceID accessor applies no range check.
            Assert.NotSame(Result.Error, serviceId.SetValue(service, 70000));
            Assert.Equal(70000u, serviceId.GetValue(service));
        }

        [Theory]
        [InlineData("_Function_void_void")]
        [InlineData("_Function_void_UInt8")]
        [InlineData("_Function_void_UInt16")]
        public void FunctionGeneratorMakesFunctionsInItsThreeForms(string suffix)
        {
            DataManager dataManager = Loaded();
            IObjectBase[] owners = { dataManager.Generator("").Generate(), dataManager.Generator("").Generate() };

            // Three forms are tried: a name, address, flags and type; an existing function plus a
            // new address; and the first form with a list of owners.
            IObjectBase named = dataManager.Function(suffix);
            IObjectBase copied = dataManager.Generator(suffix).Generate(named, 0x20UL);
            IObjectBase owned = dataManager.Generator(suffix).Generate("G", 0x30UL, 0x07u, "u", new List<IObjectBase>(owners));

            Assert.Equal(Service + suffix, dataManager.Value<string>("EntityTypeName", named));
            Assert.Equal(new object[] { "F", 0x10UL, 0x05u, "t" }, Data(dataManager, named));
            // The copy keeps the source's Name, Flags and Type and takes only the new address
            // 0x20.
            Assert.Equal(new object[] { "F", 0x20UL, 0x05u, "t" }, Data(dataManager, copied));
            Assert.Equal(new object[] { "G", 0x30UL, 0x07u, "u" }, Data(dataManager, owned));
            // Each owner's Addressable targets are exactly the owned function, so neither the
            // named nor the copied function added any link.
            Assert.All(owners, owner => Assert.Equal(new[] { owned }, dataManager.Targets("torneTec_EIF_Addressable", owner)));
        }

        static object[] Data(DataManager dataManager, IObjectBase function)
        {
            // Order is Name, Address, Flags, Type, and each value keeps its type when boxed, which
            // is why the expected arrays use 0x10UL and 0x05u; a plain int 0x10 would not compare
            // equal.
            return new object[] { dataManager.Value<string>("Name", function), dataManager.Value<ulong>("Address", function),
                dataManager.Value<uint>("Flags", function), dataManager.Value<string>("Type", function) };
        }

        [Fact]
        public void CallGeneratorMakesACallOfThePrototype()
        {
            DataManager dataManager = Loaded();
            IObjectBase prototype = dataManager.Function("_Function_void_UInt8");

            IObjectBase call = dataManager.Generator("_FunctionCall").Generate(prototype, (byte)7);

            // Entity.TypeName is the call type picked from the prototype's parameter type, while
            // EntityTypeName below holds the prototype's own type name, so the two differ.
            Assert.Equal(Service + "_FunctionCall_void_UInt8", ((Entity)call).TypeName);
            Assert.Equal(7u, dataManager.Value<uint>("ServiceID", call));
            Assert.Equal("Service_7", dataManager.Value<string>("ServiceInstance", call));
            Assert.Equal(0x10UL, dataManager.Value<ulong>("Address", call));
            // The call's Flags are expected to be 0x84 even though the prototype's are 0x05, so
            // the value is not copied from the prototype.
            Assert.Equal(0x84u, dataManager.Value<uint>("Flags", call));
            Assert.Equal(Service + "_Function_void_UInt8", dataManager.Value<string>("EntityTypeName", call));
            Assert.Equal("F", dataManager.Value<string>("Name", call));
            // The Occurrence relation is expected to link the prototype to exactly this one call.
            Assert.Equal(new[] { call }, dataManager.Targets("torneTec_EIF_SWModule_Occurrence", prototype));
        }

        [Theory]
        [InlineData("UInt8", 255u)]
        [InlineData("UInt16", 65535u)]
        public void CallServiceIdIsKeptInRangeAndHeard(string type, uint top)
        {
            DataManager dataManager = Loaded();
            IObjectBase call = dataManager.Generator("_FunctionCall").Generate(dataManager.Function("_Function_void_" + type));
            string propertySet = Service + "_FunctionCall_void_" + type;
            IDataAccessor<uint> serviceId = dataManager.GetDataAccessor<uint>(propertySet, "ServiceID");
            IDataAccessor<string> serviceInstance = dataManager.GetDataAccessor<string>(propertySet, "ServiceInstance");
            int heard = 0;
            // The listener is kept in a variable so that the same delegate can be removed again
            // below.
            VoidFunctor<object, PropertyChangedEventArgs<IObjectBase, uint>> listener = (sender, args) => heard++;

            serviceId.Changed += listener;
            Assert.NotSame(Result.Error, serviceId.SetValue(call, top));
            // One above the top is refused with Result.Error and raises no Changed event.
            Assert.Same(Result.Error, serviceId.SetValue(call, top + 1));
            serviceId.Changed -= listener;
            // This write happens after unsubscribing, so heard is 1 only if the write of top was
            // heard and the refused one was not.
            serviceId.SetValue(call, 1);

            Assert.Equal(1u, serviceId.GetValue(call));
            Assert.Equal(1, heard);
            // The list is shared by every DataManager in the process and may hold messages from
            // other tests, so only the last one is checked.
            Message refusal = dataManager.Messages.Last();
            Assert.Equal((MessageType.Error, "Configuration"), (refusal.Type, refusal.Category));
            // For the UInt8 case the text reads "Invalid ServiceID value: '256'. The value must be
            // in the range: [1..255]."
            Assert.Equal($"Invalid ServiceID value: '{top + 1}'. The value must be in the range: [1..{top}].", refusal.Text);
            // ServiceInstance takes any string, and no message is checked for it.
            serviceInstance.SetValue(call, "Instance");
            Assert.Equal("Instance", serviceInstance.GetValue(call));
        }

        [Fact]
        public void CallableEntityIsOnlyMoveable()
        {
            DataManager dataManager = Loaded();
            // A plain service is used, not a call, so these three flags are expected to hold for
            // any entity read through this property set.
            IObjectBase entity = dataManager.Generator("").Generate();
            string propertySet = Service + "_FunctionCallAble";

            Assert.False(dataManager.GetDataAccessor<bool>(propertySet, "IsFunction").GetValue(entity));
            Assert.True(dataManager.GetDataAccessor<bool>(propertySet, "IsMoveable").GetValue(entity));
            Assert.False(dataManager.GetDataAccessor<bool>(propertySet, "IsForLibrary").GetValue(entity));
        }

        [Fact]
        public void NameOfAFunctionableEntityIsReadOnly()
        {
            DataManager dataManager = Loaded();
            IObjectBase function = dataManager.Function("_Function_void_void");
            IDataAccessor<string> name = dataManager.GetDataAccessor<string>(Service + "_FunctionAble", "Name");

            Assert.Equal("F", name.GetValue(function));
            // Result.Error is compared by reference, as it is a single shared instance; the stored
            // Name stays "F".
            Assert.Same(Result.Error, name.SetValue(function, "Renamed"));
            Assert.Equal("F", name.GetValue(function));
        }
    }
}
