/*
 * Holds the kernel and data-management access objects for the void/UInt16 function property set.
 * It defines no accessors of its own, so InitAccessors has nothing to set up and construction only
 * stores the two references.
 */
namespace torneTec.EIF.Datamanager.Application.dsECUService.Entities
{
    using TorneTec.Hbc.Data;
    using TorneTec.Hbc.Data.Management;
    using torneTec.EIF.Object;

    #region PROPERTYSET
    #region AUTO_GENERATED    
    // AUTO_GENERATED>>>
    [TorneTec.Hbc.Data.Management.PropertySet("torneTec_EIF_SWModule_dsEcuService_Function_void_UInt16")]
    public class dsEcuServiceFunctionVoidUInt16
    { 
        Access dataKernel;
        // DataManagement
        Access dataManagement;

        void InitAccessors()
        {

        }

        public dsEcuServiceFunctionVoidUInt16(IInitializationInfo initInfo)
        {
            dataKernel = initInfo.BaseAccess;
            dataManagement = initInfo.Access;
            InitAccessors();
        }
  
    }
    // <<<AUTO_GENERATED
    #endregion // AUTO_GENERATED
    #endregion
}
