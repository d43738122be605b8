/*
 * Creates Function_void_UInt16 objects from explicit values or from a prototype, and can link them
 * to addressable entities. Generate1 matches the arguments against ParameterSets and gathers name,
 * address, flags and type from args or from the prototype. It then creates a blank object through
 * the registered generator, writes the four values, and adds Addressable relations when an entity
 * list is supplied. GenerateMultiple1 repeats Generate1 with identical arguments. InitAccessors
 * must run after dataKernel is set, because every lookup goes through it.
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

    
    /// <summary>
    /// Generator for entities of type "torneTec_EIF_SWModule_dsEcuService_Function_void_UInt16".
    /// The string in the attribute, the generator lookup in InitAccessors and ToString must all
    /// stay the same.
    /// </summary>
    [GeneratorAttribute("torneTec_EIF_SWModule_dsEcuService_Function_void_UInt16")]
    public class dsEcuServiceFunctionVoidUInt16Generator: TorneTec.Hbc.Data.Helpers.Generator.GeneratorBase<TorneTec.Hbc.Data.IObjectBase>
    {
        
        private TorneTec.Hbc.Data.Access dataKernel;
        
        private TorneTec.Hbc.Data.IDataAccessor<string> datName;
        
        private TorneTec.Hbc.Data.IDataAccessor<ulong> datAddress;
        
        private TorneTec.Hbc.Data.IDataAccessor<uint> datFlags;
        
        private TorneTec.Hbc.Data.IDataAccessor<string> datType;
        
        private TorneTec.Hbc.Data.IDataAccessor<uint> datSvId;
        
        /// <summary>
        /// The registered generator for this same type name. Generate1 calls its argument-free
        /// Generate() to obtain the blank object it then fills.
        /// </summary>
        private TorneTec.Hbc.Data.IGenerator<TorneTec.Hbc.Data.IObjectBase> gen;
        
        private TorneTec.Hbc.Data.IObjectBase follower;
        
        private TorneTec.Hbc.Data.IObjectBase parent;
        
        /// <summary>
        /// Used only when the five-argument form supplies a list of entities.
        /// </summary>
        private TorneTec.Hbc.Data.IRelationAccessor iRelAddressable;
        
        public dsEcuServiceFunctionVoidUInt16Generator(TorneTec.Hbc.Data.Access dataKernel, TorneTec.Hbc.Data.IObjectBase parent, TorneTec.Hbc.Data.IObjectBase follower)
        {
            this.dataKernel = dataKernel;
            this.follower = follower;
            this.parent = parent;
            this.InitAccessors();
        }
        
        private void InitAccessors()
        {
            this.datName = dataKernel.DataAspect.GetDataAccessor<System.String>("Name");
            this.datAddress = dataKernel.DataAspect.GetDataAccessor<System.UInt64>("Address");
            this.datFlags = dataKernel.DataAspect.GetDataAccessor<System.UInt32>("Flags");
            this.datType = dataKernel.DataAspect.GetDataAccessor<System.String>("Type");
            this.datSvId = dataKernel.DataAspect.GetDataAccessor<System.UInt32>("ServiceID");
            this.gen = dataKernel.DataAspect.GetGenerator<TorneTec.Hbc.Data.IObjectBase>("torneTec_EIF_SWModule_dsEcuService_Function_void_UInt16");
            this.iRelAddressable = dataKernel.DataAspect.GetRelationAccessor("torneTec_EIF_Addressable");
        }
        
        /// <summary>
        /// This constructor leaves parent and follower null; Generate1 reads neither of them.
        /// </summary>
        public dsEcuServiceFunctionVoidUInt16Generator(IInitializationInfo initInfo)
        {
            dataKernel = initInfo.BaseAccess;
            this.InitAccessors();
        }
        
        /// <summary>
        /// Returns null when args match none of ParameterSets. Otherwise it returns a new object
        /// with Name, Address, Flags and Type set.
        /// </summary>
        public TorneTec.Hbc.Data.IObjectBase Generate1(System.Collections.IList args)
        {
            // The result is the index of the matching row in ParameterSets, so the switch cases
            // must stay in the same order as the rows.
            int n = ArgumentParser.CheckArgumentSchema(args, ParameterSets);
            if (n < 0)
            {
                return null;
            }
            // Placeholders only; every valid case below assigns all four values before they are
            // written.
            string svName = "";
            ulong svAddress = 0;
            uint svFlags = 0;
            string svType = "";
            IEnumerable<TorneTec.Hbc.Data.IObjectBase> svEntitiesAddressable = null;
            switch (n)
            {
                case 0:
                    svName = ((string)(args[0]));
                    svAddress = ((ulong)(args[1]));
                    svFlags = ((uint)(args[2]));
                    svType = ((string)(args[3]));
                    break;
                case 1:
                    // The prototype supplies Name, Flags and Type, but the address must come from
                    // args[1]. For example, (prototype, 0x1000UL) yields a copy of the prototype's
                    // name, flags and type at address 0x1000. Flags are copied unchanged here,
                    // unlike the masked copy made for call objects.
                    TorneTec.Hbc.Data.IObjectBase svPrototype = ((TorneTec.Hbc.Data.IObjectBase)(args[0]));
                    svName = datName.GetValue(svPrototype);
                    svAddress = ((ulong)(args[1]));
                    svFlags = datFlags.GetValue(svPrototype);
                    svType = datType.GetValue(svPrototype);
                    break;
                case 2:
                    svName = ((string)(args[0]));
                    svAddress = ((ulong)(args[1]));
                    svFlags = ((uint)(args[2]));
                    svType = ((string)(args[3]));
                    // Only this form sets svEntitiesAddressable; in the other forms it stays null
                    // and no relation is added.
                    svEntitiesAddressable = ((IEnumerable<TorneTec.Hbc.Data.IObjectBase>)(args[4]));
                    break;
                default:
                    return null;
            }
            // The object is created only after the arguments are parsed, so unmatched arguments
            // create nothing.
            TorneTec.Hbc.Data.IObjectBase obj = gen.Generate();
            datName.SetValue(obj, svName);
            datAddress.SetValue(obj, svAddress);
            datFlags.SetValue(obj, svFlags);
            datType.SetValue(obj, svType);
            // The whole collection is passed in one Add call, after the four values are set on
            // obj.
            if (svEntitiesAddressable != null) iRelAddressable.Add(svEntitiesAddressable, obj, null);
            return obj;
        }
        
        /// <summary>
        /// Each pass calls Generate1 with the same args, so the n objects share name, address,
        /// flags and type. A failed pass adds null, and the list always has n entries, or none for
        /// n of 0 or less.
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
            return "torneTec_EIF_SWModule_dsEcuService_Function_void_UInt16";
        }
        
        /// <summary>
        /// Rows 0 and 2 share their first four types, and row 2 adds the entity list. A
        /// four-element list such as ("F", 0x10UL, 0u, "T") corresponds to row 0, and the same
        /// values plus a list correspond to row 2.
        /// </summary>
        private static Type[][] ParameterSets = new Type[][] { 
                new Type[] { 
                        typeof(String), 
                        typeof(ulong), 
                        typeof(uint), 
                        typeof(String)}, 
                new Type[] { 
                        typeof(TorneTec.Hbc.Data.IObjectBase), 
                        typeof(ulong)}, 
                new Type[] { 
                        typeof(String), 
                        typeof(ulong), 
                        typeof(uint), 
                        typeof(String), 
                        typeof(IEnumerable<TorneTec.Hbc.Data.IObjectBase>)}};
    }
}
