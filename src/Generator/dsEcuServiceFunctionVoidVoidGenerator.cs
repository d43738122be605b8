/*
 * Generates dsEcuService void/void function objects. Generate1 matches args against three schemas
 * and fills Name, Address, Flags and Type on an object from the kernel generator; for the third
 * schema it also adds the object to the Addressable relation. The second schema reuses the name,
 * flags and type of a given object, while the address still comes from args. Both constructors set
 * dataKernel first because InitAccessors resolves every accessor, the generator and the relation
 * accessor through it. GenerateMultiple1 simply repeats Generate1.
 */
namespace torneTec.EIF.Datamanager.Application.dsECUService.Generator {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using TorneTec.Hbc.Data;
    using TorneTec.Hbc.Data.Management;
    using TorneTec.Hbc.Data.Helpers.Generator;
    using torneTec.EIF.Tools;
    #region GENERATOR
    #region AUTO_GENERATED
    // AUTO_GENERATED>>>

    // !Do not modify or delete the preceding line!

    
    [Generator("torneTec_EIF_SWModule_dsEcuService_Function_void_void")]
    public class dsEcuServiceFunctionVoidVoidGenerator: GeneratorBase<IObjectBase>
    {
        Access dataKernel;

        // Accessors
        IDataAccessor<string> datName;
        IDataAccessor<ulong> datAddress;
        IDataAccessor<uint> datFlags;
        IDataAccessor<string> datType;
        
        IGenerator<IObjectBase> gen;

        IObjectBase follower;
        IObjectBase parent;
        IRelationAccessor iRelAddressable;

        public dsEcuServiceFunctionVoidVoidGenerator(Access dataKernel, IObjectBase parent, IObjectBase follower)
        {
            this.dataKernel = dataKernel;
            this.follower = follower;
            this.parent= parent;
            InitAccessors();
        }
        
        void InitAccessors()
        {
            datName = dataKernel.DataAspect.GetDataAccessor<string>("Name");
            datAddress = dataKernel.DataAspect.GetDataAccessor<ulong>("Address");
            datFlags = dataKernel.DataAspect.GetDataAccessor<uint>("Flags");
            datType = dataKernel.DataAspect.GetDataAccessor<string>("Type");
            gen = dataKernel.DataAspect.GetGenerator<IObjectBase>("torneTec_EIF_SWModule_dsEcuService_Function_void_void");
            iRelAddressable = dataKernel.DataAspect.GetRelationAccessor("torneTec_EIF_Addressable");
        }

        public dsEcuServiceFunctionVoidVoidGenerator(IInitializationInfo initInfo)
        {
            dataKernel = initInfo.BaseAccess;
            InitAccessors();
        }
        
        /// <summary>
        /// Position in this array is the case number Generate1 switches on: 0 takes name, address,
        /// flags and type; 1 takes a source object and an address; 2 adds an owner collection to
        /// shape 0.
        /// </summary>
        static Type[][] ParameterSets = new Type[][] {
        new Type[]{typeof(string),typeof(ulong),typeof(uint),typeof(string)},
        
        new Type[]{typeof(IObjectBase),typeof(ulong)},
        
        new Type[]{typeof(string),typeof(ulong),typeof(uint),typeof(string),typeof(IEnumerable<IObjectBase>)}
        
        };
  
        public IObjectBase Generate1(IList args)
        {
            int res = ArgumentParser.CheckArgumentSchema(args, ParameterSets);
            // Arguments matching none of the schemas yield a negative index and a null result
            // before any object is generated.
            if (res < 0)
                return null;
            
            string name = "";
            ulong addr = 0;
            uint flags = 0;
            string type = "";
            IEnumerable<IObjectBase> addressablesOwner = null;
            
            // Each case assigns all four values, so the defaults above never reach the new object.
            // For example, a source object named a with address 32UL gives index 1 and a new
            // object named a at address 32.
            switch (res)
            {
            case 0:
                name = (string)args[0];
                addr = (ulong)args[1];
                flags = (uint)args[2];
                type = (string)args[3];
                break;
            case 1:
                IObjectBase data = (IObjectBase)args[0];
                name = datName.GetValue(data);
                addr = (ulong)args[1];
                flags = datFlags.GetValue(data);
                type = datType.GetValue(data);
                break;
            case 2:
                name = (string)args[0];
                addr = (ulong)args[1];
                flags = (uint)args[2];
                type = (string)args[3];
                addressablesOwner = (IEnumerable<IObjectBase>)args[4];
                break;
            
                default:
                    return null;
            }

            IObjectBase obj = gen.Generate();

            datName.SetValue(obj, name);            
            datAddress.SetValue(obj, addr);            
            datFlags.SetValue(obj, flags);            
            datType.SetValue(obj, type);            
            
            // addressablesOwner is non-null only after case 2, so the other shapes create the
            // object without any relation entry.
            if (addressablesOwner != null)
	        {
	            iRelAddressable.Add(addressablesOwner, obj);
	        }
            return obj;
        }
        
        public override IEnumerable<IObjectBase> GenerateMultiple1(int n, IList args)
        {
            // Passing n of zero or less returns an empty list. Each entry is a separate Generate1
            // call, so rejected args yield n nulls.
            List<IObjectBase> objects = new List<IObjectBase>();
            for (int i = 0; i < n; i++)
                objects.Add(Generate1(args));
            return objects;
        }

    
        public override string ToString()
        {
            return "torneTec_EIF_SWModule_dsEcuService_Function_void_void";
        }
    }
    

    // <<<AUTO_GENERATED
    #endregion // AUTO_GENERATED
    #endregion // GENERATOR


}
