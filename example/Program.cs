// Does the data manager's part and no more: creates the DataManager, loads the module with
// DataManager.Load, and runs each job of the module once through the generators and accessors
// that the load made reachable, printing what comes back.
using System;
using System.Collections.Generic;
using System.Linq;
using TorneTec.Hbc.Data;
using TorneTec.Hbc.Data.Helpers.Misc;
using TorneTec.Hbc.Data.Management;
using TorneTec.Hbc.Data.Types;
using torneTec.EIF.Datamanager.Application.dsECUService.Generator;
using torneTec.EIF.Messages.Definitions;

// The root name of the module; each other generator and property set is registered as this string
// plus a suffix such as "_FunctionCall".
const string Service = "torneTec_EIF_SWModule_dsEcuService";
DataManager dataManager = new DataManager();
// Load creates each class in the assembly that carries GeneratorAttribute or PropertySetAttribute,
// keyed by the attribute's name; a repeated name makes Dictionary.Add throw, and the load fails.
dataManager.Load(typeof(dsEcuServiceGenerator).Assembly);
// A name that Load registered gives the module's generator, and any other name gives the kernel's
// empty-entity generator; accessors and relations come from the kernel in both cases.
DataAspect data = dataManager.Access.DataAspect;
// The kernel keeps one accessor per name, so these two see every value that any caller writes
// under these names.
IDataAccessor<string> entityTypeName = data.GetDataAccessor<string>("EntityTypeName");
IDataAccessor<uint> flags = data.GetDataAccessor<uint>("Flags");
// Result.Error is a single shared instance, so a reference comparison tells a refused write from
// any other result.
string Written(IResult result) => result == Result.Error ? "refused" : "stored";

// A service and its ServiceID.
IObjectBase service = data.GetGenerator<IObjectBase>(Service).Generate();
// Finds the method on the property set registered as Service whose DataAccessorProvider name, or
// else method name, is "ServiceID", and invokes it with an empty argument list; if no method
// matches, First throws.
IDataAccessor<uint> serviceId = dataManager.GetDataAccessor<uint>(Service, "ServiceID");
Console.WriteLine($"new service: {entityTypeName.GetValue(service)}, ServiceID {serviceId.GetValue(service)}");
// 70000 is above the UInt16 range, yet JobTests expects this write to be stored and read back
// unchanged.
Console.WriteLine($"service ServiceID 70000 {Written(serviceId.SetValue(service, 70000))}, read back {serviceId.GetValue(service)}");

// A function of each type; the UInt16 one owned by the service.
IObjectBase functionVoid = data.GetGenerator<IObjectBase>(Service + "_Function_void_void").Generate("Reset", 0x1000UL, 0x05u, "void(void)");
// Given an existing function and an address, the generator is expected to copy the Name, Flags and
// Type from that function, so this one is also named "Reset".
IObjectBase functionUInt8 = data.GetGenerator<IObjectBase>(Service + "_Function_void_UInt8").Generate(functionVoid, 0x2000UL);
// The list's entries become owners: each is linked to the new function in
// torneTec_EIF_Addressable, which the check below reads.
IObjectBase functionUInt16 = data.GetGenerator<IObjectBase>(Service + "_Function_void_UInt16")
    .Generate("Write", 0x3000UL, 0x05u, "void(UInt16)", new List<IObjectBase> { service });
foreach (IObjectBase function in new[] { functionVoid, functionUInt8, functionUInt16 })
{
    Console.WriteLine($"new function: {entityTypeName.GetValue(function)}, Name {data.GetDataAccessor<string>("Name").GetValue(function)}");
}
// GetTargets gives an empty list for a source with no links, so Contains returns false rather than
// throwing.
bool addressable = data.GetRelationAccessor("torneTec_EIF_Addressable").GetTargets(service).Contains(functionUInt16);
Console.WriteLine($"service linked to the UInt16 function in torneTec_EIF_Addressable: {addressable}");

