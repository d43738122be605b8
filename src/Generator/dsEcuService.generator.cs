/*
 * Creates dsEcuService objects through the kernel generator registered under the same key that
 * ToString returns, then gives each new object a ServiceID of 1. Either constructor stores the
 * kernel access before InitAccessors, which looks up both the ServiceID accessor and the generator
 * from it. GenerateMultiple1 repeats Generate1 with the same arguments.
 */
namespace torneTec.EIF.Datamanager.Application.dsECUService.Generator {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using TorneTec.Hbc.Data;
    using TorneTec.Hbc.Data.Helpers.Generator;
    using TorneTec.Hbc.Data.Management;
    using torneTec.EIF.Messages.Definitions.Interfaces;
    using torneTec.EIF.Tools;
    



    #region GENERATOR
    #region AUTO_GENERATED
    // AUTO_GENERATED>>>

    // !Do not modify or delete the preceding line!

    
    [Generator("torneTec_EIF_SWModule_dsEcuService")]
    public class dsEcuServiceGenerator: GeneratorBase<IObjectBase>
    {
        Access dataKernel;

        // Accessors
        IDataAccessor<uint> datServiceID;
        
        IGenerator<IObjectBase> gen;

        IObjectBase follower;
        IObjectBase parent;
        
        public dsEcuServiceGenerator(Access dataKernel, IObjectBase parent, IObjectBase follower)
        {
            this.dataKernel = dataKernel;
            this.follower = follower;
            this.parent= parent;
            InitAccessors();
        }
        
        void InitAccessors()
        {
            datServiceID = dataKernel.DataAspect.GetDataAccessor<uint>("ServiceID");
            gen = dataKernel.DataAspect.GetGenerator<IObjectBase>("torneTec_EIF_SWModule_dsEcuService");
        }

        public dsEcuServiceGenerator(IInitializationInfo initInfo)
        {
            dataKernel = initInfo.BaseAccess;
            InitAccessors();
        }
        
        /// <summary>
        /// There is one schema with no parameter types, so an argument list matching it yields
        /// index 0, and any other result makes Generate1 return null.
        /// </summary>
        static Type[][] ParameterSets = new Type[][] { new Type[0] };
  
        public IObjectBase Generate1(IList args)
        {
            int res = ArgumentParser.CheckArgumentSchema(args, ParameterSets);
            if (res < 0)
                return null;

            switch (ArgumentParser.CheckArgumentSchema(args, ParameterSets))
            {
            case 0:
                break;
            
                default:
                    return null;
            }

            IObjectBase obj = gen.Generate();

            // 1 is the lowest value inside the range [1..65535] that the ServiceID setter of
            // dsEcuServiceFunctionCallVoidUInt16 accepts.
            datServiceID.SetValue(obj, 1);            
            
            return obj;
        }
        
        public override IEnumerable<IObjectBase> GenerateMultiple1(int n, IList args)
        {
            // An n of zero or less gives an empty list, and when Generate1 rejects args the list
            // holds n null entries.
            List<IObjectBase> objects = new List<IObjectBase>();
            for (int i = 0; i < n; i++)
                objects.Add(Generate1(args));
            return objects;
        }

    
        /// <summary>
        /// Returns the same key used in the Generator attribute and in the GetGenerator lookup.
        /// </summary>
        public override string ToString()
        {
            return "torneTec_EIF_SWModule_dsEcuService";
        }
    }
    

    // <<<AUTO_GENERATED
    #endregion // AUTO_GENERATED
    #endregion // GENERATOR


}
