/*
 * Declares the property set for Function_void_void entities. It only copies the base and managed
 * access handles at construction and, because InitAccessors is empty, adds no properties.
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

    
    [PropertySetAttribute("torneTec_EIF_SWModule_dsEcuService_FunctionCall_void_void")]
    public class dsEcuServiceFunctionCallVoidVoid
    {
        
        private TorneTec.Hbc.Data.Access dataKernel;
        
        private TorneTec.Hbc.Data.Access dataManagement;
        
        private void InitAccessors()
        {
        }
        
        /// <summary>
        /// InitAccessors does nothing here, so construction leaves no accessor fields to
        /// initialize.
        /// </summary>
        public dsEcuServiceFunctionCallVoidVoid(IInitializationInfo initInfo)
        {
            dataKernel = initInfo.BaseAccess;
            dataManagement = initInfo.Access;
            this.InitAccessors();
        }
    }
}
