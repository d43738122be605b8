/*
 * Declares the property set for Function_void_UInt8 entities. It keeps the two access handles from
 * initInfo and defines no properties, since InitAccessors looks nothing up.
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

    
    [PropertySetAttribute("torneTec_EIF_SWModule_dsEcuService_Function_void_UInt8")]
    public class dsEcuServiceFunctionVoidUInt8
    {
        
        private TorneTec.Hbc.Data.Access dataKernel;
        
        private TorneTec.Hbc.Data.Access dataManagement;
        
        private void InitAccessors()
        {
        }
        
        /// <summary>
        /// Only BaseAccess and Access are read from initInfo; no other initialization takes place.
        /// </summary>
        public dsEcuServiceFunctionVoidUInt8(IInitializationInfo initInfo)
        {
            dataKernel = initInfo.BaseAccess;
            dataManagement = initInfo.Access;
            this.InitAccessors();
        }
    }
}
