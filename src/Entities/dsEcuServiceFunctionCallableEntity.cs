namespace torneTec.EIF.Datamanager.Application.dsECUService.Entities
{
    using TorneTec.Hbc.Data;
    using TorneTec.Hbc.Data.Management;
    using torneTec.EIF.Object;

    
    using torneTec.Common.Foundation.BasicDataStructureInterfaces;
    using TorneTec.Hbc.Data.Helpers.DataAccessor;
    using System.Collections;
    #region PROPERTYSET
    #region AUTO_GENERATED    
    // AUTO_GENERATED>>>
    [TorneTec.Hbc.Data.Management.PropertySet("torneTec_EIF_SWModule_dsEcuService_FunctionCallAble")]
    public class dsEcuServiceFunctionCallableEntity
    { 
        Access dataKernel;
        // DataManagement
        Access dataManagement;
        
        // Relations
        IRelationAccessor iRelOccurrence;
        // DataAccessors
        IDataAccessor<string> iDatName;

        void InitAccessors()
        {
            iDatName = dataKernel.DataAspect.GetDataAccessor<string>("Name");
            iRelOccurrence = dataKernel.DataAspect.GetRelationAccessor("torneTec_EIF_SWModule_Occurrence");
        }

        public dsEcuServiceFunctionCallableEntity(IInitializationInfo initInfo)
        {
            dataKernel = initInfo.BaseAccess;
            dataManagement = initInfo.Access;
            InitAccessors();
        }
        
        [TorneTec.Hbc.Data.Management.DataAccessorProvider]
        public IDataAccessor<bool> IsFunction(IList args)
        {
            FunctorBasedDataAccessor<bool> accessor;
            // Always false for every object, regardless of its data.
            accessor = new FunctorBasedDataAccessor<bool>(iObjectBase => false);
            return accessor;
        }

        [TorneTec.Hbc.Data.Management.DataAccessorProvider]
        public IDataAccessor<bool> IsMoveable(IList args)
        {
            FunctorBasedDataAccessor<bool> accessor;
            // Always true for every object, so these entries can always be moved.
            accessor = new FunctorBasedDataAccessor<bool>(iObjectBase => true);
            return accessor;
        }


        [TorneTec.Hbc.Data.Management.DataAccessorProvider]
        public IDataAccessor<bool> IsForLibrary(IList args)
        {
            FunctorBasedDataAccessor<bool> accessor;
            // Always false for every object, so these entries are never offered for libraries.
            accessor = new FunctorBasedDataAccessor<bool>(iObjectBase => false);
            return accessor;
        }
  
    }
    // <<<AUTO_GENERATED
    #endregion // AUTO_GENERATED
    #endregion
}
