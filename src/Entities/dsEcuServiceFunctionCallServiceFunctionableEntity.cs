/*
 * Declares the property set for FunctionCall_ServiceFunctionAble entities. It registers no
 * accessors and provides no properties of its own, because InitAccessors is empty.
 */
namespace torneTec.EIF.Datamanager.Application.dsECUService.Entities
{
    using System.CodeDom;
    
    using torneTec.Common.Foundation;
    using torneTec.Common.Foundation.BasicDataStructureInterfaces;
    using torneTec.Common.Foundation.BasicDataStructures;
    
    using TorneTec.Hbc.Data;
    using TorneTec.Hbc.Data.CodeGenerator;
    using TorneTec.Hbc.Data.Helpers;
    
    using TorneTec.Hbc.Data.Management;    
    
    using TorneTec.Hbc.Data.Helpers.KeyAccess;    
    
    using TorneTec.Hbc.Data.Types;    

    
    [PropertySetAttribute("torneTec_EIF_SWModule_dsEcuService_FunctionCall_ServiceFunctionAble")]
    public class dsEcuServiceFunctionCallServiceFunctionableEntity
    {
        
        private TorneTec.Hbc.Data.Access dataKernel;
        
        private TorneTec.Hbc.Data.Access dataManagement;
        
        private void InitAccessors()
        {
        }
        
        /// <summary>
        /// Construction only copies BaseAccess and Access from initInfo; nothing is looked up or
        /// validated.
        /// </summary>
        public dsEcuServiceFunctionCallServiceFunctionableEntity(IInitializationInfo initInfo)
        {
            dataKernel = initInfo.BaseAccess;
            dataManagement = initInfo.Access;
            this.InitAccessors();
        }
    }
}
