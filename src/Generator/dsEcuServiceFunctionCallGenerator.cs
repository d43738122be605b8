/*
 * Creates function-call objects from a function prototype. Generate1 checks the arguments against
 * ParameterSets and picks the call generator that matches the prototype's EntityTypeName. It then
 * copies Address, EntityTypeName and Name from the prototype, derives Flags, and links prototype
 * and call through the Occurrence relation. For UInt8 and UInt16 prototypes it also sets ServiceID
 * and a ServiceInstance name from the optional index. GenerateMultiple1 repeats Generate1 with the
 * same arguments. Both constructors fill the accessors through InitAccessors after dataKernel is
 * set.
 */
using torneTec.EIF.Tools;
namespace torneTec.EIF.Datamanager.Application.dsECUService.Generator
{
    using System;
    using System.CodeDom;
    using System.Collections;
    using System.Collections.Generic;
    
    using torneTec.Common.Foundation;
    using torneTec.Common.Foundation.BasicDataStructureInterfaces;
    using torneTec.Common.Foundation.BasicDataStructures;
    
    using TorneTec.Hbc.Data;
    using TorneTec.Hbc.Data.CodeGenerator;
    using TorneTec.Hbc.Data.Helpers;
    
    using TorneTec.Hbc.Data.Management;    
    
    using TorneTec.Hbc.Data.Helpers.KeyAccess;    
    
    using TorneTec.Hbc.Data.Types;    

    
    [GeneratorAttribute("torneTec_EIF_SWModule_dsEcuService_FunctionCall")]
    public class dsEcuServiceFunctionCallGenerator: TorneTec.Hbc.Data.Helpers.Generator.GeneratorBase<TorneTec.Hbc.Data.IObjectBase>
    {
        
        private TorneTec.Hbc.Data.Access dataKernel;
        
        private TorneTec.Hbc.Data.IDataAccessor<ulong> datAddress;
        
        private TorneTec.Hbc.Data.IDataAccessor<uint> datFlags;
        
        private TorneTec.Hbc.Data.IDataAccessor<uint> datSvId;
        
        private TorneTec.Hbc.Data.IDataAccessor<string> datEntityType;
        
        private TorneTec.Hbc.Data.IDataAccessor<string> iDatName;

        private TorneTec.Hbc.Data.IDataAccessor<string> iDatServiceInstance;
        
        private TorneTec.Hbc.Data.IRelationAccessor iRelOccurrence;
        
        private TorneTec.Hbc.Data.IObjectBase follower;
        
        private TorneTec.Hbc.Data.IObjectBase parent;
        
        public dsEcuServiceFunctionCallGenerator(TorneTec.Hbc.Data.Access dataKernel, TorneTec.Hbc.Data.IObjectBase parent, TorneTec.Hbc.Data.IObjectBase follower)
        {
            this.dataKernel = dataKernel;
            this.follower = follower;
            this.parent = parent;
            this.InitAccessors();
        }
        
        private void InitAccessors()
        {
            this.datAddress = dataKernel.DataAspect.GetDataAccessor<System.UInt64>("Address");
            this.datFlags = dataKernel.DataAspect.GetDataAccessor<System.UInt32>("Flags");
            this.datSvId = dataKernel.DataAspect.GetDataAccessor<System.UInt32>("ServiceID");
            this.datEntityType = dataKernel.DataAspect.GetDataAccessor<System.String>("EntityTypeName");
            this.iDatServiceInstance = dataKernel.DataAspect.GetDataAccessor<System.String>("ServiceInstance");
            this.iDatName = dataKernel.DataAspect.GetDataAccessor<System.String>("Name");
            this.iRelOccurrence = dataKernel.DataAspect.GetRelationAccessor("torneTec_EIF_SWModule_Occurrence");
        }
        
        /// <summary>
        /// This constructor leaves parent and follower null; Generate1 does not read either of
        /// them.
        /// </summary>
        public dsEcuServiceFunctionCallGenerator(IInitializationInfo initInfo)
        {
            dataKernel = initInfo.BaseAccess;
            this.InitAccessors();
        }
        
