/*
 * Tests for the rules that the module's data management enforces: ServiceID bounds and their error
 * messages, change events on ServiceID, generators that refuse arguments of the wrong shape, and
 * how the call generator chooses its type from a prototype. Each test loads a fresh DataManager
 * through Module.Loaded. It reaches generators and accessors by the Service prefix plus a suffix,
 * and builds its function prototypes with Module.Function.
 */
namespace Tests
{
    using System.Linq;
    using TorneTec.Hbc.Data;
    using TorneTec.Hbc.Data.Helpers.Misc;
    using TorneTec.Hbc.Data.Management;
    using TorneTec.Hbc.Data.Types;
    using torneTec.Common.Foundation.BasicDataStructureInterfaces;
    using Xunit;
    using static Module;

    /// <summary>The rules, branches and error paths that the jobs rest on.</summary>
    public class RuleTests
    {
        /// <summary>
        /// A UInt8 call accepts ServiceID 1 to 255 and a UInt16 call accepts 1 to 65535; 0 and the
        /// value one past each maximum are rejected.
        /// </summary>
        [Theory]
        [InlineData("UInt8", 0u, false)]
        [InlineData("UInt8", 1u, true)]
        [InlineData("UInt8", 255u, true)]
        [InlineData("UInt8", 256u, false)]
        [InlineData("UInt16", 0u, false)]
        [InlineData("UInt16", 1u, true)]
        [InlineData("UInt16", 65535u, true)]
        [InlineData("UInt16", 65536u, false)]
        public void CallServiceIdIsStoredOnlyWithinItsBounds(string type, uint value, bool stored)
        {
            DataManager dataManager = Loaded();
            IObjectBase call = dataManager.Generator("_FunctionCall").Generate(dataManager.Function("_Function_void_" + type));
            IDataAccessor<uint> serviceId = dataManager.GetDataAccessor<uint>(Service + "_FunctionCall_void_" + type, "ServiceID");
            // Seeding 7 first means a rejected write can be seen keeping the old value, and the
            // message count is taken after this seed write.
            serviceId.SetValue(call, 7);
            int messages = dataManager.Messages.Count;

            IResult result = serviceId.SetValue(call, value);

            Assert.Equal(stored ? value : 7u, serviceId.GetValue(call));
            Assert.Equal(stored, result != Result.Error);
            // A rejected write adds exactly one message; an accepted write adds none.
            Assert.Equal(stored ? messages : messages + 1, dataManager.Messages.Count);
            if (!stored)
            {
                // The upper bound in the message follows the call's type, so 256 on UInt8 reports
                // 255.
                string top = type == "UInt8" ? "255" : "65535";
                Assert.Equal($"Invalid ServiceID value: '{value}'. The value must be in the range: [1..{top}].", dataManager.Messages.Last().Text);
            }
        }

        /// <summary>
        /// The index is typed to match the prototype: a byte for UInt8 and a ushort for UInt16.
        /// </summary>
        [Theory]
        [InlineData("UInt8", (byte)3)]
        [InlineData("UInt16", (ushort)3)]
        public void CallServiceIdChangedHearsEveryWriteOnlyWhileSubscribed(string type, object index)
        {
            DataManager dataManager = Loaded();
            IObjectBase prototype = dataManager.Function("_Function_void_" + type);
            string propertySet = Service + "_FunctionCall_void_" + type;
            IDataAccessor<uint> serviceId = dataManager.GetDataAccessor<uint>(propertySet, "ServiceID");
            int first = 0, second = 0;
            VoidFunctor<object, PropertyChangedEventArgs<IObjectBase, uint>> firstListener = (sender, args) => first++;
            VoidFunctor<object, PropertyChangedEventArgs<IObjectBase, uint>> secondListener = (sender, args) => second++;

            serviceId.Changed += firstListener;
            IObjectBase call = dataManager.Generator("_FunctionCall").Generate(prototype, index);
            // This write goes through a second accessor fetched by the same names, yet the first
            // listener still hears it. Together with the write made by generating the call, that
            // gives first its count of 2.
            dataManager.GetDataAccessor<uint>(propertySet, "ServiceID").SetValue(call, 9);
            serviceId.Changed -= firstListener;
            serviceId.Changed += secondListener;
            // Only this write happens while the second listener is subscribed, so second ends at 1
            // and first stays at 2.
            serviceId.SetValue(call, 10);

            Assert.Equal(2, first);
            Assert.Equal(1, second);
        }

        /// <summary>
        /// Each argument list differs from what its generator takes: an int where the service
        /// generator gets nothing, an int flag instead of uint, a uint address instead of ulong, a
        /// null name, and a string instead of a prototype.
        /// </summary>
        [Theory]
        [InlineData("", new object[] { 1 })]
        [InlineData("_Function_void_void", new object[] { "F", 0x10UL, 5, "t" })]
        [InlineData("_Function_void_UInt8", new object[] { "F", 0x10u, 5u, "t" })]
        [InlineData("_Function_void_UInt16", new object[] { null, 0x10UL, 5u, "t" })]
        [InlineData("_FunctionCall", new object[] { "F" })]
        public void GeneratorGivesNullForArgumentsOfAnotherShape(string suffix, object[] args)
        {
            DataManager dataManager = Loaded();

            Assert.Null(dataManager.Generator(suffix).Generate(args));
            // GenerateMultiple gives one null for each of the 2 requested objects.
            Assert.Equal(new IObjectBase[] { null, null }, dataManager.Generator(suffix).GenerateMultiple(2, args));
        }

        /// <summary>
        /// Without an index, a UInt8 call gets ServiceID 0 and instance "Service_0". Index 300
        /// gives "Service_300", and a void prototype ignores its index and leaves the instance
        /// null.
        /// </summary>
        [Theory]
        [InlineData("_Function_void_UInt8", null, "_FunctionCall_void_UInt8", 0u, "Service_0")]
        [InlineData("_Function_void_UInt16", (ushort)300, "_FunctionCall_void_UInt16", 300u, "Service_300")]
        [InlineData("_Function_void_void", (byte)3, "_FunctionCall_void_void", 0u, null)]
        public void CallGeneratorPicksTheCallTypeAndServiceFieldsByPrototype(string function, object index, string callType, uint serviceId, string instance)
        {
            DataManager dataManager = Loaded();
            IObjectBase prototype = dataManager.Function(function);

            // A null index selects the overload that takes only the prototype.
            IObjectBase call = index == null
                ? dataManager.Generator("_FunctionCall").Generate(prototype)
                : dataManager.Generator("_FunctionCall").Generate(prototype, index);

            Assert.Equal(Service + callType, ((Entity)call).TypeName);
            Assert.Equal(serviceId, dataManager.Value<uint>("ServiceID", call));
            Assert.Equal(instance, dataManager.Value<string>("ServiceInstance", call));
        }

        [Fact]
        public void CallGeneratorGivesNullForAPrototypeOfAnotherTypeOrIndex()
        {
            DataManager dataManager = Loaded();
            IObjectBase service = dataManager.Generator("").Generate();
            IObjectBase function = dataManager.Function("_Function_void_UInt8");

            Assert.Null(dataManager.Generator("_FunctionCall").Generate(service));
            // A refused generation leaves no Occurrence target on the object passed as prototype.
            Assert.Empty(dataManager.Targets("torneTec_EIF_SWModule_Occurrence", service));
            // The int 7 is not the byte index that the UInt8 prototype takes.
            Assert.Null(dataManager.Generator("_FunctionCall").Generate(function, 7));
            Assert.Empty(dataManager.Targets("torneTec_EIF_SWModule_Occurrence", function));
        }
    }
}