// A call of each function.
IGenerator<IObjectBase> callGenerator = data.GetGenerator<IObjectBase>(Service + "_FunctionCall");
// A single call generator serves all three prototypes. The call's type is picked from the
// prototype's parameter type, and any extra argument takes that type: a byte here, a ushort below.
IObjectBase callVoid = callGenerator.Generate(functionVoid);
IObjectBase callUInt8 = callGenerator.Generate(functionUInt8, (byte)7);
// Checks each job of the dsEcuService module through a loaded DataManager, using Service, Loaded,
// Generator, Function, Value and Targets from the statically imported Module. Most tests make
// entities with the module's generators, then read them back through kernel accessors by plain
// name, or through a property set's own accessors got from DataManager.GetDataAccessor. The
// Function helper is expected to give a function named "F" at address 0x10 with Flags 0x05 and
// Type "t", and later asserts compare against those values. Message lists are shared, because
// every DataManager takes its list from the one application root object named
// "torneTec.EIF.ApplRoot".
IObjectBase callUInt16 = callGenerator.Generate(functionUInt16, (ushort)300);
foreach (IObjectBase call in new[] { callVoid, callUInt8, callUInt16 })
{
    // The cast works only for kernel Entity objects. TypeName gives the call type, while
    // EntityTypeName is expected to hold the prototype's type name.
    Console.WriteLine($"new call: {((Entity)call).TypeName}, EntityTypeName {entityTypeName.GetValue(call)}, Flags 0x{flags.GetValue(call):X2}");
}
IDataAccessor<uint> serviceIdUInt8 = dataManager.GetDataAccessor<uint>(Service + "_FunctionCall_void_UInt8", "ServiceID");
IDataAccessor<string> instanceUInt8 = dataManager.GetDataAccessor<string>(Service + "_FunctionCall_void_UInt8", "ServiceInstance");
// The Occurrence relation links a prototype to each call made from it.
bool occurrence = data.GetRelationAccessor("torneTec_EIF_SWModule_Occurrence").GetTargets(functionUInt8).Contains(callUInt8);
Console.WriteLine($"UInt8 call from index 7: ServiceID {serviceIdUInt8.GetValue(callUInt8)}, ServiceInstance \"{instanceUInt8.GetValue(callUInt8)}\", "
    + $"Flags 0x{flags.GetValue(callUInt8):X2} from the prototype's 0x{flags.GetValue(functionUInt8):X2}, Occurrence link: {occurrence}");

// The ServiceID range of the calls, with a Changed subscriber on the UInt8 one.
int heard = 0;
// The subscription is never removed, so every later change through this accessor counts.
serviceIdUInt8.Changed += (sender, args) => heard++;
// 200 lies in [1..255], so it is stored and heard once.
Console.WriteLine($"UInt8 call ServiceID 200 {Written(serviceIdUInt8.SetValue(callUInt8, 200))}, read back {serviceIdUInt8.GetValue(callUInt8)}");
// 300 is above the UInt8 top of 255: the write returns Result.Error, the value stays 200 and an
// Error message is added to Messages.
Console.WriteLine($"UInt8 call ServiceID 300 {Written(serviceIdUInt8.SetValue(callUInt8, 300))}, read back {serviceIdUInt8.GetValue(callUInt8)}");
Console.WriteLine($"UInt8 call Changed heard {heard} time(s) while subscribed");
IDataAccessor<uint> serviceIdUInt16 = dataManager.GetDataAccessor<uint>(Service + "_FunctionCall_void_UInt16", "ServiceID");
// 65535 is the UInt16 top, so it is stored.
Console.WriteLine($"UInt16 call ServiceID 65535 {Written(serviceIdUInt16.SetValue(callUInt16, 65535))}, read back {serviceIdUInt16.GetValue(callUInt16)}");
// The refusal text gives the range as [1..65535], so 0 falls outside it.
Console.WriteLine($"UInt16 call ServiceID 0 {Written(serviceIdUInt16.SetValue(callUInt16, 0))}, read back {serviceIdUInt16.GetValue(callUInt16)}");
// The list belongs to the application root, which all DataManagers share, and holds messages in
// the order they were added.
foreach (Message message in dataManager.Messages)
{
    Console.WriteLine($"   message: {message.Type} [{message.Category}] {message.Text}");
}

// What a callable entity may do; the read-only name of a functionable entity.
string callAble = Service + "_FunctionCallAble";
// The tests expect false, true and false for these three flags.
Console.WriteLine($"callable IsFunction {dataManager.GetDataAccessor<bool>(callAble, "IsFunction").GetValue(callUInt8)}, "
    + $"IsMoveable {dataManager.GetDataAccessor<bool>(callAble, "IsMoveable").GetValue(callUInt8)}, "
    + $"IsForLibrary {dataManager.GetDataAccessor<bool>(callAble, "IsForLibrary").GetValue(callUInt8)}");
IDataAccessor<string> name = dataManager.GetDataAccessor<string>(Service + "_FunctionAble", "Name");
// The FunctionAble Name accessor is expected to refuse the write, so "Write" is read back.
Console.WriteLine($"functionable Name \"Renamed\" {Written(name.SetValue(functionUInt16, "Renamed"))}, read back \"{name.GetValue(functionUInt16)}\"");
