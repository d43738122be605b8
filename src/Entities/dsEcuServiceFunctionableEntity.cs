/*
 * Exposes the Name of FunctionAble entities as a read-only property. The constructor copies the
 * access handles from initInfo. InitAccessors then looks up the base Name accessor, which requires
 * dataKernel to be set first. Each call to Name wraps that single accessor in a new decorator.
 */
namespace torneTec.EIF.Datamanager.Application.dsECUService.Entities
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
    
    using TorneTec.Hbc.Data.Helpers.DataAccessor;    
    
    using TorneTec.Hbc.Data.Helpers.Function;
    
    using TorneTec.Hbc.Data.Management;    
    
    using TorneTec.Hbc.Data.Helpers.KeyAccess;    
    
    using TorneTec.Hbc.Data.Types;    

    
    [PropertySetAttribute("torneTec_EIF_SWModule_dsEcuService_FunctionAble")]
    public class dsEcuServiceFunctionableEntity
    {
        
        private TorneTec.Hbc.Data.Access dataKernel;
        
        private TorneTec.Hbc.Data.Access dataManagement;
        
        private TorneTec.Hbc.Data.IDataAccessor<string> datName;
        
        private void InitAccessors()
        {
            // Every wrapper returned by Name shares this one accessor instance.
            this.datName = dataKernel.DataAspect.GetDataAccessor<System.String>("Name");
        }
        
        public dsEcuServiceFunctionableEntity(IInitializationInfo initInfo)
        {
            dataKernel = initInfo.BaseAccess;
            dataManagement = initInfo.Access;
            this.InitAccessors();
        }
        
        [DataAccessorProvider()]
        public TorneTec.Hbc.Data.IDataAccessor<string> Name(System.Collections.IList args)
        {
            SimpleDecoratorDataAccessor<string> iDat = new SimpleDecoratorDataAccessor<string>(datName);
            // The ReadOnly setting belongs only to this wrapper. dsEcuServiceFunctionCallGenerator
            // still writes Name through its own base accessor for new call objects.
            iDat.SettableFunction = SettableFunctions.ReadOnly;
            return iDat;
        }
    }
}