        public TorneTec.Hbc.Data.IObjectBase Generate1(System.Collections.IList args)
        {
            // The index matches the ParameterSets rows: 0 is prototype only, 1 is prototype plus a
            // byte, and 2 is prototype plus a ushort.
            int n = ArgumentParser.CheckArgumentSchema(args, ParameterSets);
            // A negative index means no row matched, so nothing is created and null is returned.
            if (n < 0)
            {
                return null;
            }
            TorneTec.Hbc.Data.IObjectBase svPrototype = null;
            // Stays 0 when only the prototype is given. A UInt8 or UInt16 prototype without an
            // index therefore gets ServiceID 0 and ServiceInstance "Service_0".
            uint svObjectIndex = 0;
            switch (n)
            {
                case 0:
                    svPrototype = ((TorneTec.Hbc.Data.IObjectBase)(args[0]));
                    break;
                case 1:
                    svPrototype = ((TorneTec.Hbc.Data.IObjectBase)(args[0]));
                    // The byte is widened to uint, so (byte)7 becomes 7.
                    svObjectIndex = ((byte)(args[1]));
                    break;
                case 2:
                    svPrototype = ((TorneTec.Hbc.Data.IObjectBase)(args[0]));
                    // A ushort allows indices up to 65535; for example, 300 gives ServiceID 300
                    // and "Service_300".
                    svObjectIndex = ((ushort)(args[1]));
                    break;
                default:
                    return null;
            }
            TorneTec.Hbc.Data.IObjectBase obj = null;
            // Dispatches on the prototype's EntityTypeName. Any other type name returns null
            // before anything is created. The void_void branch ignores svObjectIndex.
            switch (datEntityType.GetValue(svPrototype))
            {
                case "torneTec_EIF_SWModule_dsEcuService_Function_void_void":
                    obj = dataKernel.DataAspect.GetGenerator<TorneTec.Hbc.Data.IObjectBase>("torneTec_EIF_SWModule_dsEcuService_FunctionCall_void_void").Generate();
                    break;
                case "torneTec_EIF_SWModule_dsEcuService_Function_void_UInt8":
                    obj = dataKernel.DataAspect.GetGenerator<TorneTec.Hbc.Data.IObjectBase>("torneTec_EIF_SWModule_dsEcuService_FunctionCall_void_UInt8").Generate();
                    datSvId.SetValue(obj, svObjectIndex);
                    // An index of 7 gives the instance name "Service_7".
                    iDatServiceInstance.SetValue(obj, "Service_" + svObjectIndex.ToString());
                    break;
                case "torneTec_EIF_SWModule_dsEcuService_Function_void_UInt16":
                    obj = dataKernel.DataAspect.GetGenerator<TorneTec.Hbc.Data.IObjectBase>("torneTec_EIF_SWModule_dsEcuService_FunctionCall_void_UInt16").Generate();
                    datSvId.SetValue(obj, svObjectIndex);
                    iDatServiceInstance.SetValue(obj, "Service_" + svObjectIndex.ToString());
                    break;
                default:
                    return null;
            }
            // These copies run after whichever branch created obj, so every call object gets them.
            datAddress.SetValue(obj, datAddress.GetValue(svPrototype));
            // Clears bit 0 and sets bit 7. For example, prototype flags 0x05 become (0x05 & ~1) |
            // 0x80 = 0x84.
            datFlags.SetValue(obj, (datFlags.GetValue(svPrototype) & ~1u) | 128u);
            iRelOccurrence.Add(svPrototype, obj, null);
            // Overwrites the call object's EntityTypeName with the prototype's own value, which is
            // a Function_... name.
            datEntityType.SetValue(obj, datEntityType.GetValue(svPrototype));
            iDatName.SetValue(obj, iDatName.GetValue(svPrototype));
            return obj;
        }
        
        /// <summary>
        /// Each pass calls Generate1 with the same args, so all n objects carry the same ServiceID
        /// and ServiceInstance. A failed pass adds a null entry, so the list always holds n items,
        /// or none when n is 0 or less.
        /// </summary>
        public override IEnumerable<TorneTec.Hbc.Data.IObjectBase> GenerateMultiple1(int n, IList args)
        {
            List<TorneTec.Hbc.Data.IObjectBase> r = new List<TorneTec.Hbc.Data.IObjectBase>();
            for (int i = 0; i < n; i++)
            {
                r.Add(Generate1(args));
            }
            return r;
        }
        
        public override string ToString()
        {
            return "torneTec_EIF_SWModule_dsEcuService_FunctionCall";
        }

        /// <summary>
        /// The row order fixes the index that Generate1 switches on. For example, (prototype,
        /// (byte)3) corresponds to row 1.
        /// </summary>
        private static Type[][] ParameterSets = new Type[][] { 
                new Type[] { 
                        typeof(TorneTec.Hbc.Data.IObjectBase)}, 
                new Type[] { 
                        typeof(TorneTec.Hbc.Data.IObjectBase), 
                        typeof(byte)}, 
                new Type[] { 
                        typeof(TorneTec.Hbc.Data.IObjectBase), 
                        typeof(ushort)}};
    }
}
