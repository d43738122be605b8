/*
 * Exposes ServiceID as a writable property on entities of the dsEcuService property set. The
 * constructor copies both access handles from the initialization info. InitAccessors then looks up
 * the ServiceID accessor on the base access, so it must run after dataKernel is assigned. Each
 * call to ServiceID wraps that one accessor in a new decorator.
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

    
    /// <summary>
    /// Property set that exposes ServiceID on "torneTec_EIF_SWModule_dsEcuService" entities.
    /// </summary>
    [PropertySetAttribute("torneTec_EIF_SWModule_dsEcuService")]
    public class dsEcuService
    {
        
        /// <summary>
        /// Base access through which every accessor of this class is looked up.
        /// </summary>
        private TorneTec.Hbc.Data.Access dataKernel;
        
        private TorneTec.Hbc.Data.Access dataManagement;
        
        private TorneTec.Hbc.Data.IDataAccessor<uint> datServiceID;
        
        private void InitAccessors()
        {
            this.datServiceID = dataKernel.DataAspect.GetDataAccessor<System.UInt32>("ServiceID");
        }
        
        public dsEcuService(IInitializationInfo initInfo)
        {
            dataKernel = initInfo.BaseAccess;
            dataManagement = initInfo.Access;
            this.InitAccessors();
        }
        
        [DataAccessorProvider()]
        public TorneTec.Hbc.Data.IDataAccessor<uint> ServiceID(System.Collections.IList args)
        {
            // A new decorator is made on every call, but each wraps the same datServiceID
            // instance. A value written through any of them therefore reaches the same store, with
            // no range check applied here.
            SimpleDecoratorDataAccessor<uint> iDat = new SimpleDecoratorDataAccessor<uint>(datServiceID);
            iDat.SettableFunction = SettableFunctions.Writable;
            return iDat;
        }
    }
}
